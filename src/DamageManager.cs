/*
 * Takes damage reports, plays a random hit clip, and removes its object once HP falls to zero or
 * below, spawning the optional effect first.
 */
using System;
using UnityEngine;

[Serializable]
public class DamageManager : MonoBehaviour
{
	public AudioClip[] hitsound;

	public GameObject effect;

	public int HP;

	public DamageManager()
	{
		HP = 100;
	}

	public virtual void Start()
	{
	}

	public virtual void ApplyDamage(float damage)
	{
		if (hitsound.Length > 0)
		{
			AudioSource.PlayClipAtPoint(hitsound[UnityEngine.Random.Range(0, hitsound.Length)], transform.position);
		}
		// The result is truncated to an int, so 100 minus 2.7 damage leaves 97.
		HP = (int)(HP - damage);
		if (HP <= 0)
		{
			Dead();
		}
	}

	public virtual void Dead()
	{
		if (effect)
		{
			UnityEngine.Object.Instantiate(effect, transform.position, transform.rotation);
		}
		UnityEngine.Object.Destroy(gameObject);
	}
}
