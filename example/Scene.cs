// The start. No Unity engine runs here, so this example does the engine's part and no more: it builds
// the scene with the values set in the Inspector, calls Start, and runs a frame for each line of input.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scene {
	const float Step = 0.02f, Gravity = -9.81f;   // Unity's fixed frame time and gravity
	static List<GameObject> objects;
	public static GameObject runner, background;
	public static player thePlayer;

	public static void Build () {
		objects = new List<GameObject>();
		Physics2D.colliders.Clear();
		StartApp.StartAppWrapper.removedBanners.Clear();

		// The ground lies at y 0 on its own layer
		var ground = Add();
		ground.layer = 8;
		Physics2D.colliders.Add(ground.AddComponent<Collider2D>());

		runner = Add();
		runner.AddComponent<Rigidbody2D>();
		runner.AddComponent<Animator>();
		thePlayer = runner.AddComponent<player>();
		thePlayer.moveSpeed = 10;
		thePlayer.speedMultiplier = 1.5f;
		thePlayer.speedIncreaseMilestone = 100;
		thePlayer.jumpForce = 10;
		thePlayer.groundCheckRadius = 0.1f;
		thePlayer.whatIsGround = new LayerMask { value = 1 << ground.layer };
		thePlayer.GroundCheck = new Transform { parent = runner.transform };   // at the runner's feet
		thePlayer.jumpAUDIO = runner.AddComponent<AudioSource>();
		thePlayer.DEATHaudio = runner.AddComponent<AudioSource>();

		var manager = Add().AddComponent<GameManager>();
		manager.thePlayer = thePlayer;
		thePlayer.theGameManager = manager;

		background = Add();
		background.AddComponent<Renderer>();
		background.AddComponent<scro>().speed = 0.01f;

		Add().AddComponent<Splash>();

		foreach (var o in objects) o.SendMessage("Start");
	}

	static GameObject Add () {
		var o = new GameObject();
		objects.Add(o);
		return o;
	}

	// One frame: "" no touch, "tap N" a new touch with tapCount N, "hit TAG" a hit on an object tagged TAG
	public static void Frame (string line) {
		var words = line.Split(' ');
		Input.touches.Clear();
		if (words[0] == "tap") Input.touches.Add(new Touch { phase = TouchPhase.Began, tapCount = int.Parse(words[1]) });
		thePlayer.jumpAUDIO.isPlaying = thePlayer.DEATHaudio.isPlaying = false;

		foreach (var o in objects) o.SendMessage("Update");

		// The physics step: move by the velocity, fall, and land on the ground
		var body = runner.GetComponent<Rigidbody2D>();
		var p = runner.transform.position;
		body.velocity.y += Gravity * Step;
		p.x += body.velocity.x * Step;
		p.y += body.velocity.y * Step;
		if (p.y <= 0) {
			p.y = 0;
			body.velocity.y = 0;
		}
		runner.transform.position = p;

		// As in Unity, the step reports its collisions
		if (words[0] == "hit") runner.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = words[1] } });
	}

	static void Main () {
		Build();
		Console.WriteLine("banners removed: " + string.Join(" ", StartApp.StartAppWrapper.removedBanners));
		var animator = runner.GetComponent<Animator>();
		var material = background.GetComponent<Renderer>().material;
		string line;
		for (int frame = 1; (line = Console.ReadLine()) != null; frame++) {
			Frame(line);
			Console.WriteLine($"{frame} x {runner.transform.position.x:0.##} y {runner.transform.position.y:0.##}"
				+ $" speed {animator.GetFloat("speed")} grounded {animator.GetBool("grounded")} offset {material.mainTextureOffset.x:0.##}"
				+ (thePlayer.jumpAUDIO.isPlaying ? " jump sound" : "") + (thePlayer.DEATHaudio.isPlaying ? " death sound" : ""));
		}
	}
}
