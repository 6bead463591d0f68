/*
 * Steers the player from the input axes and, on Jump, plays a sound and calls Run on every listed
 * lemming within 15 units, holding enemiesLocker while iterating.
 */
using UnityEngine;

public class badplayer : MonoBehaviour {
	private float badspeed = 8.0f;
	private float rotateSpeed = 3.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		// The horizontal axis turns up to 3 degrees a frame, and the vertical axis scales the
		// speed up to 8 forward or back.
		transform.Rotate (0, Input.GetAxis ("Horizontal") * rotateSpeed, 0);
		Vector3 forward = transform.TransformDirection (Vector3.forward);
		float curSpeed = badspeed * Input.GetAxis ("Vertical");
		controller.SimpleMove (forward * curSpeed);
		if (Input.GetButtonDown("Jump"))
		{
			audio.Play ();
			lock(LavelManagersrc.enemiesLocker){
				foreach (Lemming lemming in LavelManagersrc.enemies){
					if (Vector3.Distance(lemming.transform.position, transform.position) <= 15){
						lemming.Run ();
						Debug.Log(lemming);
					}
				}
			}
		}
	}
}
