/*
 * Shows the best score saved under "high" in a GUIText when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class scoredummy : MonoBehaviour {
    public GUIText guiScoreDisplay;
    public int score;

    public virtual void Start() {
        // Falls back to 0 if none was saved.
        score = PlayerPrefs.GetInt("high", 0);
        guiScoreDisplay.text = "BEST SCORE: " + score;
    }

    public virtual void Main() { }
}
