using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, empty PlayerPrefs and the scripts' static fields as they
/// start, and reads what the scripts log.
/// </summary>
public abstract class SceneTest : IDisposable
{
	static readonly List<(FieldInfo field, object value)> statics = Statics();
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	protected SceneTest()
	{
		Engine.Reset();
		foreach ((FieldInfo field, object value) in statics)
			field.SetValue(null, value);
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Engine.Reset();
	}

	static List<(FieldInfo, object)> Statics()
	{
		List<(FieldInfo, object)> fields = new List<(FieldInfo, object)>();
		foreach (Type type in typeof(sharkblue).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					fields.Add((field, field.GetValue(null)));
		return fields;
	}

	protected string Log { get { return log.ToString(); } }

	protected static GameObject Add(string name, params Type[] parts)
	{
		GameObject added = new GameObject(name);
		foreach (Type part in parts)
			added.AddComponent(part);
		return added;
	}

	/// <summary>A shark as a level holds it, tagged Player; its Start keeps it only if it is the one chosen.</summary>
	protected static GameObject Shark(Type type, string name = "shark")
	{
		GameObject shark = Add(name, type, typeof(Animator), typeof(Rigidbody2D), typeof(BoxCollider2D));
		shark.tag = "Player";
		return shark;
	}

	protected static object Static(Type type, string field)
	{
		return type.GetField(field).GetValue(null);
	}
}
