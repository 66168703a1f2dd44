/*
 * Swaps to the pressed texture when a touch begins. When the touch ends, it restores the normal
 * texture and loads the level selection scene.
 */
using UnityEngine;

public class levelmenu : TouchLogic {	
	public Texture2D orignalTexture;
	public Texture2D endedTexture;
	private string load = "LevelSelection1";
	
	protected override void OnTouchBegan ()
	{
		guiTexture.texture = endedTexture;
	}
	
	protected override void OnTouchStayed ()
	{
		
	}
	
	protected override void OnTouchEnded ()
	{
		guiTexture.texture = orignalTexture;
		Application.LoadLevel(load);
		
	}
}
