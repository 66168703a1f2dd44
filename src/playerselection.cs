/*
 * On mouse release, casts a ray from the main camera through the cursor and logs the collider name
 * if it is Playbutton.
 */
using UnityEngine;

public class playerselection : MonoBehaviour {

	void Update () {
	if (Input.GetMouseButtonUp(0))
    {

        /*READING THE BUTTON*/
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Physics.Raycast tests only 3D colliders, so 2D colliders are never hit here.
        if (Physics.Raycast(ray, out hit))
        {

            if (hit.collider.name == "Playbutton")
            {
                Debug.LogError("hit wit button");
                
            	print(hit.collider.name);
            }
        }
    }
	
	}
}
