using UnityEngine;

/// <summary>
/// Ejected shell casing, moved by hand without physics and removed after 20 frames.
/// </summary>
public class shellScript : MonoBehaviour {

	private int life = 20;
	// Use this for initialization
	void Start () {
		grav = Vector3.down * .06f;
		
		force = ( this.gameObject.transform.up + this.gameObject.transform.right * (1 + Random.value/2) )* .06f;
	}
	
	private Vector3 grav;
	private Vector3 force;
	
	// Update is called once per frame
	void Update () {
	
		
		
		if(life == 0)
		{
			Destroy(this.gameObject);
		}
		else
		{
			transform.position += force + grav;
			
			// Force decays by 10% each frame while gravity stays fixed, so the arc bends downward.
			force *= .9f;
			
			life--;	
		}
		
	}
}
