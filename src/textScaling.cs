/*
 * Adjusts a GUIText on start: it scales font size and offset to the screen relative to 800x480,
 * swaps to the Thai font when swapping is enabled, and fills in localized uppercase text when
 * defaultID is set.
 */
using UnityEngine;

public class textScaling : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(textScale)
		{		
			// The smaller ratio keeps text fitting both ways; e.g. 1600x960 doubles sizes, while
			// 1600x480 leaves them unchanged.
			float ratio = Mathf.Min(Screen.width / 800f, Screen.height / 480f);

			guiText.fontSize = (int)(guiText.fontSize * ratio);

			Vector2 pos = guiText.pixelOffset;
			
			pos *= ratio;
			
			guiText.pixelOffset = pos;
		}
		
		updateFont();
		
		updateText();
	}
	
	public void updateFont()
	{
		if(swapAble)
		{
			if ( languangePack._active != null )
			{
				if(languangePack._active.langShort == "TH")
				{
					guiText.font = fontThai;
					Debug.Log("font swap");
				}
				else
				{
					guiText.font = fontDefault;
				}
			}
		}
		
	}
	
	public void updateText()
	{
		if ( defaultID != -1 && languangePack._active != null )
			guiText.text = languangePack._active.getText(defaultID).ToUpper();
	}
	
	public int defaultID  = -1;
	
	public static Font fontDefault = null;
	public static Font fontThai;
	public static bool swapAble = false;

	// Update is called once per frame
	void Update () {
		
	}
		

	public bool textScale = true;
}
