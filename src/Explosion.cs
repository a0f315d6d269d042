/*
 * Acts once when spawned: plays a random clip from Sounds, then pushes every rigidbody with a
 * collider within Radius away from its position.
 */
using System;
using UnityEngine;

[Serializable]
public class Explosion : MonoBehaviour
{
	public int Force;

	public int Radius;

	public AudioClip[] Sounds;

	public Explosion()
	{
	}

	public virtual void Start()
	{
		Vector3 position = transform.position;
		Collider[] colliders = Physics.OverlapSphere(position, Radius);
		if (Sounds.Length > 0)
		{
			AudioSource.PlayClipAtPoint(Sounds[UnityEngine.Random.Range(0, Sounds.Length)], transform.position);
		}
		for (int i = 0; i < colliders.Length; i++)
		{
			Collider collider = colliders[i];
			if (collider.GetComponent<Rigidbody>())
			{
				// The final 3 is an upward modifier, so bodies are lifted as well as thrown
				// outward.
				collider.GetComponent<Rigidbody>().AddExplosionForce(Force, position, Radius, 3f);
			}
		}
	}

	public virtual void Update()
	{
	}
}
