/*
 * Holds the shared score, level and game-over flag, reached through a static instance set in
 * Awake, so other scripts must not use it before Awake runs. Update redraws the score and freezes
 * time once the game is over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public int level = 1;

    public Text scoreText;
    public Text levelText;

    public int scoreInt;
    public bool isOverTag;
    public GameObject gameOverUI;
    public static GameController instance;

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
    }


    private void OnGUI()
    {
        levelText.text = "" + level;
    }

    public void addScore(int step)
    {

        // A miss at zero keeps the score at 0.
        if (scoreInt == 0 && step < 0) { return; }

        scoreInt += step;

    }

    void Update()
    {
        scoreText.text = "" + scoreInt;

        // A ball must have landed first, so the starting score of zero does not end the game.
        if (scoreInt <= 0 && isOverTag)
        {

            GameOver();

            // Reloading scene 0 restarts play, and timeScale is reset because GameOver set it to
            // 0.
            if (Input.GetKeyDown(KeyCode.Space)) {
                SceneManager.LoadScene(0);
                Time.timeScale = 1;
                gameOverUI.SetActive(false);
            }
        }
    }

    private void GameOver()
    {
        gameOverUI.SetActive(true);
        Debug.Log("game over");
        Time.timeScale = 0;
    }
}
