// Small working replacement for iTween's path placing, along straight segments between nodes.
using System;
using UnityEngine;

public class iTween {

	public static void PutOnPath(GameObject target, Transform[] path, float percent) => PutOnPath(target.transform, path, percent);

	public static void PutOnPath(Transform target, Transform[] path, float percent) => target.position = PointOnPath(path, percent);

	public static Vector3 PointOnPath(Transform[] path, float percent) {
		float along = percent * (path.Length - 1);
		int i = Math.Min((int)along, path.Length - 2);
		// Straight interpolation, where iTween curves through nodes: three nodes at percent 0.75
		// give along 1.5, the midpoint of nodes 1 and 2.
		return path[i].position + (path[i + 1].position - path[i].position) * (along - i);
	}
}
