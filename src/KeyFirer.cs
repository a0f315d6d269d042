/*
 * While the named button is held, spawns one ammoPrefab every frame and pushes it along this
 * object's forward axis with ammospeed force.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyFirer : MonoBehaviour
{
	public Transform ammoPrefab;

	public int ammospeed;

	public String keyname;

	public KeyFirer()
	{
		ammospeed = 2000;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetButton(keyname))
		{
			Transform ammo = (Transform)UnityEngine.Object.Instantiate(ammoPrefab, transform.position, Quaternion.identity);
			ammo.GetComponent<Rigidbody>().AddForce(transform.forward * ammospeed);
		}
	}
}
