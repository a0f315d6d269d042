/*
 * Drives the menu built by Program.Menu frame by frame, moving the menu object onto a button or
 * away from all of them, and checks which pieces are shown. Resting on a button for 15 frames
 * triggers it. Leaving earlier hides the loading pieces and restarts the count. Each test starts
 * from a fresh scene.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	readonly foocoos menu;

	public MenuTests()
	{
		menu = Program.Menu();
	}

	/// <summary>
	/// Puts the menu object on the item's position, then runs the frames with the given key names
	/// held on each frame.
	/// </summary>
	void Rest(GameObject item, int frames, params string[] held)
	{
		menu.transform.position = item.transform.position;
		Frames(frames, held);
	}

	/// <summary>
	/// Moves it to the spot these tests use as off every button.
	/// </summary>
	void Away(int frames, params string[] held)
	{
		menu.transform.position = new Vector3(0f, -20f, 0f);
		Frames(frames, held);
	}

	/// <summary>
	/// True only when both renderers are on; the tests read this as the cursor being visible.
	/// </summary>
	bool Cursor => menu.GetComponent<MeshRenderer>().enabled && menu.leftmouse.GetComponent<MeshRenderer>().enabled;

	[Fact]
	public void RestingOnInfoThenBackTurnsThePagesAndLeavingEarlyCancels()
	{
		Rest(menu.info, 14);
		Assert.False(Cursor);
		Assert.True(menu.loadingleft.active && menu.loadingright.active);
		Assert.False(menu.backgroundinfo.active);
		// The fifteenth frame on info opens the page.
		Rest(menu.info, 1);
		Assert.True(menu.backgroundinfo.active && menu.back.active);
		Assert.False(menu.Controlleron.active || menu.Controlleroff.active || menu.info.active);
		Assert.True(Cursor);
		Assert.False(menu.loadingleft.active || menu.loadingright.active);
		Rest(menu.back, 1);
		// One frame on back and one away, so the next 15 frames count from zero.
		Away(1);
		Rest(menu.back, 15);
		Assert.True(menu.Controlleron.active && menu.Controlleroff.active && menu.info.active);
		Assert.False(menu.backgroundinfo.active || menu.back.active);
		Rest(menu.Controlleroff, 10);
		Away(1);
		Assert.True(Cursor);
		Assert.False(menu.loadingleft.active || menu.loadingright.active);
		// That makes 10 frames, one frame away, then 14 more, 24 in all, yet nothing fires because
		// the count restarted.
		Rest(menu.Controlleroff, 14);
		Assert.True(menu.Controlleroff.active);
		Assert.Equal(-45f, menu.f18menu.transform.position.x);
	}

	[Fact]
	public void ControlOnHandsTheMenuPlaneToThePlayer()
	{
		Rest(menu.Controlleron, 15);
		Near(-45f, 54f, 2502f, menu.f18menu.transform.position);
		Assert.False(menu.f18menu.GetComponent<Animator>().enabled);
		Assert.False(menu.Controlleron.active || menu.Controlleroff.active || menu.info.active || menu.back.active || menu.background.active || menu.backgroundinfo.active);
		Assert.False(menu.GetComponent<MeshRenderer>().enabled || menu.leftmouse.GetComponent<MeshRenderer>().enabled);
		Assert.True(menu.noentrytrigger.active && menu.airwaypoint.active);
		Away(2);
		// Two frames away moved the plane from z 2502 to 2506.
		Near(-45f, 54f, 2506f, menu.f18menu.transform.position);
		Assert.False(menu.smoke.active);
		Away(2, "left");
		Away(1, "right", "down");
		Away(3, "up");
		Away(2, "Rrader");
		Away(1, "Lrader");
		Assert.True(menu.smoke.active);
		Same(Quaternion.Euler(0f, 0f, 3f) * Quaternion.Euler(0.8f, 0f, 0f) * Quaternion.Euler(-2.4f, 0f, 0f) * Quaternion.Euler(0f, 0.4f, 0f), menu.f18menu.transform.rotation);
	}

	[Fact]
	public void ControlOffLeavesThePlaneToItsAnimator()
	{
		// Switched off first, so the later check shows that the button turned it on.
		menu.f18menu.GetComponent<Animator>().enabled = false;
		Rest(menu.Controlleroff, 15);
		Away(2);
		Near(-11f, 54f, 3881f, menu.f18menu.transform.position);
		Assert.True(menu.f18menu.GetComponent<Animator>().enabled);
		Assert.False(menu.Controlleron.active || menu.Controlleroff.active || menu.info.active || menu.background.active || menu.GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void MenuPlaneDriftsEscapeQuitsAndTheChainLoadsTheNextLevel()
	{
		Away(3);
		Near(-45f, 54f, 6f, menu.f18menu.transform.position);
		Assert.False(Application.quitAsked);
		Away(1, "Escape");
		Assert.True(Application.quitAsked);
		Rest(menu.Controlleron, 15);
		// The level loads more than 95 but at most 102 frames after the hand-off.
		Away(95);
		Assert.Null(Application.loadedLevelName);
		Away(7);
		Assert.Equal("inair co quadterrain", Application.loadedLevelName);
	}
}
