/*
 * Destroys itself Lifetime seconds after spawning. Unless Projectile is set, it also speeds up its
 * rigidbody along its forward axis every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class MoverBullet : MonoBehaviour
{
	public AudioClip[] Sounds;

	public int Lifetime;

	public bool Projectile;

	public int Speed;

	public int SpeedMax;

	public float SpeedMult;

	public MoverBullet()
	{
		Speed = 80;
		SpeedMax = 80;
		SpeedMult = 1f;
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, Lifetime);
	}

	public virtual void Update()
	{
		if (!Projectile)
		{
			GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity + transform.forward * Time.deltaTime * Speed;
		}
		if (Speed < SpeedMax)
		{
			// The growth is truncated: with a SpeedMult of 0.5, (int)80.5 gives 80, so Speed never
			// rises.
			Speed = (int)(Speed + SpeedMult);
		}
	}
}
