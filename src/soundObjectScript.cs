using UnityEngine;

public class soundObjectScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
	}
	
	public void init(AudioClip audio)
	{
		source.clip = audio;
		
		// Any slowed time, such as bullet time, lowers the pitch to match.
		if(Time.timeScale < 1)
		{
			source.pitch = .6f;	
		}
		
		source.Play();
	
		
		// Removed after the clip length in real seconds; a lowered pitch plays longer than that,
		// so the end may be cut off.
		Destroy(this.gameObject, audio.length);
	}
	public AudioSource source;
		
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
