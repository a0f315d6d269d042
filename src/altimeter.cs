/*
 * Every frame, casts a ray straight down and writes the distance to a collider named Terrain into
 * matn, followed by " ft". The text turns red when that height is below 30.
 */
using System;
using UnityEngine;

[Serializable]
public class altimeter : MonoBehaviour
{
	public RaycastHit[] hits;

	public float height;

	public TextMesh matn;

	public altimeter()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		matn.GetComponent<Renderer>().material.color = Color.white;
		hits = Physics.RaycastAll(transform.position, Vector3.down, float.PositiveInfinity);
		for (int i = 0; i < hits.Length; i++)
		{
			RaycastHit hit = hits[i];
			if (hit.collider.name == "Terrain")
			{
				height = hit.distance;
				matn.text = string.Empty + height + " ft";
			}
			// With no hits the text stays white. Without a Terrain hit, height keeps its last
			// value.
			if (!(height >= 30f))
			{
				matn.GetComponent<Renderer>().material.color = Color.red;
			}
		}
	}
}
