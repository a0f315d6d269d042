/*
 * When any collider enters its trigger, activates nextobj and deactivates oldobj.
 */
using System;
using UnityEngine;

[Serializable]
public class airwaypoint : MonoBehaviour
{
	public GameObject nextobj;

	public GameObject oldobj;

	public airwaypoint()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter()
	{
		nextobj.active = true;
		oldobj.active = false;
	}
}
