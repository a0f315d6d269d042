/*
 * When spawned, plays a random clip and, if Objcet is set, scatters Num copies of it near its
 * position, each with a random size, a random push and a lifetime of LifeTimeObject seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class ExplosionObject : MonoBehaviour
{
	public Vector3 Force;

	public GameObject Objcet;

	public int Num;

	public int Scale;

	public AudioClip[] Sounds;

	public float LifeTimeObject;

	public ExplosionObject()
	{
		Scale = 20;
		LifeTimeObject = 2f;
	}

	public virtual void Start()
	{
		if (Sounds.Length > 0)
		{
			AudioSource.PlayClipAtPoint(Sounds[UnityEngine.Random.Range(0, Sounds.Length)], transform.position);
		}
		if (!Objcet)
		{
			return;
		}
		for (int i = 0; i < Num; i++)
		{
			// The integer Range leaves out its upper bound, so offsets run from -1.0 to 0.9 on x
			// and z and from -1.0 to 1.9 on y.
			Vector3 offset = new Vector3(UnityEngine.Random.Range(-10, 10), UnityEngine.Random.Range(-10, 20), UnityEngine.Random.Range(-10, 10)) / 10f;
			GameObject piece = (GameObject)UnityEngine.Object.Instantiate(Objcet, transform.position + offset, transform.rotation);
			// With the default Scale of 20, each piece gets a uniform size from 1 to 19.
			int size = UnityEngine.Random.Range(1, Scale);
			UnityEngine.Object.Destroy(piece, LifeTimeObject);
			if (Scale > 0)
			{
				piece.transform.localScale = new Vector3(size, size, size);
			}
			if (piece.GetComponent<Rigidbody>())
			{
				piece.GetComponent<Rigidbody>().AddForce(new Vector3(UnityEngine.Random.Range(-Force.x, Force.x), UnityEngine.Random.Range(-Force.y, Force.y), UnityEngine.Random.Range(-Force.z, Force.z)));
			}
		}
	}
}
