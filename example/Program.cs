// Does the Unity player's part: builds the scene, feeds the mouse and keys, runs frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// LoadScene(0) calls the factory registered here, then sends Awake to every object before any
// Start.
SceneManager.scenes.Add(Program.Scene);
SceneManager.LoadScene(0);
// A number sets the mouse x in screen pixels, and "space" presses Space for only the first of the
// frames that follow, since Frame clears it.
while (Console.ReadLine() is string line)
{
    if (line == "space") Input.keyDown = KeyCode.Space;
    else if (float.TryParse(line, out float x)) Input.mousePosition = new(x, 0, 0);
    // Fifty 0.02 s frames make one second of game time at timeScale 1.
    for (int i = 0; i < 50; i++) SceneManager.Frame();
    GameController game = GameController.instance;
    Console.WriteLine($"score {game.scoreInt}, level {game.level}" + (game.gameOverUI.activeSelf ? ", game over" : ""));
}

public partial class Program
{
    /// <summary>
    /// Tests reach these objects by their array index, so the order matters. The ball is never
    /// placed in the scene itself and appears only as copies made by Instantiate.
    /// </summary>
    public static GameObject[] Scene()
    {
        GameController controller = new() { scoreText = new Text(), levelText = new Text(), gameOverUI = new() { activeSelf = false } };
        Camera.main = new Camera();
        GameObject camera = new(Camera.main, controller) { tag = "MainCamera" };
        GameObject ball = new(new Rigidbody2D(), new Collider2D()) { tag = "Ball" };
        Renderer hatRenderer = new() { bounds = new() { extents = new(1.5f, 0.5f, 0) } };
        Collider2D hatBox = new() { isTrigger = true, size = new(3, 1, 0) };
        GameObject hat = new(new Rigidbody2D { isKinematic = true }, hatRenderer, hatBox, new HatController { effect = new() });
        GameObject ground = new(new Collider2D { size = new(40, 1, 0) }, new GroundCollider());
        ground.transform.position = new(0, -9, 0);
        return new GameObject[] { camera, new(new CreateBall { ballPrefab = ball }), hat, ground, new(new Swan_Move()) };
    }
}
