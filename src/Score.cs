/*
 * Keeps the score in a static field that player_Healtha reads, zeroes it whenever the scene
 * starts, and each frame saves it to PlayerPrefs and shows it as text.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour
{
    public static int score;
    public GUIText scoring;
    public GUITexture scoreImage;

    private float x;
    private float y;
    private Vector2 resolution;

    public virtual void Start()
    {
        resolution = new Vector2(Screen.width, Screen.height);
        x = Screen.width / 1366.0f;
        y = Screen.height / 768.0f;
        score = 0;
    }

    public virtual void Update()
    {
        PlayerPrefs.SetInt("SCORE12", score);
        scoring.text = "" + score;
    }

    public virtual void addScore()
    {
    }
}
