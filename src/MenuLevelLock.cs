/*
 * Shows five menu level entries as locked or unlocked from saved progress and loads a mission's
 * loading scene when its entry is clicked. Main copies the SavedLevel keys written by the unlocker
 * scripts into the levelReached fields. Each frame, Update turns those values into texture and
 * collider states, then raycasts mouse clicks against the active colliders. Until Main runs, the
 * fields keep their Inspector values.
 */
using UnityEngine;
using System.Collections;public class MenuLevelLock : MonoBehaviour {
	public GUITexture level1Unlocked;
	public GUITexture level1Locked;
	public GUITexture level2Unlocked;
	public GUITexture level2Locked;
	public GUITexture level3Unlocked;
	public GUITexture level3Locked;
	public GUITexture level4Unlocked;
	public GUITexture level4Locked;
	public GUITexture level5Unlocked;
	public GUITexture level5Locked;
	public GameObject level1Collider;
	public GameObject level2Collider;
	public GameObject level3Collider;
	public GameObject level4Collider;
	public GameObject level5Collider;
	/// <summary>
	/// Each levelReachedN holds the value the LevelN unlocker saves and decides whether level N+1
	/// opens; for example levelReached3 == 3 opens level 4.
	/// </summary>
	public int levelReached1;
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	public int levelReached5;
	public void Update () {
		// Level 1 is shown unlocked in both branches; only level 2 depends on this value. A value
		// other than 1 or 0 leaves the previous states as they were.
		if(levelReached1 == 1){
			level1Unlocked.enabled = true;
			level1Locked.enabled = false;
			level1Collider.active = true;
			level2Unlocked.enabled = true;
			level2Locked.enabled = false;
			level2Collider.active = true;
		}
		else if(levelReached1 == 0){
			level1Unlocked.enabled = true;
			level1Locked.enabled = false;
			level1Collider.active = true;
			level2Unlocked.enabled = false;
			level2Locked.enabled = true;
			level2Collider.active = false;
		}
		if(levelReached2 == 2){
			level3Unlocked.enabled = true;
			level3Locked.enabled = false;
			level3Collider.active = true;
		}
		else if(levelReached2 == 0){
			level3Unlocked.enabled = false;
			level3Locked.enabled = true;
			level3Collider.active = false;
		}
		if(levelReached3 == 3){
			level4Unlocked.enabled = true;
			level4Locked.enabled = false;
			level4Collider.active = true;
		}
		else if(levelReached3 == 0){
			level4Unlocked.enabled = false;
			level4Locked.enabled = true;
			level4Collider.active = false;
		}
		if(levelReached4 == 4){
			level5Unlocked.enabled = true;
			level5Locked.enabled = false;
			level5Collider.active = true;
		}
		else if(levelReached4 == 0){
			level5Unlocked.enabled = false;
			level5Locked.enabled = true;
			level5Collider.active = false;
		}
		// Locked levels have their collider objects deactivated, so this 20-unit ray can only hit
		// unlocked entries.
		if (Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 20)){
				if(hit.collider.name == "Level1Collider")
					Application.LoadLevel("Mission1Loading");
				if(hit.collider.name == "Level2Collider")
					Application.LoadLevel("Mission2Loading");
				if(hit.collider.name == "Level3Collider")
					Application.LoadLevel("Mission3Loading");
				if(hit.collider.name == "Level4Collider")
					Application.LoadLevel("Mission4Loading");
				if(hit.collider.name == "Level5Collider")
					Application.LoadLevel("Mission5Loading");
			}
		}
	}
	public void Main () {
		// GetInt returns 0 for a key that was never saved, which Update treats as locked.
		levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
		levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
		levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
		levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
		levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
	}
}
