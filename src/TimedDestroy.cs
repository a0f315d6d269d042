/*
 * Removes its object time seconds after a Destroy call, which is issued every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedDestroy : MonoBehaviour
{
	public float time;

	public TimedDestroy()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, time);
	}
}
