/*
 * When a collider tagged "portal object" touches this, PlayerPrefs key SavedLevel1 becomes 1.
 */
using UnityEngine;
using System.Collections;public class Level1_Unlocker : MonoBehaviour {
	public void OnCollisionEnter (Collision hitObject) {
		if (hitObject.gameObject.tag == "portal object") {
			PlayerPrefs.SetInt("SavedLevel1", 1);
			Debug.Log("SavedLevel = 1");
		}
	}
	public void Main () {
		
	}
}
