/*
 * When a collider tagged "portal object" touches this, PlayerPrefs key SavedLevel4 becomes 4.
 */
using UnityEngine;
using System.Collections;public class Level4_Unlocker : MonoBehaviour {
	public void OnCollisionEnter (Collision hitObject) {
		if (hitObject.gameObject.tag == "portal object") {
			PlayerPrefs.SetInt("SavedLevel4", 4);
			Debug.Log("SavedLevel = 4");
		}
	}
	public void Main () {
		
	}
}
