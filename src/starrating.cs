/*
 * At start, reveals star textures from the saved best score: 1 shows one star, 10 shows two, 20
 * shows three.
 */
using UnityEngine;

[System.Serializable]
public class starrating : MonoBehaviour {
    public GUITexture one;
    public GUITexture two;
    public GUITexture three;
    public int currentscore;
    public int highscore;

    public virtual void Start() {
        // Hiding all stars first means only the thresholds below can reveal them.
        one.enabled = false;
        two.enabled = false;
        three.enabled = false;
        highscore = PlayerPrefs.GetInt("high", 0);
        currentscore = PlayerPrefs.GetInt("score", 0);

        if (highscore >= 20) {
            three.enabled = true;
            two.enabled = true;
            one.enabled = true;
        }
        // The checks only turn stars on, so 25 passes all three and keeps three stars.
        if (highscore >= 10) {
            two.enabled = true;
            one.enabled = true;
        }
        if (highscore >= 1) one.enabled = true;
        // Zero, also the unsaved default, hides all stars; negative scores stay hidden from the
        // reset above.
        if (highscore == 0) {
            three.enabled = false;
            two.enabled = false;
            one.enabled = false;
        }
    }

    public virtual void Update() { }
    public virtual void Main() { }
}
