// The host, in Unity's place: lays out scene 0 (menu) and 1 (level), runs frames, passes on input and clicks.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

// Maps a button name to the canvas that must be enabled for a click to land, the handler to call
// and an optional cover image that blocks the click while it is enabled; a second Button call with
// the same name replaces the entry.
var buttons = new Dictionary<string, (Canvas canvas, Action press, Image cover)>();
void Button(string name, Canvas canvas, Action press, Image cover = null) => buttons[name] = (canvas, press, cover);
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
GameObject Place(string name, string tag, float x, float y, float z)
{
	var g = new GameObject(name);
	g.tag = tag;
	g.transform.position = new Vector3(x, y, z);
	g.AddComponent<Collider>();
	return g;
}

// Engine.Frame calls this each time a scene loads, after the old scene has been cleared; index 0
// builds the menus, and any other index builds the same playable level.
Engine.layout = level => {
	// Clearing the buttons first means clicks can only reach handlers of the scene just built.
	buttons.Clear();
	if (level == 0) {
		var main = Add<Canvas>("main menu");
		var select = new GameObject("level select");
		var menu = select.AddComponent<menuController>();
		var canvas = select.AddComponent<Canvas>();
		menu.closelvl2 = Add<Image>("level 2 lock");
		menu.closelvl3 = Add<Image>("level 3 lock");
		Button("play", main, menu.changeLvlPress);
		Button("exit", main, menu.Exit);
		Button("close", canvas, menu.PressClose);
		Button("level1", canvas, menu.lvl_1);
		Button("level2", canvas, menu.lvl_2, menu.closelvl2);
		Button("level3", canvas, menu.lvl_3, menu.closelvl3);
		return;
	}
	var hud = new GameObject("hud");
	var score = hud.AddComponent<Score>();
	hud.AddComponent<Animator>();
	var ui = hud.AddComponent<Canvas>();
	score.countText = Add<Text>("fish");
	score.winText = Add<Text>("message");
	score.timeManager = Add<Text>("clock");
	var cat = Place("cat", "Player", 0, 0.5f, 0);
	var control = cat.AddComponent<CatUserControll>();
	control.catSpeed = 4;
	control.jumpVel = 5;
	control.score = score;
	score.coun = control;
	cat.AddComponent<Rigidbody>();
	cat.AddComponent<Animation>();
	control.pickUp = Add<AudioSource>("pick-up");
	control.catSay = Add<AudioSource>("meow");
	var fish = Place("fish", "Coins", 0, 0, 0);
	fish.AddComponent<CoinRotation>();
	fish.AddComponent<Animation>();
	// Taking the fish out of Engine.scene keeps it out of messages, physics and collisions while
	// it still serves as game.Coins.
	Engine.scene.Remove(fish);
	var game = Add<GameController>("game");
	game.Coins = fish;
	game.spawnPoints = new Transform[10];
	// Spawn points alternate between x -1 and x 1 as z rises by 2: i 0 gives (-1, 0.5, 2), i 1
	// gives (1, 0.5, 4), and i 9 gives (1, 0.5, 20).
	for (int i = 0; i < 10; i++)
		game.spawnPoints[i] = new Transform { position = new Vector3(i % 2 * 2 - 1, 0.5f, 2 + 2 * i) };
	// The floor box is 200 by 200 and 1 tall, so its top sits at y 0.
	Place("floor", "Floor", 0, -0.5f, 0).GetComponent<Collider>().size = new Vector3(200, 1, 200);
	var book = Place("book", "Book", 0, 0.5f, -3).AddComponent<booksObjects>();
	book.crash = Add<AudioSource>("crash");
	book.book = Add<AudioSource>("book");
	// This book starts 4 units up with a Rigidbody, so Step pulls it down until it rests at y 0.5,
	// where its box overlaps the first book's box.
	var falling = Place("book", "Book", 0, 4, -3);
	falling.AddComponent<Rigidbody>();
	falling.AddComponent<otherObjects>().crash = book.crash;
	var menuObject = new GameObject("pause menu");
	var pause = menuObject.AddComponent<Pause>();
	var pauseCanvas = menuObject.AddComponent<Canvas>();
	pause.UI = ui;
	Button("pause", ui, pause.PressPause);
	Button("resume", pauseCanvas, pause.PressClose);
	Button("restart", pauseCanvas, pause.Restart);
	Button("menu", pauseCanvas, pause.M_Menu);
};

// LoadLevel only records the index, and this zero-length frame builds scene 0 and runs its Awake
// and Start.
Application.LoadLevel(0);
Engine.Frame(0);
for (string line; (line = Console.ReadLine()) != null;) {
	var word = line.Split(' ');
	// A missing cover counts as uncovered, because b.cover?.enabled is then null, which is not
	// true; the zero-length frame lets a scene loaded by the press be built and started at once.
	if (word[0] == "click" && buttons.TryGetValue(word[1], out var b) && b.canvas.enabled && b.cover?.enabled != true) {
		b.press();
		Engine.Frame(0);
	}
	// An axis keeps its value until another input line changes it.
	if (word[0] == "input")
		CrossPlatformInputManager.SetAxis(word[1], float.Parse(word[2]));
	// Each second of waiting is 50 frames of 0.02 s, so "wait 1.5" runs 75 frames.
	if (word[0] == "wait")
		for (int i = 0; i < float.Parse(word[1]) * 50; i++)
			Engine.Frame(0.02f);
}
