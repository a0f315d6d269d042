/*
 * Base class for the tests: its constructor clears PlayerLoop, and its helpers build objects, run
 * frames with held keys, and compare positions and rotations within small tolerances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins from an empty scene, and builds its objects as a scene would.
/// </summary>
public class Scene
{
	/// <summary>
	/// Tests share this static loop and cannot run in parallel, so clearing it here keeps one
	/// test's objects out of the next.
	/// </summary>
	public Scene()
	{
		PlayerLoop.Clear();
	}

	protected static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}

	protected static GameObject Box(string name, float x, float y, float z, bool trigger = false)
	{
		GameObject obj = Make(name, x, y, z);
		// Every box gets a collider, which is solid unless trigger is true.
		obj.AddComponent<Collider>().isTrigger = trigger;
		return obj;
	}

	protected static List<GameObject> All(string name)
	{
		// Matches exact names and returns an empty list when none match.
		return GameObject.all.FindAll(obj => obj.name == name);
	}

	protected static void Frames(int count, params string[] held)
	{
		for (int i = 0; i < count; i++)
		{
			PlayerLoop.Frame(held);
		}
	}

	protected static void Near(float x, float y, float z, Vector3 actual)
	{
		// Passes when the straight-line distance is under 0.001.
		Assert.True(Vector3.Distance(new Vector3(x, y, z), actual) < 0.001f, $"expected ({x}, {y}, {z}), got ({actual.x}, {actual.y}, {actual.z})");
	}

	protected static void Same(Quaternion expected, Quaternion actual)
	{
		// q and -q are the same rotation, so actual is negated when the dot product is negative.
		// For expected (0,0,0,1) and actual (0,0,0,-1), the dot is -1, every gap becomes 0, and
		// the check passes.
		float sign = expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w < 0f ? -1f : 1f;
		float[] gaps = { expected.x - sign * actual.x, expected.y - sign * actual.y, expected.z - sign * actual.z, expected.w - sign * actual.w };
		Assert.True(Array.TrueForAll(gaps, gap => Math.Abs(gap) < 0.0001f), $"expected ({expected.x}, {expected.y}, {expected.z}, {expected.w}), got ({actual.x}, {actual.y}, {actual.z}, {actual.w})");
	}
}
