/*
 * Each GUI pass draws a centered 400x100 box with an animated "Connecting" label and Photon's
 * detailed connection state, and the script disables itself once in a room.
 */
using UnityEngine;

public class ShowStatusWhenConnecting : MonoBehaviour
{
	public GUISkin Skin;

	#region Unity Callbacks
	
	void OnGUI()
	{
		if (Skin != null)
		{
			GUI.skin = Skin;
		}
	    
		float width = 400;
	    float height = 100;
		Rect rect = new Rect((Screen.width-width)/2, (Screen.height-height)/2, width, height);
		
		GUILayout.BeginArea(rect, GUI.skin.box);
		// The active skin must define at least one custom style, or this index throws.
		GUILayout.Label("Connecting" + GetConnectingDots(), GUI.skin.customStyles[0]);
		GUILayout.Label("Status: " + PhotonNetwork.connectionStateDetailed);
		GUILayout.EndArea();
		
		//No need for this script when we're connected.
		if ( PhotonNetwork.inRoom )
		{
			enabled = false;
		}
	}
	
	#endregion
	
	private string GetConnectingDots()
	{
		string str = string.Empty;
		// The dot count cycles through 0 to 3, three steps a second: at 2.1 s, 6.3 % 4 = 2.3
		// floors to 2 dots.
		int amountOfDots = Mathf.FloorToInt((Time.timeSinceLevelLoad*3)%4);
		for(int i = 0; i < amountOfDots; i++)
		{
			str += " .";
		}
		return str;
	}
}
