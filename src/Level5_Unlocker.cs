/*
 * When a collider tagged "portal object" touches this, PlayerPrefs key SavedLevel5 becomes 5.
 */
using UnityEngine;
using System.Collections;public class Level5_Unlocker : MonoBehaviour {
	public void OnCollisionEnter (Collision hitObject) {
		if (hitObject.gameObject.tag == "portal object") {
			PlayerPrefs.SetInt("SavedLevel5", 5);
			Debug.Log("SavedLevel = 5");
		}
	}
	public void Main () {
		
	}
}
