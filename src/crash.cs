/*
 * Loads the scene named levelname when its object collides with anything tagged terrain.
 */
using System;
using UnityEngine;

[Serializable]
public class crash : MonoBehaviour
{
	public String levelname;

	public crash()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.transform.tag == "terrain")
		{
			Application.LoadLevel(levelname);
		}
	}
}
