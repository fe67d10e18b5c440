/*
 * When a collider tagged "portal object" touches this, PlayerPrefs key SavedLevel2 becomes 2.
 */
using UnityEngine;
using System.Collections;public class Level2_Unlocker : MonoBehaviour {
	public void OnCollisionEnter (Collision hitObject) {
		if (hitObject.gameObject.tag == "portal object") {
			PlayerPrefs.SetInt("SavedLevel2", 2);
			Debug.Log("SavedLevel = 2");
		}
	}
	public void Main () {
		
	}
}
