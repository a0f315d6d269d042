/*
 * Moves and turns its object every frame from held buttons, in local space: Rrader and Lrader held
 * together rise by ysid, "alt dis" sinks by ysid, left, right, up and down shift by xsid or zsid,
 * and Rrader or Lrader yaws by yrot degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class CockpitInput : MonoBehaviour
{
	public int xsid;

	public int ysid;

	public int zsid;

	public int xrot;

	public int yrot;

	public int zrot;

	public CockpitInput()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetButton("Rrader") && Input.GetButton("Lrader"))
		{
			transform.Translate(0, ysid, 0);
		}
		if (Input.GetButton("alt dis"))
		{
			transform.Translate(0, -ysid, 0);
		}
		if (Input.GetButton("left"))
		{
			transform.Translate(-xsid, 0, 0);
		}
		if (Input.GetButton("right"))
		{
			transform.Translate(xsid, 0, 0);
		}
		if (Input.GetButton("down"))
		{
			transform.Translate(0, 0, zsid);
		}
		if (Input.GetButton("up"))
		{
			transform.Translate(0, 0, -zsid);
		}
		// While both are held for a climb, these two turns cancel: a yrot of 3 turns +3 and then
		// -3 degrees.
		if (Input.GetButton("Rrader"))
		{
			transform.Rotate(0, yrot, 0);
		}
		if (Input.GetButton("Lrader"))
		{
			transform.Rotate(0, -yrot, 0);
		}
	}
}
