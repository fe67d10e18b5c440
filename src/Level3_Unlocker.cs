/*
 * When a collider tagged "portal object" touches this, PlayerPrefs key SavedLevel3 becomes 3.
 */
using UnityEngine;
using System.Collections;public class Level3_Unlocker : MonoBehaviour {
	public void OnCollisionEnter (Collision hitObject) {
		if (hitObject.gameObject.tag == "portal object") {
			PlayerPrefs.SetInt("SavedLevel3", 3);
			Debug.Log("SavedLevel = 3");
		}
	}
	public void Main () {
		
	}
}
