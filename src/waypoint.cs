/*
 * On any trigger entry, swaps from this waypoint's objects to the next ones, loads the "sea
 * takeoff" scene when lastwaypoint is set, and destroys nextworker 20 seconds later.
 */
using UnityEngine;

[System.Serializable]
public class waypoint : MonoBehaviour
{
    public GameObject nextobj;
    public GameObject oldobj;
    public bool lastwaypoint;
public GameObject nextworker;
public GameObject oldworker;

void Start ()
	{
	oldobj.active=true;
	nextworker.active = false;
	oldworker.active = true;
	}
	
	void OnTriggerEnter ()
	{
		nextobj.active = true;
		oldobj.active = false;
	nextworker.active =true;
	oldworker.active = false;
	if (lastwaypoint) {
		Application.LoadLevel("sea takeoff");
	}
		Destroy (nextworker, 20);
	}
}
