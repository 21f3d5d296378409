/*
 * Drives the game from text: Start resets the host, registers the levels from Scenes and loads
 * level 0 after reading preferences from the given file, then Main feeds each input line to Run
 * until input ends or Host.Quit is set, and writes the preferences back. Run either reports at
 * once (show, prefs), runs a stretch of frames (wait), or passes input to the host and then runs
 * one Host.Frame. Show walks the active hierarchy depth first and prints each object's component
 * state, taken from Describe and indented by depth.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays Unity's part: registers the game's levels, starts the first, and runs a player's typed
/// commands, one a line (../shared/scenes.md lists them). Preferences are kept in a file.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		// With no argument the preferences file is game.prefs in the working directory.
		Start(args.Length > 0 ? args[0] : "game.prefs");
		string line;
		// Quit is checked before each read, so a quit command, or Application.Quit during a frame,
		// ends the loop without waiting for another line.
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			Console.Write(Run(line));
		}
		// Runs both after quit and at end of input; Host.SavePrefs writes nothing when no file is
		// set.
		Host.SavePrefs();
		return 0;
	}

	public static void Start(string prefsFile)
	{
		// Reset must come first because it clears PrefsFile, the level list and the preferences,
		// which would undo anything set before it.
		Host.Reset();
		Host.PrefsFile = prefsFile;
		Scenes.Register();
		// Reads the preferences, then builds level 0, which Register made Logo.
		Host.Start(0);
	}

	// Runs one command; all but wait, show and prefs are followed by one frame. Returns what it prints.
	public static string Run(string line)
	{
		// At most two parts, the verb and the rest of the line as typed, so object names may hold
		// spaces: "show Main Camera" gives arg "Main Camera".
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		string arg = words.Length > 1 ? words[1] : null;
		string method = "OnClick";
		// With more than one word after click, the last word is the message: "click A B C" sends C
		// to "A B". A name with a space therefore needs the method spelled out, since "click Main
		// Camera" would send Camera to Main.
		if (verb == "click" && arg != null && arg.Contains(' '))
		{
			method = arg.Substring(arg.LastIndexOf(' ') + 1);
			arg = arg.Substring(0, arg.LastIndexOf(' '));
		}
		Action input = null;
		switch (verb)
		{
			case "wait":
				Host.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				return "";
			case "show":
				return Show(arg);
			case "prefs":
				return string.Join("", Lines(PlayerPrefs.Lines()));
			case "quit":
				Host.Quit = true;
				return "";
			case "suspend":
				// Every live script is paused and then resumed before the frame runs.
				Host.Pause(true);
				Host.Pause(false);
				break;
			case "key":
				// The KeyCode name is matched case-sensitively (Space, Escape). The press reaches
				// Input only during the frame run below.
				Host.Press(Enum.Parse<KeyCode>(arg));
				break;
			case "click":
			case "press":
			case "release":
			case "hit":
			case "leave":
			case "enter":
			case "exit":
				// Only the contact verbs may fall back to a tag match; click, press and release
				// need an object name.
				GameObject target = Target(arg, verb != "click");
				if (target == null)
				{
					return "no " + arg + "\n";
				}
				if (verb == "click")
				{
					// The message waits for the frame's input slot, so it runs after any pending
					// Start calls.
					input = () => target.SendMessage(method);
				}
				else if (verb == "press" || verb == "release")
				{
					// As NGUI tells a widget of a touch going down or up.
					input = () => target.SendMessage("OnPress", verb == "press");
				}
				else
				{
					// hit and leave are collisions, enter and exit are triggers, and hit and enter
					// open the contact; the other side is the object named Player. Both objects
					// hear of it at the next physics step. At 60 frames a second that step comes
					// every 0.02 s of accumulated time, so it may miss this frame: 0.0167 after
					// one frame, 0.0333 and a step after two.
					Host.Touch(GameObject.Find("Player"), target, verb == "enter" || verb == "exit", verb == "hit" || verb == "enter");
				}
				break;
			default:
				return "commands: click OBJECT METHOD, press/release OBJECT, key KEY, hit/leave/enter/exit OBJECT, suspend, wait SECONDS, show [OBJECT], prefs, quit\n";
		}
		// input stays null for suspend, key and the contact verbs.
		Host.Frame(input);
		return "";
	}

	static IEnumerable<string> Lines(IEnumerable<string> lines)
	{
		foreach (string line in lines)
		{
			yield return line + "\n";
		}
	}

	// The active object of that name, else of that name as a clone, else (for contacts) of that tag.
	static GameObject Target(string name, bool byTag)
	{
		GameObject found = GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
		if (found == null && byTag)
		{
			// The tag search runs depth first from the roots over active objects only; the first
			// match in that order wins.
			foreach (GameObject go in Active(Host.Roots))
			{
				if (go.tag == name)
				{
					return go;
				}
			}
		}
		return found;
	}

	static IEnumerable<GameObject> Active(IEnumerable<GameObject> objects)
	{
		// Pre-order: each active object comes before its descendants, and an inactive object's
		// whole subtree is skipped.
		foreach (GameObject go in objects)
		{
			if (go.activeInHierarchy)
			{
				yield return go;
				foreach (GameObject child in Active(Children(go)))
				{
					yield return child;
				}
			}
		}
	}

	static IEnumerable<GameObject> Children(GameObject go)
	{
		foreach (Transform child in go.transform)
		{
			yield return child.gameObject;
		}
	}

	// What a player would see of the active objects (or of one object's), each under its parent.
	static string Show(string name)
	{
		StringBuilder text = new StringBuilder();
		GameObject only = name == null ? null : Target(name, false);
		if (name != null && only == null)
		{
			return "no " + name + "\n";
		}
		foreach (GameObject go in Active(only == null ? Host.Roots : new[] { only }))
		{
			int depth = 0;
			// Depth counts transforms up to the top, or up to the shown object. For the whole
			// scene a root counts 1 and a child 2, and both drop by one below. For one object, the
			// object itself is 0 and its child 1.
			for (Transform t = go.transform; t != null && t != (only == null ? null : only.transform); t = t.parent)
			{
				depth++;
			}
			depth -= only == null ? 1 : 0;
			text.Append(new string(' ', 2 * depth)).Append(go.name).Append(Describe(go)).Append('\n');
		}
		// These are the lines OnGUI produced in the last frame, because Host.Frame clears and
		// refills them each frame.
		foreach (string gui in Host.Gui)
		{
			text.Append("GUI: ").Append(gui).Append('\n');
		}
		text.Append("time scale ").Append(Time.timeScale.ToString(CultureInfo.InvariantCulture));
		text.Append(Host.Vibrations > 0 ? ", vibrated " + Host.Vibrations + " times\n" : "\n");
		return text.ToString();
	}

	static string Describe(GameObject go)
	{
		List<string> parts = new List<string>();
		UILabel label = go.GetComponent<UILabel>();
		if (label != null)
		{
			parts.Add("label \"" + label.text + "\"" + (label.enabled ? "" : " disabled"));
		}
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null)
		{
			parts.Add("sprite \"" + sprite.spriteName + "\"" + (sprite.fillAmount < 1f ? " fill " + sprite.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) : "") + (sprite.enabled ? "" : " disabled"));
		}
		UIButton button = go.GetComponent<UIButton>();
		if (button != null)
		{
			parts.Add("button \"" + button.normalSprite + "\"");
		}
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
		{
			parts.Add("audio \"" + (audio.clip == null ? "" : audio.clip.name) + "\" " + (audio.isPlaying ? "playing" : "stopped") + (audio.mute ? " muted" : ""));
		}
		Animator animator = go.GetComponent<Animator>();
		if (animator != null)
		{
			parts.Add("animator " + (animator.lastTrigger ?? "-") + " speed " + animator.speed.ToString(CultureInfo.InvariantCulture));
		}
		ParticleSystem particles = go.GetComponent<ParticleSystem>();
		if (particles != null)
		{
			parts.Add("particles " + (particles.isPlaying ? "playing" : "stopped"));
		}
		Rigidbody2D body = go.GetComponent<Rigidbody2D>();
		if (body != null)
		{
			parts.Add("velocity " + body.velocity);
		}
		Renderer renderer = go.GetComponent<Renderer>();
		if (renderer != null)
		{
			parts.Add("texture offset " + renderer.material.mainTextureOffset);
		}
		Transform transform = go.transform;
		// The world position is printed for bodies and for objects moved off their parent's origin
		// in x or y; a z offset alone doesn't count.
		if (body != null || transform.localPosition.x != 0f || transform.localPosition.y != 0f)
		{
			parts.Add("at " + transform.position);
		}
		if (transform.eulerAngles.z != 0f)
		{
			parts.Add("turned " + transform.eulerAngles.z.ToString("0.#", CultureInfo.InvariantCulture));
		}
		return parts.Count == 0 ? "" : ": " + string.Join(", ", parts);
	}
}
