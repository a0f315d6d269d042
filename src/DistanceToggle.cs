/*
 * Every frame, shows the tank object while target is closer than range and hides it otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class DistanceToggle : MonoBehaviour
{
	public float range;

	public GameObject target;

	public GameObject tank;

	public bool InRange;

	public DistanceToggle()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float distance = Vector3.Distance(target.transform.position, transform.position);
		if (!(distance >= range))
		{
			InRange = true;
		}
		// At a distance exactly equal to range neither test passes, so InRange keeps its value
		// from the last frame.
		if (!(range >= distance))
		{
			InRange = false;
		}
		if (InRange)
		{
			tank.active = true;
		}
		if (!InRange)
		{
			tank.active = false;
		}
	}
}
