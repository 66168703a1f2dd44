/*
 * Shows the pressed texture on touch and, on release, restores the original texture and loads the
 * PlayerSelection1 scene.
 */
using UnityEngine;

public class playermenu : TouchLogic {


	public Texture2D orignalTexture;
	public Texture2D endedTexture;
	
	private string load="PlayerSelection1";
	
	
	void OnTouchBegan()
	{
		guiTexture.texture =endedTexture;
	}
	
	
	void OnTouchStayed()
	{
	}
	
	
	void OnTouchEnded()
	{
		guiTexture.texture =orignalTexture;
		
		Application.LoadLevel(load);
		
		
	}
}
