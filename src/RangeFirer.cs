/*
 * Fires one ammoPrefab per frame along this object's forward axis, with ammospeed force, for as
 * long as target is strictly closer than range.
 */
using System;
using UnityEngine;

[Serializable]
public class RangeFirer : MonoBehaviour
{
	public GameObject target;

	public float range;

	public Transform ammoPrefab;

	public int ammospeed;

	public RangeFirer()
	{
		ammospeed = 2000;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float distance = Vector3.Distance(target.transform.position, transform.position);
		if (!(distance >= range))
		{
			Transform ammo = (Transform)UnityEngine.Object.Instantiate(ammoPrefab, transform.position, Quaternion.identity);
			ammo.GetComponent<Rigidbody>().AddForce(transform.forward * ammospeed);
		}
	}
}
