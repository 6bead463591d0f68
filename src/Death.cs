using UnityEngine;

public class Death : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Each collider entering this trigger moves one count from alive to dead.
	/// </summary>
	void OnTriggerEnter(Collider other) {
	LavelManagersrc._deadLemmingsNumber ++;
	LavelManagersrc._lemmingsNumber --;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
