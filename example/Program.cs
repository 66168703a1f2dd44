// The example host: Unity's part and no more. It reads commands from the file named on the command
// line (or from standard input), builds the objects a scene would hold, gives clicks, keys, touches
// and contacts, runs frames through the stand-in engine and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>
	/// The game's assembly is searched before the engine's and the first type with a matching name
	/// wins, so a game class hides an engine class of the same name.
	/// </summary>
	static readonly Assembly[] assemblies = { typeof(sharkblue).Assembly, typeof(GameObject).Assembly };
	/// <summary>
	/// How many entries of Engine.levels have been printed; after each command only the levels
	/// loaded since are printed.
	/// </summary>
	static int printedLevels;

	static void Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		// Once a command sets Engine.quit, the remaining lines are not read.
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			List<string> words = Split(line);
			if (words.Count == 0)
				continue;
			// Only the host's own errors and bad numbers are reported per line; any other
			// exception ends the program.
			try
			{
				Run(words);
			}
			catch (Exception e) when (e is HostError || e is FormatException || e is OverflowException)
			{
				Console.WriteLine(e.Message);
			}
		}
		if (Engine.quit)
			Console.WriteLine("quit");
	}

	class HostError : Exception
	{
		public HostError(string message) : base(message)
		{
		}
	}

	static void Run(List<string> words)
	{
		string command = words[0];
		switch (command)
		{
			case "add":
				// The object is created even when some class names are unknown; those are reported
				// and skipped, the rest are added.
				GameObject added = new GameObject(Word(words, 1));
				for (int i = 2; i < words.Count; i++)
				{
					Type type = FindType(words[i]);
					if (type == null || !typeof(Component).IsAssignableFrom(type))
						Console.WriteLine("unknown class " + words[i]);
					else
						added.AddComponent(type);
				}
				break;
			case "tag":
				FindObject(Word(words, 1)).tag = Word(words, 2);
				break;
			case "at":
				// The z coordinate is optional and defaults to 0.
				float z = words.Count > 4 ? Number(words[4]) : 0;
				FindObject(Word(words, 1)).transform.position = new Vector3(Number(Word(words, 2)), Number(Word(words, 3)), z);
				break;
			case "set":
				object target;
				MemberInfo member = FindMember(Word(words, 1), out target);
				// FindMember returns only fields or properties, so the cast to PropertyInfo covers
				// every other case.
				Type memberType = member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
				object value = Parse(Word(words, 2), memberType);
				if (member is FieldInfo)
					((FieldInfo)member).SetValue(target, value);
				else
					((PropertyInfo)member).SetValue(target, value);
				break;
			case "frames":
				Engine.Frames(int.Parse(Word(words, 1), CultureInfo.InvariantCulture));
				break;
			case "click":
				Engine.Click(FindObject(Word(words, 1)));
				break;
			case "clickat":
				Engine.ClickAt(Number(Word(words, 1)), Number(Word(words, 2)));
				break;
			case "key":
				Engine.Key(Word(words, 1));
				break;
			case "touch":
				GameObject touched = FindObject(Word(words, 1));
				Engine.Touch(touched, TouchPhase.Began);
				Engine.Touch(touched, TouchPhase.Ended);
				break;
			case "collide":
			case "trigger":
				GameObject a = FindObject(Word(words, 1)), b = FindObject(Word(words, 2));
				// This only warns: the contact is still given to both objects.
				if (a.collider2D == null || b.collider2D == null)
					Console.WriteLine("no Collider2D on " + (a.collider2D == null ? a.name : b.name));
				Engine.Contact(a, b, command == "trigger");
				break;
			case "show":
				Show(Word(words, 1));
				break;
			default:
				throw new HostError("unknown command " + command);
		}
		// When a command throws, this loop is skipped, and its levels are printed after the next
		// command that succeeds.
		for (; printedLevels < Engine.levels.Count; printedLevels++)
			Console.WriteLine("level " + Engine.levels[printedLevels]);
	}

	static void Show(string what)
	{
		if (what == "prefs")
		{
			List<string> pairs = new List<string>();
			foreach (KeyValuePair<string, string> pair in PlayerPrefs.all)
				pairs.Add(pair.Key + "=" + pair.Value);
			Console.WriteLine("prefs: " + string.Join(" ", pairs));
		}
		else if (what == "gui")
			Console.WriteLine("gui: " + (Engine.gui.Count == 0 ? "nothing" : string.Join("; ", Engine.gui)));
		else if (what.Contains(".") && Engine.objects.Find(o => o.name == what) == null)
		{
			object target;
			MemberInfo member = FindMember(what, out target);
			object value = member is FieldInfo ? ((FieldInfo)member).GetValue(target) : ((PropertyInfo)member).GetValue(target);
			Console.WriteLine(what + " = " + Format(value));
		}
		else
			Console.WriteLine(Describe(FindObject(what)));
	}

	/// <summary>One line: active, tag, position, texture, text and colour, animator, velocity.</summary>
	static string Describe(GameObject o)
	{
		string line = o.name + ": " + (o.activeSelf ? "active" : "inactive") + ", tag " + o.tag + ", at " + o.transform.position;
		GUITexture texture = o.guiTexture;
		if (texture != null)
			line += ", texture " + (texture.enabled ? "shown" : "hidden") + (texture.texture == null ? "" : " " + texture.texture.name);
		GUIText text = o.guiText;
		if (text != null)
			line += ", text \"" + text.text.Replace("\n", "\\n") + "\" colour " + text.material.color;
		Animator animator = o.GetComponent<Animator>();
		if (animator != null)
		{
			List<string> bools = new List<string>();
			foreach (KeyValuePair<string, bool> pair in animator.bools)
				bools.Add(pair.Key + "=" + Format(pair.Value));
			line += ", trigger " + (animator.trigger ?? "none") + (animator.triggers.Count == 0 ? "" : " (set: " + string.Join(" ", animator.triggers) + ")") + (bools.Count == 0 ? "" : ", bools " + string.Join(" ", bools));
		}
		if (o.rigidbody2D != null)
			line += ", velocity " + o.rigidbody2D.velocity;
		return line;
	}

	static GameObject FindObject(string name)
	{
		// With duplicate names, the first object added wins.
		GameObject found = Engine.objects.Find(o => o.name == name);
		if (found == null)
			throw new HostError("unknown object " + name);
		return found;
	}

	static Type FindType(string name)
	{
		foreach (Assembly assembly in assemblies)
			foreach (Type type in assembly.GetExportedTypes())
				if (type.Name == name)
					return type;
		return null;
	}

	/// <summary>NAME.FIELD: a public field or property of one of the object's parts, else a static one of the class NAME.</summary>
	static MemberInfo FindMember(string path, out object target)
	{
		// The last dot splits the path, so "a.b.c" means member "c" of "a.b". No dot, or a leading
		// dot, is rejected.
		int dot = path.LastIndexOf('.');
		if (dot <= 0)
			throw new HostError("not NAME.FIELD: " + path);
		string owner = path.Substring(0, dot), name = path.Substring(dot + 1);
		BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		GameObject found = Engine.objects.Find(o => o.name == owner);
		Type type = FindType(owner);
		if (found == null && type == null)
			throw new HostError("unknown object or class " + owner);
		// Components are tried in order and the first one having the member wins. Members of a
		// class NAME are tried only when no component has it.
		if (found != null)
			foreach (Component component in found.GetComponents<Component>())
			{
				MemberInfo member = (MemberInfo)component.GetType().GetField(name, flags) ?? component.GetType().GetProperty(name, flags);
				if (member != null)
				{
					target = component;
					return member;
				}
			}
		target = null;
		MemberInfo staticMember = type == null ? null : (MemberInfo)type.GetField(name, BindingFlags.Public | BindingFlags.Static) ?? type.GetProperty(name, BindingFlags.Public | BindingFlags.Static);
		if (staticMember == null)
			throw new HostError("unknown field " + path);
		return staticMember;
	}

	static object Parse(string text, Type type)
	{
		if (type == typeof(Vector3) || type == typeof(Vector2))
		{
			// Components are separated by commas, so decimals must use a dot: "1,2" gives (1, 2,
			// 0). Missing components are 0, and a Vector2 drops z.
			string[] parts = text.Split(',');
			Vector3 vector = new Vector3(Number(parts[0]), parts.Length > 1 ? Number(parts[1]) : 0, parts.Length > 2 ? Number(parts[2]) : 0);
			return type == typeof(Vector2) ? (object)(Vector2)vector : vector;
		}
		if (typeof(Texture).IsAssignableFrom(type))
			return new Texture2D { name = text };
		// Bad text throws FormatException or OverflowException, which Main reports.
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object && (UnityEngine.Object)value != null)
			return ((UnityEngine.Object)value).name;
		// A null member value prints as an empty string. Bools print in lower case.
		return value is bool ? value.ToString().ToLowerInvariant() : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static string Word(List<string> words, int index)
	{
		// words[0] always exists, because Main skips lines with no words.
		if (index >= words.Count)
			throw new HostError(words[0] + ": too few words");
		return words[index];
	}

	/// <summary>Words split at spaces; double quotes keep spaces in a word and # starts a comment.</summary>
	static List<string> Split(string line)
	{
		List<string> words = new List<string>();
		string word = null;
		bool quoted = false;
		foreach (char c in line)
		{
			// A quote mid-word joins text, so a"b c"d gives one word "ab cd". "" gives an empty
			// word. An unclosed quote runs to the end of the line.
			if (c == '"')
			{
				quoted = !quoted;
				word = word ?? "";
			}
			else if (c == '#' && !quoted)
				break;
			else if (char.IsWhiteSpace(c) && !quoted)
			{
				if (word != null)
					words.Add(word);
				word = null;
			}
			else
				word += c;
		}
		if (word != null)
			words.Add(word);
		return words;
	}
}
