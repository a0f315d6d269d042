/*
 * Eases its object toward scene objects named waypoint0, waypoint1 and onward, blending toward
 * each one's position and rotation. It steps to the next name when close enough.
 */
using System;
using UnityEngine;

[Serializable]
public class SmartFly : MonoBehaviour
{
	internal GameObject waypoint;

	public float speed;

	internal int x;

	internal float dist;

	public float waydist;

	public float Angleofattack;

	public SmartFly()
	{
		waydist = 200f;
	}

	public virtual void Update()
	{
		// waypoint0 must exist, because the lookup result is used without a null check.
		waypoint = GameObject.Find("waypoint" + x);
		transform.position = Vector3.Lerp(transform.position, waypoint.transform.position, Time.deltaTime * speed);
		transform.rotation = Quaternion.Lerp(transform.rotation, waypoint.transform.rotation, Time.deltaTime * Angleofattack);
		dist = Vector3.Distance(waypoint.transform.position, transform.position);
		// Within waydist, 200 by default, it moves on to the next one, if there is one.
		if (!(dist >= waydist) && GameObject.Find("waypoint" + (x + 1)))
		{
			x++;
		}
	}
}
