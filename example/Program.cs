// The start: does the engine's and NGUI's part. It builds the scene in code and turns typed lines into their messages.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args) => Run(args, Console.In, Console.Out);

	public static void Run(string[] args, TextReader input, TextWriter output)
	{
		var loop = new GameObject("loop");
		var music = loop.AddComponent<AudioSource>();
		var sprite = loop.AddComponent<UISprite>();
		sprite.atlas = new UIAtlas();
		sprite.atlas.sprites.AddRange(new[] { "s_rythm", "s_pause" });
		var button = loop.AddComponent<play_loop>();
		button.target = sprite;
		// The first argument names both the starting sprite and the play sprite, and the second
		// names the pause sprite.
		button.playSprite = sprite.spriteName = args.Length > 0 ? args[0] : "s_rythm";
		button.pauseSprite = args.Length > 1 ? args[1] : "s_pause";
		var shot = new GameObject("shot");
		var sound = shot.AddComponent<AudioSource>();
		shot.AddComponent<play_oneshot>();
		var disc = new GameObject("disc");
		disc.AddComponent<rotate>()._audio = loop;
		var record = new GameObject("record").transform;
		record.SetParent(disc.transform);
		var camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		var scene = new[] { camera, loop, shot, disc, record.gameObject };
		foreach (var o in scene)
			o.SendMessage("Start");
		for (string line; (line = input.ReadLine()) != null;)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A one-word line finds no target.
			var target = Array.Find(scene, o => words.Length > 1 && o.name == words[1]);
			var message = words.Length == 0 ? null : words[0] switch { "press" or "release" => "OnPress", "click" => "OnClick", "drag" => "OnDrag", "tick" => "FixedUpdate", _ => null };
			// Only tick may lack a target.
			if (message == null || target == null && message != "FixedUpdate")
			{
				output.WriteLine("unknown command or name: " + line);
				continue;
			}
			try
			{
				if (message == "FixedUpdate")
				{
					// Each count sends FixedUpdate once to every object; a missing count parses
					// the empty string and lands in the catch below.
					for (var n = int.Parse(words.Length > 1 ? words[1] : ""); n > 0; n--)
						foreach (var o in scene)
							o.SendMessage(message);
				}
				else
				{
					// Coordinates move the mouse first, and a drag sends the move as its step:
					// drag disc 740 460 after press disc 740 360 sends (0, 100). Press carries
					// true, while release and click carry false.
					var from = Input.mousePosition;
					if (words.Length > 3)
						Input.mousePosition = new Vector3(float.Parse(words[2]), float.Parse(words[3]), 0);
					var to = Input.mousePosition;
					target.SendMessage(message, message == "OnDrag" ? new Vector2 { x = to.x - from.x, y = to.y - from.y } : words[0] == "press");
				}
				var c = sprite.color;
				// Pitches that round to zero print as 0, never as -0.
				output.WriteLine($"loop {sprite.spriteName} {c.r},{c.g},{c.b},{c.a} playing {music.isPlaying} pitch {music.pitch:0.##;-0.##;0} time {music.time:0.##} | shot playing {sound.isPlaying} time {sound.time:0.##} | record {record.angle:0.##}");
			}
			catch (FormatException)
			{
				output.WriteLine("not a number: " + line);
			}
		}
	}
}
