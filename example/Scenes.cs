using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the engine: the build list and each scene's objects, built in plain code.
/// </summary>
public static class Scenes {

	public static void Setup(string prefsFile) {
		Screen.width = 1280;
		Screen.height = 720;
		PlayerPrefs.Open(prefsFile);
		// The order fixes the indices used by Application.LoadLevel(int) and Program's numeric
		// argument, so "0" loads Intro and "4" loads Invaders.
		Engine.levels = new[] { "Intro", "Menu", "Single", "Breakout", "Invaders" };
		Engine.build = Build;
	}

	static void Build(string scene) {
		Console.WriteLine("== scene " + scene);
		if (scene == "Intro") {
			Make("Intro").AddComponent<Intro>();
		} else if (scene == "Menu") {
			Make("Main Menu").AddComponent<Select>();
		} else {
			Game(scene);
		}
	}

	static void Game(string scene) {
		//The game-over prefab, its texts under the panel that PaddleTouch looks for
		var menu = Prefab("Menu");
		var panel = Make("Panel", parent: menu);
		var m = menu.AddComponent<Menu>();
		m.txt = Make("Score", parent: panel).AddComponent<Text>();
		m.hs = Make("High Score", parent: panel).AddComponent<Text>();

		var shot = Prefab("Shot", "Ball");
		shot.AddComponent<ShotMove>();
		Box(shot, 0.3f, 0.3f);

		if (scene != "Invaders") {
			// Single starts the ball at the origin; Breakout starts it at (7.5, -3.5).
			var ball = scene == "Single" ? Make("Ball", "Ball") : Make("Ball", "Ball", x: 7.5f, y: -3.5f);
			ball.AddComponent<BallMove>().gameOver = menu;
			ball.AddComponent<AudioSource>();
			Box(ball, 0.3f, 0.3f);
		}

		var paddle = Make("Paddle", "Paddle", y: -4);
		var touch = paddle.AddComponent<PaddleTouch>();
		touch.screenWidth = 8.7f;
		touch.myPosition = -4;
		Box(paddle, 2, 0.3f);

		Make("Counter", "counter").AddComponent<Score>();
		var sound = Make("Sound");
		sound.AddComponent<Sound>();
		sound.AddComponent<AudioSource>();

		var text = Make(scene == "Single" ? "Timer" : "Points");
		text.AddComponent<Text>();
		if (scene == "Single") {
			text.AddComponent<GameTimer>();
		} else {
			text.AddComponent<PrintScore>();
		}

		if (scene == "Breakout") {
			paddle.AddComponent<addScore>();
			for (int r = 0; r < 2; r++) {
				var row = Make("Row", y: 3 + r);
				row.AddComponent<RowBehavior>();
				// i runs from -5 to 5, giving 11 blocks per row from x -7.5 to 7.5, so two rows
				// make 22 blocks.
				for (int i = -5; i <= 5; i++) {
					var block = Make("Block", "Block", row, i * 1.5f, 3 + r);
					block.AddComponent<Block>();
					Box(block, 1.2f, 0.4f);
				}
			}
			Make("Spawner", y: 4).AddComponent<Spawn>().Shot = shot;
		}

		if (scene == "Invaders") {
			//The alien grid: three rows, the front one tagged Alien; each alien's trigger lies over the alien in front
			var grid = Prefab("Space Invaders", "Space Invaders");
			grid.AddComponent<AlienMovement>().y = 3;
			grid.AddComponent<Detector>();
			string[] tags = { "Alien", "Alien2", "Alien3" };
			for (int r = 0; r < 3; r++) {
				// x = i - 4 spreads the seven aliens from -3 to 3.
				for (int i = 1; i <= 7; i++) {
					var alien = Make("Alien (" + i + ")", tags[r], grid, i - 4, r);
					alien.AddComponent<Alien>().Shot = shot;
					Box(alien, 0.8f, 0.8f);
					// The trigger sits 1 below the alien, over the alien in front of it.
					Box(alien, 0.8f, 0.8f, -1).isTrigger = true;
				}
			}

			var walls = Prefab("Walls");
			// 23 wall blocks, 0.5 apart, from x -5.5 to 5.5.
			for (int i = -11; i <= 11; i++) {
				var wall = Make("Wall", "Block", walls, i * 0.5f);
				wall.AddComponent<Defense>();
				Box(wall, 0.5f, 0.4f);
			}

			var def = Make("Def", y: -8);
			var protect = def.AddComponent<Protect>();
			protect.gameOver = menu;
			protect.newSpace = grid;
			protect.newWalls = walls;
			def.AddComponent<SpriteRenderer>();
			Box(def, 18, 0.5f);
		}
	}

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0) {
		var g = new GameObject(name) { tag = tag };
		if (parent != null) {
			g.transform.parent = parent.transform;
		}
		// Set after the parent, so x and y are world coordinates; the setter stores the offset
		// from the parent.
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Prefab(string name, string tag = "Untagged") {
		var g = Make(name, tag);
		g.isPrefab = true;
		return g;
	}

	static Collider2D Box(GameObject g, float width, float height, float offsetY = 0) {
		var box = g.AddComponent<Collider2D>();
		box.size = new Vector2(width, height);
		box.offset = new Vector2(0, offsetY);
		return box;
	}
}
