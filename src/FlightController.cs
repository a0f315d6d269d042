/*
 * Flies its object from buttons once a takeoff starts. Start sets every rate to zero, so turning
 * buttons only switch on smoke until Rrader or right is first pressed. From then on, each frame
 * moves the object speed units along local -z and sets fixed pitch, yaw and roll rates. inair
 * gives the same flight without a press.
 */
using System;
using UnityEngine;

[Serializable]
public class FlightController : MonoBehaviour
{
	internal int xsid;

	internal int ysid;

	internal int ForwardSpeed;

	internal int xrot;

	internal int YawRate;

	internal int zrot;

	internal float ForwardScale;

	internal float spxrot;

	internal float spyrot;

	internal float RollScale;

	internal bool takeoff;

	public bool inair;

	public int speed;

	public GameObject smoke;

	public GameObject taxitrigger;

	public GameObject airwaypoint;

	public FlightController()
	{
	}

	public virtual void Start()
	{
		taxitrigger.active = false;
		airwaypoint.active = true;
		xsid = 0;
		ysid = 0;
		ForwardSpeed = 0;
		xrot = 0;
		YawRate = 0;
		zrot = 0;
		ForwardScale = 0f;
		spxrot = 0f;
		spyrot = 0f;
		RollScale = 0f;
	}

	public virtual void Update()
	{
		// Smoke stays off this frame unless one of the control buttons below is held.
		smoke.active = false;
		// The rates are read before the takeoff block sets them, so the press frame still turns by
		// zero. After that, pitch is 1 × 0.8 = 0.8, yaw 0.4 and roll 2 × 1.5 = 3 degrees per
		// frame.
		if (Input.GetButton("left"))
		{
			smoke.active = true;
			transform.Rotate(0, 0, -zrot * RollScale);
		}
		if (Input.GetButton("right"))
		{
			smoke.active = true;
			transform.Rotate(0, 0, zrot * RollScale);
		}
		if (Input.GetButton("down"))
		{
			smoke.active = true;
			transform.Rotate(-xrot * spxrot, 0, 0);
		}
		if (Input.GetButton("up"))
		{
			smoke.active = true;
			transform.Rotate(xrot * spxrot, 0, 0);
		}
		if (Input.GetButton("Rrader"))
		{
			smoke.active = true;
			transform.Rotate(0, YawRate * spyrot, 0);
		}
		if (Input.GetButton("Lrader"))
		{
			smoke.active = true;
			transform.Rotate(0, -YawRate * spyrot, 0);
		}
		if (Input.GetButtonDown("Rrader"))
		{
			ForwardSpeed = speed;
			takeoff = true;
		}
		if (Input.GetButtonDown("right"))
		{
			ForwardSpeed = speed;
			takeoff = true;
		}
		if (takeoff)
		{
			transform.Translate(0, 0, -speed);
			xsid = 0;
			ysid = 0;
			xrot = 1;
			YawRate = 1;
			zrot = 2;
			ForwardScale = 0.9f;
			spxrot = 0.8f;
			spyrot = 0.4f;
			RollScale = 1.5f;
		}
		// If takeoff is also set, the object moves 2 × speed per frame.
		if (inair)
		{
			transform.Translate(0, 0, -speed);
			xsid = 0;
			ysid = 0;
			xrot = 1;
			YawRate = 1;
			zrot = 2;
			ForwardScale = 0.9f;
			spxrot = 0.8f;
			spyrot = 0.4f;
			RollScale = 1.5f;
		}
	}

	public virtual void OnGUI()
	{
		if (!takeoff)
		{
			GUI.Label(new Rect(500f, 200f, 90f, 90f), string.Empty);
		}
	}
}
