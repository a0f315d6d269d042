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
		float num = Vector3.Distance(target.transform.position, transform.position);
		// Fires once per frame while the target is nearer than range, so the rate follows frame
		// rate.
		if (!(num >= range))
		{
			// Direction comes only from the force along this object's forward.
			Transform transform = (Transform)UnityEngine.Object.Instantiate(ammoPrefab, this.transform.position, Quaternion.identity);
			transform.GetComponent<Rigidbody>().AddForce(this.transform.forward * ammospeed);
		}
	}
}
