/*
 * Runs a flying menu. The plane f18menu passes a chain of objects named waypoint0 and onward. When
 * this object enters a trigger named info, back, controlleron or controlleroff, it starts that
 * option's frame counter and shows the loading objects. Once a counter reaches timestart + 10,
 * Update carries out the option: info shows the info page, back restores the option objects,
 * controlleron moves the plane and hands it to button steering, and controlleroff moves it and
 * re-enables its Animator. OnTriggerExit cancels any pending option.
 */
using System;
using UnityEngine;

[Serializable]
public class foocoos : MonoBehaviour
{
	public GameObject leftmouse;

	public Animator animfly;

	/// <summary>
	/// These are the frame counters for the four options. Each rises only while its flag below is
	/// set and is zeroed only in OnTriggerExit.
	/// </summary>
	internal int numon;

	internal int numoff;

	internal bool ControlOnPending;

	internal bool noff;

	internal int numinfo;

	internal int numback;

	internal bool ninfo;

	internal bool nback;

	public GameObject loadingleft;

	public GameObject loadingright;

	public GameObject Controlleron;

	public GameObject Controlleroff;

	public GameObject info;

	public GameObject back;

	public GameObject backgroundinfo;

	public GameObject background;

	/// <summary>
	/// This is the wait minus 10 frames: a value of 50 makes an option fire on the 60th frame after
	/// entry.
	/// </summary>
	public int timestart;

	public GameObject f18menu;

	public GameObject noentrytrigger;

	public GameObject airwaypoint;

	/// <summary>
	/// Index of the final waypoint; reaching index lastwaypoint + 1 loads the next scene.
	/// </summary>
	public int lastwaypoint;

	internal int xsid;

	internal int ysid;

	internal int ForwardSpeed;

	internal int xrot;

	internal int YawRate;

	internal int zrot;

	internal float ForwardScale;

	internal float spxrot;

	internal float spyrot;

	internal float RollScale;

	internal bool menuon;

	internal int speed;

	public GameObject smoke;

	internal GameObject waypoint;

	public float speedauto;

	internal int x;

	internal float dist;

	public float waydist;

	public float Angleofattack;

	public foocoos()
	{
		menuon = true;
		speed = 2;
		waydist = 200f;
	}

	public virtual void Update()
	{
		// x only ever grows. With lastwaypoint 5, the scene loads at the top of the frame after
		// waypoint5 is reached and x becomes 6.
		if (x == lastwaypoint + 1)
		{
			Application.LoadLevel("inair co quadterrain");
		}
		if (Input.GetKey(KeyCode.Escape) && Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
		// A missing waypoint is skipped here, and distance is measured from f18menu rather than
		// from this object. x advances with no check that the next waypoint exists.
		waypoint = GameObject.Find("waypoint" + x);
		if (waypoint)
		{
			dist = Vector3.Distance(waypoint.transform.position, f18menu.transform.position);
			if (!(dist >= waydist))
			{
				x++;
			}
		}
		if (menuon)
		{
			// While the menu runs, the plane moves speed (2) units per frame along its local +z.
			f18menu.transform.Translate(0, 0, speed);
		}
		if (ninfo)
		{
			numinfo++;
		}
		if (nback)
		{
			numback++;
		}
		if (ControlOnPending)
		{
			numon++;
		}
		if (noff)
		{
			numoff++;
		}
		// Each option fires once, on the exact frame its counter equals timestart + 10. It then
		// clears its flag, so that counter stops.
		if (timestart == numinfo - 10)
		{
			gameObject.GetComponent<MeshRenderer>().enabled = true;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = true;
			gameObject.GetComponent<Collider>().enabled = true;
			ControlOnPending = false;
			noff = false;
			ninfo = false;
			nback = false;
			loadingleft.SetActive(false);
			loadingright.SetActive(false);
			Controlleron.SetActive(false);
			Controlleroff.SetActive(false);
			info.SetActive(false);
			backgroundinfo.SetActive(true);
			back.SetActive(true);
		}
		if (timestart == numback - 10)
		{
			gameObject.GetComponent<MeshRenderer>().enabled = true;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = true;
			gameObject.GetComponent<Collider>().enabled = true;
			ControlOnPending = false;
			noff = false;
			ninfo = false;
			nback = false;
			loadingleft.SetActive(false);
			loadingright.SetActive(false);
			Controlleron.SetActive(true);
			Controlleroff.SetActive(true);
			info.SetActive(true);
			backgroundinfo.SetActive(false);
			back.SetActive(false);
		}
		// Position runs before ControlOnPending is cleared, because it reads that flag to choose
		// the spot. Clearing the flag first would leave the plane where it is.
		if (timestart == numon - 10)
		{
			animfly = f18menu.GetComponent<Animator>();
			animfly.enabled = false;
			gameObject.GetComponent<Collider>().enabled = false;
			Position();
			menuon = false;
			f18menu.transform.Translate(0, 0, speed);
			xsid = 0;
			ysid = 0;
			// Pitch and roll here are the negatives of FlightController's. Up pitches by -1 × 0.8
			// = -0.8 degrees per frame, and left rolls by -(-2) × 1.5 = +3.
			xrot = -1;
			YawRate = 1;
			zrot = -2;
			ForwardScale = 0.9f;
			spxrot = 0.8f;
			spyrot = 0.4f;
			RollScale = 1.5f;
			ControlOnPending = false;
			noff = false;
			ninfo = false;
			nback = false;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = false;
			loadingleft.SetActive(false);
			loadingright.SetActive(false);
			noentrytrigger.SetActive(true);
			airwaypoint.SetActive(true);
			Controlleron.SetActive(false);
			Controlleroff.SetActive(false);
			info.SetActive(false);
			back.SetActive(false);
			background.SetActive(false);
			backgroundinfo.SetActive(false);
		}
		// Clearing menuon stops the scripted forward motion and the Animator is enabled. The
		// steering rates are left as they were, so they stay at zero unless controlleron fired
		// earlier.
		if (timestart == numoff - 10)
		{
			gameObject.GetComponent<Collider>().enabled = false;
			Position();
			menuon = false;
			ControlOnPending = false;
			noff = false;
			ninfo = false;
			nback = false;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = false;
			loadingleft.SetActive(false);
			loadingright.SetActive(false);
			Controlleron.SetActive(false);
			Controlleroff.SetActive(false);
			info.SetActive(false);
			back.SetActive(false);
			background.SetActive(false);
			backgroundinfo.SetActive(false);
			animfly = f18menu.GetComponent<Animator>();
			animfly.enabled = true;
		}
		smoke.active = false;
		if (Input.GetButton("left"))
		{
			smoke.active = true;
			f18menu.transform.Rotate(0, 0, -zrot * RollScale);
		}
		if (Input.GetButton("right"))
		{
			smoke.active = true;
			f18menu.transform.Rotate(0, 0, zrot * RollScale);
		}
		if (Input.GetButton("down"))
		{
			smoke.active = true;
			f18menu.transform.Rotate(-xrot * spxrot, 0, 0);
		}
		if (Input.GetButton("up"))
		{
			smoke.active = true;
			f18menu.transform.Rotate(xrot * spxrot, 0, 0);
		}
		if (Input.GetButton("Rrader"))
		{
			smoke.active = true;
			f18menu.transform.Rotate(0, YawRate * spyrot, 0);
		}
		if (Input.GetButton("Lrader"))
		{
			smoke.active = true;
			f18menu.transform.Rotate(0, -YawRate * spyrot, 0);
		}
	}

	/// <summary>
	/// Only these four names react. Each one sets its flag, hides this object's and leftmouse's
	/// meshes, and shows the loading objects until the option fires or the trigger is left.
	/// </summary>
	public virtual void OnTriggerEnter(Collider menu)
	{
		if (menu.gameObject.name == "info")
		{
			ninfo = true;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = false;
			loadingleft.SetActive(true);
			loadingright.SetActive(true);
		}
		if (menu.gameObject.name == "back")
		{
			nback = true;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = false;
			loadingleft.SetActive(true);
			loadingright.SetActive(true);
		}
		if (menu.gameObject.name == "controlleron")
		{
			ControlOnPending = true;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = false;
			loadingleft.SetActive(true);
			loadingright.SetActive(true);
		}
		if (menu.gameObject.name == "controlleroff")
		{
			noff = true;
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = false;
			loadingleft.SetActive(true);
			loadingright.SetActive(true);
		}
	}

	/// <summary>
	/// Leaving any trigger cancels every pending option, not only the one entered. All counters are
	/// reset, so a re-entry waits the full delay again.
	/// </summary>
	public virtual void OnTriggerExit()
	{
		numon = 0;
		numoff = 0;
		numinfo = 0;
		numback = 0;
		ControlOnPending = false;
		noff = false;
		ninfo = false;
		nback = false;
		gameObject.GetComponent<MeshRenderer>().enabled = true;
		leftmouse.gameObject.GetComponent<MeshRenderer>().enabled = true;
		loadingleft.SetActive(false);
		loadingright.SetActive(false);
	}

	/// <summary>
	/// transform.position returns a copy, so each axis is changed by copying, editing and writing
	/// the vector back. The net move is to (-11, 54, 3881) for controlleroff or (-45, 54, 2500) for
	/// controlleron; if both flags are set, the second block wins.
	/// </summary>
	public virtual void Position()
	{
		Vector3 position;
		if (noff)
		{
			position = f18menu.transform.position;
			position.x = -11f;
			f18menu.transform.position = position;
			position = f18menu.transform.position;
			position.y = 54f;
			f18menu.transform.position = position;
			position = f18menu.transform.position;
			position.z = 3881f;
			f18menu.transform.position = position;
		}
		if (ControlOnPending)
		{
			position = f18menu.transform.position;
			position.x = -45f;
			f18menu.transform.position = position;
			position = f18menu.transform.position;
			position.y = 54f;
			f18menu.transform.position = position;
			position = f18menu.transform.position;
			position.z = 2500f;
			f18menu.transform.position = position;
		}
	}
}
