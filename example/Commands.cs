// A player's input as typed commands, one a line: taps, touch buttons, keys, waiting, and the car's
// movement and contacts, which Unity's physics would give. Each command but wait, show and seed is
// followed by one frame of 1/30 s.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
	/// <summary>
	/// Each call to Run handles one typed line against the live scene through EngineHost, and
	/// prints refusals and help to the writer given to the constructor.
	/// </summary>
	public class Commands
	{
		/// <summary>
		/// Each command that breaks out of the switch in Run is followed by one Step of this
		/// length, and wait steps in frames of it too.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		private readonly TextWriter output;

		public Commands(TextWriter output) { this.output = output; }

		public void Run(string line)
		{
			// A null separator array splits on any whitespace, and RemoveEmptyEntries drops the
			// gaps, so "  click   Btn_Back " gives two words while a blank line gives none and
			// does nothing.
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			// When no second word is given, the name is empty; most commands pass this name
			// straight to Find.
			string name = words.Length > 1 ? words[1] : string.Empty;
			switch (words[0])
			{
				case "click": Click(name); break;
				case "hold": Hold(name, true); break;
				case "release": Hold(name, false); break;
				case "key":
					// Only escape is accepted; any other key prints the list and returns before a
					// frame is stepped.
					if (name != "escape") { output.WriteLine("keys: escape"); return; }
					EngineHost.PressKeyUp(KeyCode.Escape);
					break;
				// Run steps while t < seconds - 1e-4, so "wait 1" runs thirty frames of 1/30 s. A
				// missing number means zero, and then no frame runs. The return keeps Run from
				// adding a thirty-first frame.
				case "wait": EngineHost.Run(Number(words, 1, 0), FrameTime); return;
				case "goto": Goto(name, Number(words, 2, 0)); break;
				// The format is "move name x y z speed", and any missing number is 0, so "move
				// EnemyCar_1" puts the car at the origin and stops it.
				case "move": Move(Find(name), new Vector3(Number(words, 2, 0), Number(words, 3, 0), Number(words, 4, 0)), Number(words, 5, 0)); break;
				case "hit": Find(name).SendMessage("OnCollisionEnter", new Collision(PlayerCar())); break;
				case "enter": Enter(name); break;
				case "slide": EngineHost.SliderDrag = Number(words, 1, 0); break;
				// Like seed, this returns before the frame step, so looking at the scene never
				// advances the game.
				case "show": Show(Find(name)); return;
				// The parsed float is truncated by the cast, so "seed 7.9" seeds with 7.
				case "seed": UnityEngine.Random.InitState((int)Number(words, 1, 0)); return;
				default:
					output.WriteLine("commands: click, hold, release, key escape, wait, goto, move, hit, enter, slide, show, seed");
					return;
			}
			// This step lets the results of the command show up before the next line is read:
			// pending Starts, Update, due Invokes, destroys and a scheduled scene load.
			EngineHost.Step(FrameTime);
		}

		private static float Number(string[] words, int index, float otherwise)
		{
			// Parsing uses the invariant culture, so "0.5" reads the same in any locale. Text that
			// is not a number throws a FormatException out of Run.
			return words.Length > index ? float.Parse(words[index], CultureInfo.InvariantCulture) : otherwise;
		}

		/// <summary>Active objects first, then inactive ones; "a/b" names b under a.</summary>
		public static GameObject Find(string name)
		{
			// With a limit of two, "Pnl_Parent/Pnl_Quit/Btn_Yes" splits into "Pnl_Parent" and
			// "Pnl_Quit/Btn_Yes", and Transform.Find walks that remainder one level at a time.
			string[] path = name.Split(new[] { '/' }, 2);
			// GameObject.Find sees only active objects. The fallback takes the first object with
			// that name in depth-first scene order, active or not. Prefabs are not scene roots, so
			// neither lookup finds them.
			GameObject found = GameObject.Find(path[0]) ?? EngineHost.SceneObjects().FirstOrDefault(g => g.name == path[0]);
			// Transform.Find also returns inactive children. The ?. leaves found null when the
			// path is missing, so the throw below reports it.
			if (found != null && path.Length > 1) found = found.transform.Find(path[1])?.gameObject;
			if (found == null) throw new ArgumentException("no object " + name + " in this scene");
			return found;
		}

		private static GameObject PlayerCar()
		{
			// This finds only an active object with the player tag. A police car built inactive is
			// missed until it is switched on.
			GameObject car = GameObject.FindGameObjectWithTag(Tags.player);
			if (car == null) throw new ArgumentException("no player car in this scene");
			return car;
		}

		private void Click(string name)
		{
			Button button = Find(name).GetComponent<Button>();
			if (button == null) throw new ArgumentException(name + " is not a button");
			// A panel whose Animator is closed is slid off the screen.
			bool offScreen = false;
			// The walk starts at the button itself and goes up to the root. One closed Animator
			// anywhere on that chain is enough to mark the button off-screen.
			for (Transform t = button.transform; t != null; t = t.parent)
				offScreen |= t.GetComponent<Animator>() is Animator animator && !animator.GetBool("Open");
			// A refused tap returns normally, so Run still steps a frame after printing the
			// message.
			if (!button.gameObject.activeInHierarchy || !button.interactable || offScreen)
			{
				output.WriteLine(name + " cannot be tapped now");
				return;
			}
			// Here onClick is a plain delegate that GameScenes sets to call the scene's handler
			// with this button.
			button.onClick();
			// The tunnel clip calls these events on its way.
			if (name == "Btn_NextCar" || name == "Btn_PrevCar")
			{
				GameObject tunnel = GameObject.Find("Quad_BaseTunnel");
				tunnel.SendMessage("FncChangeCar");
				tunnel.SendMessage("FncChangeCarStates");
			}
		}

		private void Hold(string name, bool down)
		{
			TouchButton button = Find(name).GetComponent<TouchButton>();
			if (button == null) throw new ArgumentException(name + " is not a touch button");
			// For hold this passes true and for release false, through the Action<bool> that
			// GameScenes.Touch wired to a GameUi method.
			button.Press(down);
		}

		private void Goto(string name, float speed)
		{
			GameObject car = PlayerCar();
			// This is an equality test on the whole constraints value, not a flag test. Only a
			// body frozen in exactly FreezePosition and nothing else is left in place.
			if (car.GetComponent<Rigidbody>().constraints == RigidbodyConstraints.FreezePosition)
			{
				output.WriteLine(car.name + " is held in place and stays");
				return;
			}
			Move(car, Find(name).transform.position, speed);
		}

		private static void Move(GameObject thing, Vector3 position, float speed)
		{
			// The world position is set first, and then the velocity points along the object's
			// facing: with identity rotation and speed 10 it is (0, 0, 10). An object with no
			// Rigidbody is only placed.
			thing.transform.position = position;
			Rigidbody body = thing.GetComponent<Rigidbody>();
			if (body != null) body.velocity = thing.transform.rotation * Vector3.forward * speed;
		}

		private void Enter(string name)
		{
			// This is the first Collider on the car or its active descendants, searched depth
			// first.
			Collider collider = PlayerCar().GetComponentInChildren<Collider>();
			// The named object and every active descendant receive the message. ToList takes a
			// snapshot first, so a handler that changes the hierarchy cannot disturb the loop.
			foreach (GameObject trigger in EngineHost.Subtree(Find(name)).Where(g => g.activeInHierarchy).ToList())
				trigger.SendMessage("OnTriggerEnter", collider);
		}

		/// <summary>Whether it is active, where it is, and its components' simple public values.</summary>
		public void Show(GameObject thing)
		{
			// A second check separates two cases: an object switched off itself, and one whose own
			// flag is on but which has an inactive ancestor.
			output.WriteLine(thing.name + ": " + (thing.activeInHierarchy ? "active" : thing.activeSelf ? "inactive (parent hidden)" : "inactive")
				+ ", position " + thing.transform.position + ", facing " + thing.transform.rotation);
			// The Transform is skipped because its position and rotation are already printed on
			// the line above.
			foreach (Component component in thing.GetComponents<Component>().Where(c => !(c is Transform)))
			{
				string values = string.Join(" ", Values(component, ""));
				if (component is Animator animator) values += " " + string.Join(" ", animator.Bools.Select(b => b.Key + "=" + b.Value));
				// Trim removes the leading space left when Values yields nothing and the Animator
				// part is appended.
				output.WriteLine("  " + component.GetType().Name + ": " + values.Trim());
			}
		}

		private static System.Collections.Generic.IEnumerable<string> Values(object target, string prefix)
		{
			Type stop = typeof(Component);
			foreach (MemberInfo member in target.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0 && p.CanRead))
			{
				// This skips the members declared on Component and Object (name, tag, gameObject,
				// transform). Inherited members such as Behaviour.enabled are still listed.
				if (member.DeclaringType == stop || member.DeclaringType == typeof(UnityEngine.Object)) continue;
				object value = member is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)member).GetValue(target);
				// Newlines are escaped, so each component stays on its one output line.
				if (value is string || value is bool || value is int || value is float || value is Enum || value is Vector3 || value is Color)
					yield return prefix + member.Name + "=" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("\n", "\\n");
				else if (value != null && value.GetType().IsNested && value.GetType().DeclaringType == target.GetType())
					foreach (string inner in Values(value, prefix + member.Name + ".")) yield return inner;
			}
		}
	}
}
