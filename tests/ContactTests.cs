/*
 * Checks the scripts that react to contacts, rays, overlaps, messages and timed ends. Each test
 * builds a few objects, steps frames of the stub player loop and then asserts on what shows, the
 * text written, the level loaded, the clone count and body velocities. In a frame, Start runs
 * first for new scripts, then the contact pass, then Update and OnGUI, and ends come last. A move
 * made between frames is therefore seen in the next frame's contacts, and an object destroyed in a
 * frame is still alive until that frame ends. Each frame is 0.02 s.
 */
using UnityEngine;
using Xunit;

public class ContactTests : Scene
{
	[Fact]
	public void AirWaypointsHandTheChainOnAtEachContact()
	{
		GameObject first = Box("waypoint0", 0f, 0f, 10f, true);
		GameObject second = Box("waypoint1", 0f, 0f, 20f, true);
		GameObject third = Box("waypoint2", 0f, 0f, 30f, true);
		// Only colliders of active objects join the stub's contact list, so the later waypoints
		// cannot be touched until the chain turns them on.
		second.active = third.active = false;
		airwaypoint one = first.AddComponent<airwaypoint>();
		one.nextobj = second;
		one.oldobj = first;
		airwaypoint two = second.AddComponent<airwaypoint>();
		two.nextobj = third;
		two.oldobj = second;
		GameObject plane = Box("plane", 0f, 0f, 0f);
		Frames(1);
		Assert.True(first.active);
		Assert.False(second.active);
		// Moving the plane onto the first box makes a new pair in the next contact pass, which
		// hands the chain on: first hides, second shows and third stays hidden.
		plane.transform.position = new Vector3(0f, 0f, 10f);
		Frames(1);
		Assert.False(first.active);
		Assert.True(second.active);
		Assert.False(third.active);
		plane.transform.position = new Vector3(0f, 0f, 20f);
		Frames(1);
		Assert.False(second.active);
		Assert.True(third.active);
	}

	[Fact]
	public void CheckpointsShowTheNextAndTheLastLoadsSeaTakeoff()
	{
		GameObject gate = Box("gate", 0f, 0f, 10f, true);
		GameObject finish = Box("finish", 0f, 0f, 20f, true);
		GameObject arrow = Make("arrow");
		GameObject oldworker = Make("oldworker");
		GameObject nextworker = Make("nextworker");
		arrow.active = oldworker.active = finish.active = false;
		waypoint first = gate.AddComponent<waypoint>();
		first.oldobj = arrow;
		first.nextobj = finish;
		first.oldworker = oldworker;
		first.nextworker = nextworker;
		GameObject plane = Box("plane", 0f, 0f, 0f);
		// The first frame's Start shows the arrow and the old worker and hides the next worker
		// before any contact.
		Frames(1);
		Assert.True(arrow.active);
		Assert.True(oldworker.active);
		Assert.False(nextworker.active);
		plane.transform.position = new Vector3(0f, 0f, 10f);
		Frames(1);
		Assert.False(arrow.active);
		Assert.False(oldworker.active);
		Assert.True(finish.active);
		Assert.True(nextworker.active);
		Assert.Null(Application.loadedLevelName);
		// The next worker outlives 999 more frames, up to 20.00 s, and ends in the frame after.
		// Its end therefore falls after 20.00 s and by 20.02 s.
		Frames(999);
		Assert.True(nextworker);
		Frames(1);
		Assert.False(nextworker);
		// A script added between frames gets its Start at the top of the next frame, before the
		// contact pass, so the last waypoint is set up when the plane arrives.
		waypoint last = finish.AddComponent<waypoint>();
		last.lastwaypoint = true;
		last.oldobj = last.nextobj = finish;
		last.oldworker = last.nextworker = Make("worker");
		plane.transform.position = new Vector3(0f, 0f, 20f);
		Frames(1);
		Assert.Equal("sea takeoff", Application.loadedLevelName);
	}

	[Fact]
	public void PathMonitorWarnsOnLeavingButNotAtTheLastWaypoint()
	{
		TextMesh matn = Make("display").AddComponent<TextMesh>();
		GameObject path = Box("path", 0f, 0f, 0f, true);
		path.AddComponent<PathMonitor>().matn = matn;
		GameObject last = Box("last", 0f, 0f, 10f, true);
		PathMonitor lastMonitor = last.AddComponent<PathMonitor>();
		lastMonitor.matn = matn;
		lastMonitor.lastwaypoint = true;
		GameObject plane = Box("plane", 0f, 0f, 0f);
		// The plane starts at the path box's own point, so the first frame pairs them. Moving to z
		// 5 breaks the pair, and the exit writes the warning.
		Frames(1);
		plane.transform.position = new Vector3(0f, 0f, 5f);
		Frames(1);
		Assert.Equal("Out of path", matn.text);
		Assert.True(path.GetComponent<PathMonitor>().outofpath);
		plane.transform.position = new Vector3(0f, 0f, 10f);
		Frames(1);
		Assert.Equal(string.Empty, matn.text);
		plane.transform.position = new Vector3(0f, 0f, 15f);
		Frames(1);
		// Leaving the last waypoint also breaks a pair, yet no warning appears there.
		Assert.Equal(string.Empty, matn.text);
		Assert.False(lastMonitor.outofpath);
	}

	[Fact]
	public void AltimeterReadsOnlyTheTerrainBelow()
	{
		GameObject display = Make("display");
		display.AddComponent<MeshRenderer>();
		TextMesh matn = display.AddComponent<TextMesh>();
		GameObject plane = Box("plane", 0f, 100f, 0f);
		plane.transform.localScale = new Vector3(4f, 4f, 4f);
		plane.AddComponent<altimeter>().matn = matn;
		// The downward ray starts inside the plane's box, which is therefore skipped, and it
		// passes the cloud. It enters the terrain at its top, 70 + 10 / 2 = 75, which gives 25.
		// With the terrain at 55 the top is 60, which gives 40.
		GameObject terrain = Box("Terrain", 0f, 70f, 0f);
		terrain.transform.localScale = new Vector3(100f, 10f, 100f);
		Box("cloud", 0f, 90f, 0f);
		Frames(1);
		Assert.Equal("25 ft", matn.text);
		Assert.Equal(Color.red, display.GetComponent<Renderer>().material.color);
		terrain.transform.position = new Vector3(0f, 55f, 0f);
		Frames(1);
		Assert.Equal("40 ft", matn.text);
		Assert.Equal(Color.white, display.GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void CrashLoadsItsLevelOnTerrainOnly()
	{
		GameObject plane = Box("plane", 0f, 50f, 0f);
		plane.AddComponent<crash>().levelname = "crashed";
		Box("tower", 0f, 0f, 0f);
		Box("ground", 0f, 0f, 10f).tag = "terrain";
		Frames(1);
		// Touching the untagged tower loads nothing; only the box tagged terrain makes the script
		// load its levelname.
		plane.transform.position = new Vector3(0f, 0f, 0f);
		Frames(1);
		Assert.Null(Application.loadedLevelName);
		plane.transform.position = new Vector3(0f, 0f, 10f);
		Frames(1);
		Assert.Equal("crashed", Application.loadedLevelName);
	}

	[Fact]
	public void KeyFirerShootsACopyEachFrameTheKeyIsHeld()
	{
		GameObject shell = Make("shell");
		shell.AddComponent<Rigidbody>();
		shell.active = false;
		GameObject gun = Make("gun", 1f, 2f, 3f);
		// Turning the z axis 90 degrees about y gives +x, so the shells fly along x. Two frames
		// with the key held give two shells, and the frame without it gives none.
		gun.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		KeyFirer firer = gun.AddComponent<KeyFirer>();
		firer.ammoPrefab = shell.transform;
		firer.keyname = "fire";
		Frames(2, "fire");
		Frames(1);
		Assert.Equal(2, All("shell(Clone)").Count);
		foreach (GameObject copy in All("shell(Clone)"))
		{
			Assert.True(copy.active);
			Near(1f, 2f, 3f, copy.transform.position);
			Near(40f, 0f, 0f, copy.GetComponent<Rigidbody>().velocity);
		}
	}

	[Fact]
	public void TurretFiresOnlyWhileTheTargetIsInRange()
	{
		GameObject shell = Make("shell");
		shell.AddComponent<Rigidbody>();
		shell.active = false;
		GameObject target = Make("target", 0f, 0f, 30f);
		RangeFirer turret = Make("turret").AddComponent<RangeFirer>();
		turret.target = target;
		turret.range = 50f;
		turret.ammoPrefab = shell.transform;
		// At 30 the target is inside the range of 50, so two frames give two shells. At 60 it is
		// out of range and no more come.
		Frames(2);
		target.transform.position = new Vector3(0f, 0f, 60f);
		Frames(2);
		Assert.Equal(2, All("shell(Clone)").Count);
		Near(0f, 0f, 40f, All("shell(Clone)")[1].GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void DamageLowersHitPointsAndEndsTheObjectAtZero()
	{
		GameObject fire = Make("fire");
		fire.active = false;
		GameObject tank = Make("tank", 5f, 0f, 5f);
		DamageManager damage = tank.AddComponent<DamageManager>();
		damage.effect = fire;
		// The two hits total 42.5 and leave HP at 57. The int 57 then goes through the stub's
		// Call, ends the tank in that frame and leaves a fire clone where the tank stood.
		tank.SendMessage("ApplyDamage", 2.5f);
		damage.ApplyDamage(40f);
		Frames(1);
		Assert.Equal(57, damage.HP);
		Assert.True(tank);
		Assert.Empty(All("fire(Clone)"));
		tank.SendMessage("ApplyDamage", 57);
		Frames(1);
		Assert.False(tank);
		Near(5f, 0f, 5f, GameObject.Find("fire(Clone)").transform.position);
	}

	[Fact]
	public void ExplosionPushesBodiesWithinItsRadiusAwayAndUp()
	{
		Explosion blast = Make("blast").AddComponent<Explosion>();
		blast.Force = 100;
		blast.Radius = 10;
		Rigidbody near = Box("near", 4f, 0f, 0f).AddComponent<Rigidbody>();
		Rigidbody side = Box("side", 0f, 0f, -4f).AddComponent<Rigidbody>();
		Rigidbody far = Box("far", 30f, 0f, 0f).AddComponent<Rigidbody>();
		// The near body is 4 away, so the force is 100 × (1 − 4 / 10) = 60 along (4, 3, 0) / 5.
		// One 0.02 s step with mass 1 gives (0.96, 0.72, 0), a single push in the two frames. The
		// far body, at 30, is outside the radius.
		Frames(2);
		Near(0.96f, 0.72f, 0f, near.velocity);
		Near(0f, 0.72f, -0.96f, side.velocity);
		Near(0f, 0f, 0f, far.velocity);
	}

	[Fact]
	public void DebrisPiecesStandNearScaledPushedAndEnd()
	{
		GameObject piece = Make("piece");
		piece.AddComponent<Rigidbody>();
		piece.active = false;
		ExplosionObject debris = Make("debris", 10f, 10f, 10f).AddComponent<ExplosionObject>();
		debris.Objcet = piece;
		debris.Num = 6;
		debris.Force = new Vector3(100f, 200f, 300f);
		debris.LifeTimeObject = 0.1f;
		// 0.1 s is five frames, so the pieces live through 0.08 s and end in the frame at 0.1. The
		// float 0.1 lies within the loop's 1e-6 margin.
		Frames(5);
		Assert.Equal(6, All("piece(Clone)").Count);
		foreach (GameObject copy in All("piece(Clone)"))
		{
			Vector3 offset = copy.transform.position - new Vector3(10f, 10f, 10f);
			Vector3 scale = copy.transform.localScale;
			Vector3 velocity = copy.GetComponent<Rigidbody>().velocity;
			Assert.InRange(offset.x, -1f, 0.9f);
			Assert.InRange(offset.y, -1f, 1.9f);
			Assert.InRange(scale.x, 1f, 19f);
			Assert.Equal(scale.x, scale.z);
			Assert.InRange(velocity.y, -4f, 4f);
			Assert.InRange(velocity.z, -6f, 6f);
		}
		Frames(1);
		Assert.Empty(All("piece(Clone)"));
	}

	[Fact]
	public void TriggerEffectShowsItsChildAndEndsAfterItsTime()
	{
		GameObject mine = Box("mine", 0f, 0f, 10f, true);
		explosion effect = mine.AddComponent<explosion>();
		effect.ChildEffect = Make("flash");
		GameObject plane = Box("plane", 0f, 0f, 0f);
		// The first frame hides the child effect. The contact shows it, and the mine ends one
		// frame later.
		Frames(1);
		Assert.False(effect.ChildEffect.active);
		plane.transform.position = new Vector3(0f, 0f, 10f);
		Frames(1);
		Assert.True(effect.ChildEffect.active);
		Assert.True(mine);
		Frames(1);
		Assert.False(mine);
	}
}
