/*
 * Draws a solid cube gizmo in the Scene view, placed, rotated and scaled to match this object's
 * transform.
 */
using UnityEngine;

public class GizmoObject : MonoBehaviour {
	public Color GizmoColor = Color.white;
	public float GizmoSize = 1;

	void OnDrawGizmos() {
		Matrix4x4 rotationMatrix = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one * GizmoSize);
		Gizmos.matrix = rotationMatrix;

		Gizmos.color = GizmoColor;
		Gizmos.DrawCube (Vector3.zero, Vector3.one*GizmoSize);
	}
}
