using UnityEngine;

/// <summary>
/// Base of the touch buttons. Each frame it takes the touches on this object's GUITexture and sends
/// OnTouchBegan, OnTouchStayed or OnTouchEnded by the touch's phase. They go by name, so a script
/// gets them whether it overrides them or declares them plainly.
/// </summary>
public class TouchLogic : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < Input.touchCount; i++) 
		{
			Touch touch = Input.GetTouch(i);
			if (guiTexture == null || !guiTexture.HitTest(touch.position))
				continue;
			if (touch.phase == TouchPhase.Began)
				SendMessage("OnTouchBegan");
			if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
				SendMessage("OnTouchStayed");
			if (touch.phase == TouchPhase.Ended)
				SendMessage("OnTouchEnded");
		}
	}

	protected virtual void OnTouchBegan () {
	}

	protected virtual void OnTouchStayed () {
	}

	protected virtual void OnTouchEnded () {
	}
}
