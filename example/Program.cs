// The host's part of starting the game, as Unity would play it: builds the menu scene in code, then runs a frame
// for each line of standard input. The line's words are the buttons and keys held in that frame; a word naming a
// menu item puts the cursor on that item for that frame, else the cursor rests away from the items.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	static GameObject Make(string name, float x, float y, float z, bool active = true)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, z);
		obj.active = active;
		return obj;
	}

	static GameObject Item(string name, float x, float y, float z, bool active = true)
	{
		GameObject item = Make(name, x, y, z, active);
		item.AddComponent<Collider>().isTrigger = true;
		return item;
	}

	/// <summary>
	/// The menu scene: the cursor with its foocoos script, the menu items and f18menu with an air waypoint chain.
	/// </summary>
	public static foocoos Menu()
	{
		GameObject cursor = Make("foocoos", 0f, -20f, 0f);
		cursor.AddComponent<MeshRenderer>();
		cursor.AddComponent<Collider>();
		foocoos menu = cursor.AddComponent<foocoos>();
		menu.leftmouse = Make("leftmouse", 1f, -20f, 0f);
		menu.leftmouse.AddComponent<MeshRenderer>();
		menu.Controlleron = Item("controlleron", -20f, 0f, 0f);
		menu.Controlleroff = Item("controlleroff", 0f, 0f, 0f);
		menu.info = Item("info", 20f, 0f, 0f);
		menu.back = Item("back", 20f, -10f, 0f, false);
		menu.backgroundinfo = Make("backgroundinfo", 0f, 0f, 5f, false);
		menu.background = Make("background", 0f, 0f, 5f);
		menu.loadingleft = Make("loadingleft", -5f, -20f, 0f, false);
		menu.loadingright = Make("loadingright", 5f, -20f, 0f, false);
		menu.f18menu = Make("f18menu", -45f, 54f, 0f);
		menu.f18menu.AddComponent<Animator>();
		menu.f18menu.AddComponent<Collider>();
		menu.smoke = Make("smoke", -45f, 54f, 0f, false);
		menu.noentrytrigger = Item("noentrytrigger", -45f, -500f, 2500f, false);
		GameObject first = Item("waypoint0", -45f, 54f, 2600f, false);
		GameObject second = Item("waypoint1", -45f, 54f, 2900f, false);
		first.transform.localScale = second.transform.localScale = new Vector3(60f, 60f, 20f);
		airwaypoint chain = first.AddComponent<airwaypoint>();
		chain.nextobj = second;
		chain.oldobj = first;
		chain = second.AddComponent<airwaypoint>();
		chain.nextobj = chain.oldobj = second;
		menu.airwaypoint = first;
		menu.timestart = 5;
		menu.lastwaypoint = 1;
		return menu;
	}

	public static void Main()
	{
		foocoos menu = Menu();
		GameObject[] items = { menu.info, menu.back, menu.Controlleron, menu.Controlleroff };
		GameObject[] pieces = { menu.background, menu.Controlleron, menu.Controlleroff, menu.info, menu.backgroundinfo, menu.back, menu.loadingleft, menu.loadingright };
		Vector3 rest = menu.transform.position;
		string line;
		for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			GameObject item = items.FirstOrDefault(candidate => words.Contains(candidate.name));
			menu.transform.position = item != null ? item.transform.position : rest;
			PlayerLoop.Frame(words);
			Vector3 at = menu.f18menu.transform.position;
			string shows = string.Join(" ", pieces.Where(piece => piece.active).Select(piece => piece.name).Append(menu.GetComponent<MeshRenderer>().enabled ? "cursor" : null)).Trim();
			string end = Application.quitAsked ? " | quit" : Application.loadedLevelName != null ? " | loaded " + Application.loadedLevelName : string.Empty;
			Console.WriteLine($"{frame} f18menu ({at.x:0.##}, {at.y:0.##}, {at.z:0.##}) shows: {(shows.Length > 0 ? shows : "nothing")}{end}");
			if (end.Length > 0)
			{
				return;
			}
		}
	}
}
