/*
 * Start reads saved score strings from PlayerPrefs into a five-slot array and sorts it.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class HighScoreTable : MonoBehaviour {
    public virtual void Start() {
        var scores = new Array();
        // Sets the size first so the indexed writes below stay in range.
        scores.length = 5;
        // Missing keys give empty strings.
        scores[0] = PlayerPrefs.GetString("Score1");
        scores[1] = PlayerPrefs.GetString("Score2");
        scores[2] = PlayerPrefs.GetString("Score3");
        scores[4] = PlayerPrefs.GetString("CurrentScore");
        scores.Sort();
    }

    public virtual void Main() { }
}
