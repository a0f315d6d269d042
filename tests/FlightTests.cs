/*
 * Checks the flight, taxi, cockpit, waypoint-following, range, bullet and timed-destroy scripts by
 * holding buttons over counted frames and comparing positions and rotations. The stub's Rotate
 * multiplies each turn on the right, so an expected rotation is the product of the turns in frame
 * order. Each frame is 0.02 s.
 */
using UnityEngine;
using Xunit;

public class FlightTests : Scene
{
	[Fact]
	public void FlightTakesOffOnFirstRightThenTurnsAndMoves()
	{
		GameObject plane = Make("plane");
		FlightController flight = plane.AddComponent<FlightController>();
		flight.speed = 5;
		flight.smoke = Make("smoke");
		flight.taxitrigger = Make("taxitrigger");
		flight.airwaypoint = Make("airwaypoint");
		flight.airwaypoint.active = false;
		// Holding left and up takes off: the taxi trigger hides and the air waypoint and smoke
		// show, while the plane neither moves nor turns.
		Frames(2, "left", "up");
		Assert.False(flight.taxitrigger.active);
		Assert.True(flight.airwaypoint.active);
		Assert.True(flight.smoke.active);
		Near(0f, 0f, 0f, plane.transform.position);
		Same(Quaternion.identity, plane.transform.rotation);
		// From this frame on the plane moves 5, its speed, along −z every frame. Left rolls it 3
		// degrees a frame, so two frames give −15 and a roll of −6.
		Frames(1, "Rrader");
		Near(0f, 0f, -5f, plane.transform.position);
		Frames(2, "left");
		Same(Quaternion.Euler(0f, 0f, -6f), plane.transform.rotation);
		Near(0f, 0f, -15f, plane.transform.position);
		Frames(1);
		Assert.False(flight.smoke.active);
		Frames(1, "right", "down");
		Frames(2, "Rrader");
		Frames(1, "Lrader");
		Frames(3, "up");
		// Right takes back 3 of the roll and down pitches −0.8. The rudders leave a net yaw of
		// 0.4, and three frames of up add 2.4.
		Same(Quaternion.Euler(0f, 0f, -3f) * Quaternion.Euler(-0.8f, 0f, 0f) * Quaternion.Euler(0f, 0.4f, 0f) * Quaternion.Euler(2.4f, 0f, 0f), plane.transform.rotation);

		GameObject glider = Make("glider");
		FlightController inair = glider.AddComponent<FlightController>();
		inair.inair = true;
		inair.speed = 2;
		inair.smoke = inair.taxitrigger = inair.airwaypoint = Make("parts");
		Frames(2);
		// Already in the air, the glider moves 2 a frame along −z with nothing held.
		Near(0f, 0f, -4f, glider.transform.position);
	}

	[Fact]
	public void TaxiMovesOnDownAndTurnsHalfDegrees()
	{
		GameObject plane = Make("plane");
		plane.AddComponent<taxi>().speed = 3;
		Frames(2, "down");
		Frames(1, "up");
		Near(0f, 0f, -6f, plane.transform.position);
		Frames(2, "right", "Rrader");
		Same(Quaternion.Euler(0f, 2f, 0f), plane.transform.rotation);
		Frames(1, "left");
		Frames(1, "Lrader");
		// Right and Rrader turn half a degree each per frame, so two frames give 2. Left and
		// Lrader each take back half, which ends at 1.
		Same(Quaternion.Euler(0f, 1f, 0f), plane.transform.rotation);
	}

	[Fact]
	public void CockpitMovesAlongItsAxesAndYaws()
	{
		GameObject cockpit = Make("cockpit");
		CockpitInput input = cockpit.AddComponent<CockpitInput>();
		input.xsid = 1;
		input.ysid = 2;
		input.zsid = 3;
		input.yrot = 5;
		Frames(2, "left");
		Frames(1, "right");
		Frames(2, "down");
		Frames(1, "up");
		Frames(3, "alt dis");
		Frames(1, "Rrader", "Lrader");
		Near(-1f, -4f, 3f, cockpit.transform.position);
		// Holding both rudders in the same frame yaws nothing.
		Same(Quaternion.identity, cockpit.transform.rotation);
		Frames(2, "Rrader");
		Frames(1, "Lrader");
		Same(Quaternion.Euler(0f, 5f, 0f), cockpit.transform.rotation);
	}

	[Fact]
	public void SmartFlyClosesOnEachWaypointInTurn()
	{
		GameObject first = Make("waypoint0", 0f, 0f, 1000f);
		first.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		Make("waypoint1", 1000f, 0f, 1000f);
		GameObject plane = Make("ai");
		SmartFly fly = plane.AddComponent<SmartFly>();
		fly.speed = 5f;
		fly.Angleofattack = 5f;
		Frames(1);
		Near(0f, 0f, 100f, plane.transform.position);
		// The first frame moves the plane 100 along z and turns it a tenth of the way toward the
		// first waypoint's rotation.
		Same(Quaternion.Lerp(Quaternion.identity, first.transform.rotation, 0.1f), plane.transform.rotation);
		Frames(15);
		Assert.Equal(0f, plane.transform.position.x);
		Frames(1);
		Assert.Equal(100f, plane.transform.position.x, 2);
		Frames(150);
		Near(1000f, 0f, 1000f, plane.transform.position);
	}

	[Fact]
	public void DistanceToggleFollowsTheRange()
	{
		GameObject target = Make("target", 0f, 0f, 30f);
		DistanceToggle toggle = Make("post").AddComponent<DistanceToggle>();
		toggle.range = 50f;
		toggle.target = target;
		toggle.tank = Make("tank");
		toggle.tank.active = false;
		Frames(1);
		Assert.True(toggle.tank.active);
		target.transform.position = new Vector3(0f, 0f, 80f);
		Frames(1);
		Assert.False(toggle.tank.active);
		target.transform.position = new Vector3(40f, 0f, 0f);
		// At 40 the target is inside 50, even though it is off the z axis.
		Frames(1);
		Assert.True(toggle.tank.active);
	}

	[Fact]
	public void BulletSpeedsUpAlongForwardAndEndsAfterLifetime()
	{
		GameObject bullet = Make("bullet");
		bullet.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		Rigidbody body = bullet.AddComponent<Rigidbody>();
		MoverBullet mover = bullet.AddComponent<MoverBullet>();
		mover.Lifetime = 1;
		mover.Speed = 10;
		mover.SpeedMax = 12;
		GameObject shell = Make("shell");
		Rigidbody shellBody = shell.AddComponent<Rigidbody>();
		shell.AddComponent<MoverBullet>().Projectile = true;
		Frames(3);
		// 0.66 = 0.02 × (10 + 11 + 12), the pushes of three frames as Speed climbs by one to 12,
		// along +x. The projectile shell gets no push.
		Near(0.66f, 0f, 0f, body.velocity);
		Assert.Equal(12, mover.Speed);
		Near(0f, 0f, 0f, shellBody.velocity);
		Frames(47);
		Assert.True(bullet);
		// A Lifetime of 1 s is 50 frames: the bullet lives through 0.98 s and ends at 1.00 s.
		Frames(1);
		Assert.False(bullet);
		Assert.Null(GameObject.Find("bullet"));
	}

	[Fact]
	public void TimedDestroyEndsTheObjectAfterItsTime()
	{
		GameObject smoke = Make("smoke");
		smoke.AddComponent<TimedDestroy>().time = 0.1f;
		Frames(5);
		Assert.True(smoke);
		// 0.1 s lets the smoke live five frames and end in the sixth.
		Frames(1);
		Assert.False(smoke);
	}
}
