/*
 * Hides ChildEffect at start. On any trigger entry it shows ChildEffect and destroys this object
 * after time seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class explosion : MonoBehaviour
{
	public float time;

	public GameObject ChildEffect;

	public explosion()
	{
		time = 0.001f;
	}

	public virtual void Start()
	{
		ChildEffect.active = false;
	}

	public virtual void OnTriggerEnter()
	{
		ChildEffect.active = true;
		UnityEngine.Object.Destroy(gameObject, time);
	}
}
