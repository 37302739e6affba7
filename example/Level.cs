// The host's part that Unity and a scene would do: builds the level and runs it frame by frame from typed steps.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Reads steps from standard input until it ends, printing one state line per step. Level builds
// the player, camera, spawner, end and two walls, attaches and links the movement, look, cycle and
// timer behaviours, then runs each Start in the order added. Every step fills the shared Input
// axes and pressed words, runs Update on each enabled behaviour in that order for the given
// frames, and reports positions, view angles and timer texts.
Level level = new Level();
for(string line; (line = Console.ReadLine()) != null;)
{
	Console.WriteLine(level.Step(line));
}

public class Level
{
	public GameObject Player = new GameObject(), Camera = new GameObject(), Spawner = new GameObject(), End = new GameObject();
	public GameObject Wall = new GameObject(), Wall2 = new GameObject();
	public Text timeText = new GameObject().AddComponent<Text>(), countdownText = new GameObject().AddComponent<Text>();
	public GlobalCycle cycle;
	private List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

	public Level()
	{
		End.transform.position = new Vector3(0, 0, 50);
		Wall.transform.position = new Vector3(-12, 0, 25);
		Wall2.transform.position = new Vector3(12, 0, 25);
		Player.transform.position = Spawner.transform.position;
		countdownText.fontSize = 70;

		PlayerMovement movement = Add<PlayerMovement>(Player);
		movement.controller = Player.AddComponent<CharacterController>();
		movement.groundcheck = Player.transform;
		Add<MouseLook>(Camera).playerBody = Player.transform;
		cycle = Add<GlobalCycle>(new GameObject());
		cycle.movingWall = Wall;
		cycle.movingWall2 = Wall2;
		Timer timer = Add<Timer>(new GameObject());
		timer.Player = Player;
		timer.End = End;
		timer.Spawner = Spawner;
		timer.timeText = timeText;
		timer.countdownText = countdownText;

		foreach(MonoBehaviour behaviour in behaviours)
		{
			Call(behaviour, "Start");
		}
	}

	private T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
	{
		T behaviour = gameObject.AddComponent<T>();
		// The list order fixes the order of Start and of Update in every frame.
		behaviours.Add(behaviour);
		return behaviour;
	}

	// Start and Update are private, so they are called by name as the engine does.
	private static void Call(MonoBehaviour behaviour, string name)
	{
		behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
	}

	// A step: a frame count, axes held as Name=value (_ for a space), then buttons or keys pressed on its first frame.
	public string Step(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Axes are cleared each step, so an axis held across steps must be typed again.
		Input.axes.Clear();
		foreach(string word in words[1..])
		{
			string[] pair = word.Split('=');
			if(pair.Length == 2)
			{
				// For example Mouse_X=3 holds the axis "Mouse X" at 3.
				Input.axes[pair[0].Replace('_', ' ')] = float.Parse(pair[1]);
			}
			else
			{
				Input.down.Add(word);
			}
		}
		for(int frame = int.Parse(words[0]); frame > 0; frame--)
		{
			// Each frame advances a fixed 0.02 seconds, so a count of 50 covers one second.
			Time.deltaTime = 0.02f;
			foreach(MonoBehaviour behaviour in behaviours)
			{
				if(behaviour.enabled)
				{
					Call(behaviour, "Update");
				}
			}
			// Clearing after the first frame makes a pressed word count once; with a count of zero
			// no frame runs and the words carry into the next step.
			Input.down.Clear();
		}

		Vector3 p = Player.transform.position, facing = Player.transform.forward;
		// Facing (1, 0, 0) gives a yaw of 90; pitch comes from the camera's forward height, so 0.5
		// reads as 30.
		double yaw = Math.Atan2(facing.x, facing.z) * 180 / Math.PI, pitch = Math.Asin(Camera.transform.forward.y) * 180 / Math.PI;
		string shown = countdownText.enabled ? " | " + countdownText.text : "";
		return $"player {p.x:0.00} {p.y:0.00} {p.z:0.00} facing {yaw:0} looking up {pitch:0} walls {Wall.transform.position.x:0.00} {Wall2.transform.position.x:0.00} | {timeText.text}{shown}";
	}
}
