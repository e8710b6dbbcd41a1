using UnityEngine;

public class spawner : MonoBehaviour {

	private bool canActivate = true;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Runs singleActivate at most once per spawner, however often it is triggered.
	/// </summary>
	public void activate()	{
		
		if(canActivate)	{
			singleActivate();
			canActivate = false;
		}
		
	}
	
	public virtual void singleActivate()	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
