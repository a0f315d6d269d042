/*
 * Drives its object from named input buttons every frame: down moves it backward along local z by
 * speed units, while right/left and Rrader/Lrader turn it about y.
 */
using UnityEngine;

[System.Serializable]
public class taxi : MonoBehaviour
{
    int yrot = 1;
public int speed ;
float spyrot = .5f;
    void Start ()
    {
    }

    void Update ()
    {
	
	if (Input.GetButton ("down")) {
		transform.Translate (0, 0, -speed);
	}
	if (Input.GetButton ("up")) {
		transform.Translate (0, 0, 0);
	}
	if (Input.GetButton ("right")) {

		// With the defaults, each held frame turns 0.5 degrees, so the turn rate follows the frame
		// rate.
		transform.Rotate (0, yrot*spyrot, 0);
	}
	if (Input.GetButton ("left")) {
		transform.Rotate (0, -yrot*spyrot, 0);
	}
	if (Input.GetButton ("Rrader")) {
		transform.Rotate (0, yrot*spyrot, 0);
	}
	if (Input.GetButton ("Lrader")) {
		transform.Rotate (0, -yrot*spyrot, 0);
	}
	}
	void OnGUI(){

		GUI.Label (new Rect (500, 200, 90, 90), "");
	}
}
