/*
 * Logs "close" each frame the target lies within 7 degrees of this object's forward direction.
 */
using UnityEngine;

[System.Serializable]
public class AimAlert : MonoBehaviour {
    public Transform target;

    public virtual void Update() {
        Vector3 toTarget = target.position - transform.position;
        // The angle is unsigned, so deviations to either side count alike.
        float angle = Vector3.Angle(toTarget, transform.forward);
        if (angle < 7f) print("close");
    }

    public virtual void Main() { }
}
