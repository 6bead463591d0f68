/*
 * Draws three boxes on each OnGUI call: credits at top left, the alive and killed counters at top
 * right, and the controls along the bottom.
 */
using UnityEngine;

public class guicode : MonoBehaviour {

	// Use this for initialization
	public guicode () {
	
	}
	void OnGUI () {

				Rect welcome = new Rect (5, 5, 300, 50);
                GUI.Box (welcome, "Angel by: Dana Fieldstone, Omer Brookvale, Noa Hillcrest");
				
		// Subtracting the box width from Screen.width keeps the box flush with the right edge.
		Rect number = new Rect(Screen.width-250,0,250,50);
		GUI.Box (number,"Angels Alive : " +LavelManagersrc._lemmingsNumber.ToString() +" |  Angeles Killed: "+LavelManagersrc._deadLemmingsNumber.ToString());

				Rect lowText = new Rect (0, Screen.height - 50, Screen.width, 50);
                GUI.Box (lowText, "Use the arrow keys to move your demon, use space to scare the angles of the cliff ");
        }
}
