/*
 * Opens the more-games screen when this button's GUI texture is clicked while it is not fully
 * transparent.
 */
using UnityEngine;

public class moregamesBtn : MonoBehaviour {
	GameObject count;
	GUIText countext;
	GUITexture notification; 
	// Use this for initialization
	void Start () 
	{
	
	}
	

	void OnMouseDown()
	{
		if(this.guiTexture.color.a != 0)
		{
			BribeviaAdsManager.Instance.ShowMoreGames();
			
			Invoke("hidebar",0.2f);
		}
		
	}
	
	void hidebar()
	{
	}
}
