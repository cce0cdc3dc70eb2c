/*
 * Base class for the xunit tests: the constructor sends console output to a private writer and
 * resets the static engine, Do runs player command lines and returns only what they printed, and
 * the helpers find objects by name and compare vector parts to two decimal places.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	readonly StringWriter log = new StringWriter();
	int read;

	protected EngineTest()
	{
		Console.SetOut(log);
		Engine.Reset();
	}

	// Runs the player's commands and returns what they printed.
	protected string Do(params string[] lines)
	{
		foreach (var line in lines) Player.Execute(line);
		// read marks the end of the text already returned, so each Do sees only its own output.
		var text = log.ToString().Substring(read);
		read = log.ToString().Length;
		return text;
	}

	protected static GameObject Make(string name, float x = 0, float y = 0, float alpha = 1)
	{
		var item = new GameObject(name);
		item.transform.position = new Vector3(x, y, 0);
		item.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return item;
	}

	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static float Alpha(string name) => Get<tk2dSprite>(name).color.a;

	protected static bool Has<T>(string name) => Engine.Components(GameObject.Find(name)).OfType<T>().Any();

	protected static void At(Vector3 v, float x, float y, float z = 0)
	{
		Assert.Equal(x, v.x, 2);
		Assert.Equal(y, v.y, 2);
		Assert.Equal(z, v.z, 2);
	}
}
