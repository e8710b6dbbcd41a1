/*
 * Replaces a shot character with a physics ragdoll that copies its pose and texture, launches the
 * part that was hit, and removes itself after a fixed number of frames. init must be called with
 * the hit part name and the source humanScript right after the ragdoll is created, because init
 * reads each bone's local rotation and position from the matching bone on that human. Update
 * counts life down once per frame and destroys the object at zero, so the body stays for a set
 * number of frames rather than a set time.
 */
using UnityEngine;

public class ragdoll : MonoBehaviour {

	public Renderer _renderer;

	/// <summary>
	/// Counted per Update call, so how long the body stays on screen depends on frame rate.
	/// </summary>
	private int life = 250;
	// Use this for initialization
	void Start () {
	}


	/// <summary>
	/// bodyPart uses the same hit-part names that scoreCountScript.add receives; any name not
	/// listed, such as a spine name, falls to the default case and launches the spine.
	/// </summary>
	public void init(string bodyPart, humanScript baseHuman)	{
		// Copies the human's texture so the ragdoll looks like the character it replaces.
		_renderer.material.mainTexture = baseHuman.renderer.material.mainTexture;	
		
		// For a crouching, alerted human in state 0, the ragdoll is shifted back by the human
		// root's local offset so it starts where the visible body was.
		if (baseHuman.alert && baseHuman.state == 0 && baseHuman.isCrouch)
			this.transform.position -= baseHuman.mainRoot.transform.localPosition;
		
		// Each pair of lines copies one bone from the same-named bone on the human, so the ragdoll
		// starts in the pose the human had when hit.
		leftHip.transform.localRotation = baseHuman.leftHip.transform.localRotation;
		leftHip.transform.localPosition = baseHuman.leftHip.transform.localPosition;
		
		rightHip.transform.localRotation = baseHuman.rightHip.transform.localRotation;
		rightHip.transform.localPosition = baseHuman.rightHip.transform.localPosition;
		
		leftLeg.transform.localRotation = baseHuman.leftLeg.transform.localRotation;
		leftLeg.transform.localPosition = baseHuman.leftLeg.transform.localPosition;
		
		rightLeg.transform.localRotation = baseHuman.rightLeg.transform.localRotation;
		rightLeg.transform.localPosition = baseHuman.rightLeg.transform.localPosition;
		
		leftShoulder.transform.localRotation = baseHuman.leftShoulder.transform.localRotation;
		leftShoulder.transform.localPosition = baseHuman.leftShoulder.transform.localPosition;
		
		leftArm.transform.localRotation = baseHuman.leftArm.transform.localRotation;
		leftArm.transform.localPosition = baseHuman.leftArm.transform.localPosition;
		
		rightShoulder.transform.localRotation = baseHuman.rightShoulder.transform.localRotation;
		rightShoulder.transform.localPosition = baseHuman.rightShoulder.transform.localPosition;
		
		rightArm.transform.localRotation = baseHuman.rightArm.transform.localRotation;
		rightArm.transform.localPosition = baseHuman.rightArm.transform.localPosition;
		
		spine.transform.localRotation = baseHuman.spine.transform.localRotation;
		spine.transform.localPosition = baseHuman.spine.transform.localPosition;
		
		head.transform.localRotation = baseHuman.head.transform.localRotation;
		head.transform.localPosition = baseHuman.head.transform.localPosition;
		
		// Only the hit part is launched: velocity is in [-12.5, 12.5] on x and z and in [2, 27] on
		// y, spin is within ±1800 per axis; e.g. Random.value 0.5 everywhere gives velocity (0,
		// 14.5, 0) and no spin.
		switch(bodyPart)	{
		case "head":
			head.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			head.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);	
			break;
		case "left_shin":
			leftLeg.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			leftLeg.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);				
			break;
		case "right_shin":
			rightLeg.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			rightLeg.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);				
			break;
		case "left_thigh":
			leftHip.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			leftHip.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);				
			break;
		case "right_thigh":
			rightHip.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			rightHip.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);				
			break;
		case "left_forearm":
			leftArm.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			leftArm.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);			
			break;
		case "right_forearm":
			rightArm.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			rightArm.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);			
			break;
		case "left_bicep":			leftShoulder.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			leftShoulder.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);
			break;
		case "right_bicep":			rightShoulder.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			rightShoulder.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);
			break;
		default:
			spine.rigidbody.velocity = new Vector3((Random.value - 0.5f) * 25f, 2f + Random.value * 25f, (Random.value - 0.5f) * 25f);
			spine.rigidbody.angularVelocity = new Vector3((Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f, (Random.value - 0.5f) * 3600f);				
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Checked before decrementing, so with life at 250 the object is destroyed on the 251st
		// Update.
		if(life == 0 )	{
			Destroy(this.gameObject);
		}
		else	{
			life--;	
		}
	}
	
	/// <summary>
	/// Any bone that init can launch needs a Rigidbody, and each must have a matching field on
	/// humanScript for the pose copy.
	/// </summary>
	public GameObject leftHip;
	public GameObject leftLeg;
	public GameObject leftShoulder;
	public GameObject leftArm;
	public GameObject rightHip;
	public GameObject rightLeg;
	public GameObject rightShoulder;
	public GameObject rightArm;
	public GameObject spine;
	public GameObject head;
}
