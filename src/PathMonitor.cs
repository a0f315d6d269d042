using System;
using UnityEngine;

[Serializable]
public class PathMonitor : MonoBehaviour
{
	public bool lastwaypoint;

	internal bool outofpath;

	public TextMesh matn;

	public PathMonitor()
	{
	}

	/// <summary>
	/// Entering any trigger clears the warning text and resets the out-of-path flag.
	/// </summary>
	public void OnTriggerEnter()
	{
		this.matn.text = string.Empty;
		this.outofpath = false;
	}

	public void OnTriggerExit()
	{
		// Leaving a trigger marked as the last waypoint changes neither flag nor text.
		if (!this.lastwaypoint)
		{
			this.outofpath = true;
			this.matn.text = "Out of path";
		}
	}
}
