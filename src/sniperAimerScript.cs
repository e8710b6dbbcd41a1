/*
 * Every fifth frame, raycasts along the aim camera to show the target distance in meters or "-",
 * and shows zoom from the field of view; e.g. 60 gives magN 101, shown as 1.01 x.
 */
using UnityEngine;

public class sniperAimerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(updateCount == 0)
		{
			RaycastHit hit;
			
			if( Physics.Raycast( Main.instance.aimCam.transform.position, Main.instance.aimCam.transform.forward * 1000f, out hit)	)
			{
			
			int toShow = (int)(hit.distance * Main.MeterMulti);
			
			distanceTxt.text = toShow.ToString() + " m";
			
			}
			else
			{
				distanceTxt.text = "-";	
			}
			
			int magN = (int)(1 + 6000f / Main.instance.aimCam.fieldOfView);
			
			zoomTxt.text = (magN/100f).ToString() + " x";
			
			updateCount = 4;
		}
		else	{
			updateCount--;	
		}
		
		
	}
	
	public GUIText distanceTxt;
	public GUIText zoomTxt;
	
	private int updateCount;
}
