using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads its scene through the example's scene code, plays as a player would
/// and reads the result off the scripts' objects.
/// </summary>
public class GameTests : IDisposable {

	readonly string prefs = Path.GetTempFileName();

	public GameTests() {
		Scenes.Setup(prefs);
		Input.mouseButton = false;
	}

	public void Dispose() => File.Delete(prefs);

	static void Run(int frames) {
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
		}
	}

	static void RunUntil(Func<bool> done) {
		for (int i = 0; !done(); i++) {
			Assert.True(i < 1200, "not within 20 s of game time");
			Engine.Frame();
		}
	}

	static T One<T>() where T : UnityEngine.Object => GameObject.FindObjectsOfType<T>().First();

	//Mouse down over the paddle, then to the world x given
	static void Drag(float x) {
		Input.mouseButton = true;
		Input.mousePosition = new Vector3(640 + x / 8.7f * 640, 0, 0);
		GameObject.Find("Paddle").SendMessage("OnMouseOver");
		Run(1);
	}

	static Menu GameOver() {
		RunUntil(() => GameObject.Find("Menu(Clone)") != null);
		Run(1);
		return One<Menu>();
	}

	static GameObject Shoot(float x, float y) => (GameObject)GameObject.Instantiate(One<Alien>().Shot, new Vector2(x, y), default);

	[Fact]
	public void IntroOpensMainMenuAfterTwoSeconds() {
		Engine.Load("Intro");
		Run(150);
		Assert.Equal("Intro", Application.loadedLevelName);
		Run(31);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuButtonsOpenTheGames() {
		foreach (var (button, scene) in new[] { ("loadSingle", "Single"), ("loadDouble", "Breakout"), ("loadInvaders", "Invaders") }) {
			Engine.Load("Menu");
			GameObject.Find("Main Menu").SendMessage(button);
			Run(1);
			Assert.Equal(scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void SingleDragTurnAndGameOverOnSecondsSurvived() {
		Engine.Load("Single");
		var paddle = GameObject.Find("Paddle").transform;
		var ball = One<BallMove>();

		//A drag that did not start on the paddle moves nothing, before a drag or after one
		Input.mouseButton = true;
		Input.mousePosition = new Vector3(320, 0, 0);
		Run(1);
		Assert.Equal(0, paddle.position.x);
		Drag(4.35f);
		Assert.Equal(4.35f, paddle.position.x, 3);
		Input.mouseButton = false;
		Run(1);
		Input.mouseButton = true;
		Input.mousePosition = new Vector3(320, 0, 0);
		Run(1);
		Assert.Equal(4.35f, paddle.position.x, 3);

		//The paddle under the falling ball turns it back
		RunUntil(() => ball.transform.position.y < -3);
		Drag(ball.transform.position.x);
		RunUntil(() => ball.directionH > 0);
		Assert.True(ball.transform.position.y > -4);
		Input.mouseButton = false;

		RunUntil(() => GameObject.Find("Menu(Clone)") != null);
		var shown = GameObject.Find("Timer").GetComponent<UnityEngine.UI.Text>().text;
		Run(1);
		Assert.Equal("Score: " + shown, One<Menu>().txt.text);
		Assert.True(int.Parse(shown) >= 5);
	}

	[Fact]
	public void BreakoutBlocksRowsPaddlePointsAndSpawner() {
		Engine.Load("Breakout");
		var ball = One<BallMove>();
		var score = One<Score>();
		int blocks = GameObject.FindGameObjectsWithTag("Block").Length;

		RunUntil(() => score.returnScore() == 1);
		Assert.Equal(blocks - 1, GameObject.FindGameObjectsWithTag("Block").Length);
		Assert.True(ball.directionH < 0);
		Assert.Equal("1", GameObject.Find("Points").GetComponent<UnityEngine.UI.Text>().text);

		RunUntil(() => ball.transform.position.y < -3);
		Drag(ball.transform.position.x);
		RunUntil(() => ball.directionH > 0);
		Assert.Equal(2, score.returnScore());

		//The spawner waits for the blocks; rows go once no Block is left
		Assert.Null(GameObject.Find("Shot(Clone)"));
		foreach (var block in GameObject.FindGameObjectsWithTag("Block")) {
			GameObject.Destroy(block);
		}
		Run(2);
		Assert.Null(GameObject.Find("Row"));
		Assert.NotNull(GameObject.Find("Shot(Clone)"));
	}

	[Fact]
	public void InvadersMarchStepsDropsTurnsAndSpeedsUp() {
		Engine.Load("Invaders");
		Run(2);
		var grid = One<AlienMovement>();
		float interval = grid.update;

		float x = grid.x;
		RunUntil(() => grid.x != x);
		float stepped = Time.timeSinceLevelLoad;
		x = grid.x;
		RunUntil(() => grid.x != x);
		Assert.InRange(Time.timeSinceLevelLoad - stepped, interval - 0.02f, interval + 0.02f);
		Assert.Equal(0.5f, grid.x - x);

		RunUntil(() => grid.y != 3);
		Assert.Equal(2, grid.y);
		Assert.Equal(interval / 1.25f, grid.update, 4);
		x = grid.x;
		RunUntil(() => grid.x != x);
		Assert.Equal(-0.5f, grid.x - x);
	}

	[Fact]
	public void InvadersShotsPaddleAliensWallsAndFrontRow() {
		Engine.Load("Invaders");
		Run(2);
		var score = One<Score>();

		//Front-row aliens shoot, below the front row, with one extra shot on screen at most
		int most = 0;
		for (int i = 0; i < 120; i++) {
			Run(1);
			most = Math.Max(most, GameObject.FindGameObjectsWithTag("Ball").Length);
			Assert.All(GameObject.FindObjectsOfType<ShotMove>().Where(s => s.directionH < 0), s => Assert.True(s.transform.position.y < 2.1f));
		}
		Assert.Equal(2, most);

		//A caught shot rides with the dragged paddle and flies up when the drag ends
		Drag(-3);
		var caught = Shoot(-3, -3.4f).GetComponent<ShotMove>();
		RunUntil(() => caught.directionH == 0);
		float offset = caught.transform.position.x + 3;
		Drag(-2);
		Assert.Equal(-2 + offset, caught.transform.position.x, 3);
		Input.mouseButton = false;
		Run(2);
		Assert.Equal(7, caught.directionH);

		//A shot on an alien removes it and adds a point
		var alien = GameObject.FindWithTag("Alien");
		var up = Shoot(alien.transform.position.x, alien.transform.position.y - 1.2f);
		up.GetComponent<ShotMove>().directionH = 7;
		float before = score.returnScore();
		RunUntil(() => alien == null);
		Assert.Equal(before + 1, score.returnScore());
		Assert.True(up == null);

		//A shot breaks a wall block
		var wall = GameObject.FindWithTag("Block");
		Shoot(wall.transform.position.x, wall.transform.position.y + 0.8f);
		RunUntil(() => wall == null);

		//Space removes the front row; the alien behind becomes front row three frames later
		var front = GameObject.FindGameObjectsWithTag("Alien");
		var behind = GameObject.FindGameObjectsWithTag("Alien2");
		Assert.NotEmpty(behind);
		Input.key = "space";
		Run(3);
		Assert.All(front, a => Assert.True(a == null));
		Assert.All(behind, a => Assert.Equal("Alien2", a.tag));
		Run(1);
		Assert.All(behind, a => Assert.Equal("Alien", a.tag));
	}

	[Fact]
	public void InvadersNewWaveAndBase() {
		Engine.Load("Invaders");
		Run(2);
		var def = GameObject.Find("Def");
		var color = def.GetComponent<SpriteRenderer>().color;
		Run(1);
		Assert.NotEqual(color, def.GetComponent<SpriteRenderer>().color);

		//A cleared wave goes; a faster one comes with new walls
		var grid = One<AlienMovement>();
		for (int row = 0; row < 3; row++) {
			Input.key = "space";
			Run(4);
		}
		Run(2);
		Assert.True(grid == null);
		Assert.Equal(grid.update / 1.15f, One<AlienMovement>().update, 4);
		Assert.Equal(4, GameObject.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == "Walls(Clone)"));

		//Two shots on the base end the game once
		Shoot(-1, -7.5f);
		Shoot(1, -7.5f);
		GameOver();
		Run(10);
		Assert.Single(GameObject.FindObjectsOfType<Menu>());
	}

	[Fact]
	public void GameOverMenuKeepsTheBestPerGame() {
		Engine.Load("Single");
		var menu = GameOver();
		Assert.Equal("Score: 3", menu.txt.text);
		Assert.Equal("High Score: 3", menu.hs.text);
		Assert.Equal(3, PlayerPrefs.GetFloat("Player Score"));

		//The sound plays once
		var sound = One<Sound>().GetComponent<AudioSource>();
		Assert.True(sound.isPlaying);
		sound.isPlaying = false;
		Run(10);
		Assert.False(sound.isPlaying);

		//A lower score keeps the best, a higher one replaces it
		PlayerPrefs.SetFloat("Player Score", 10);
		GameObject.Find("Menu(Clone)").SendMessage("replayLevel");
		Run(1);
		Assert.Null(GameObject.Find("Menu(Clone)"));
		Assert.Equal("High Score: 10", GameOver().hs.text);
		PlayerPrefs.SetFloat("Player Score", 1);
		GameObject.Find("Menu(Clone)").SendMessage("replayLevel");
		Run(1);
		Assert.Equal("High Score: 3", GameOver().hs.text);

		//Each game has its own key, kept in the file across a restart
		Engine.Load("Breakout");
		Assert.Equal("Score: 3", GameOver().txt.text);
		PlayerPrefs.Open(prefs);
		Assert.Equal(3, PlayerPrefs.GetFloat("Player Score"));
		Assert.Equal(3, PlayerPrefs.GetFloat("Breakout Score"));

		GameObject.Find("Menu(Clone)").SendMessage("returnMenu");
		Run(1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
