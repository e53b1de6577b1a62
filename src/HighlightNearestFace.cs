/*
 * Builds a flat 25 by 25 plane mesh at start and points the main camera at it. Each frame it moves
 * this object along a Perlin-noise path over the plane and finds the face whose center is nearest.
 * That face is tinted blue. The previous nearest face is kept in a field so the next frame can
 * turn it back to white before searching again.
 */
using UnityEngine;
using ProBuilder2.Common;

public class HighlightNearestFace : MonoBehaviour
{
	pb_Object target;
	pb_Face nearest;

	public float travel = 50f;
	public float speed = .2f;

	void Start()
	{
		target = pb_ShapeGenerator.PlaneGenerator(travel, travel, 25, 25, Axis.Up, false);
		target.SetFaceMaterial(target.faces, pb_Constant.DefaultMaterial);
		// The plane is offset by half of travel. Mathf.PerlinNoise returns values of about 0 to 1,
		// so the moving point's x and z stay within about 0 to travel. For example, with travel 50
		// and noise 0.5 the point is at (25, 2, 25).
		target.transform.position = new Vector3(travel * .5f, 0f, travel * .5f);
		target.ToMesh();
		target.Refresh();

		Camera cam = Camera.main;
		cam.transform.position = new Vector3(25f, 40f, 0f);
	    cam.transform.localRotation = Quaternion.Euler(new Vector3(65f, 0f, 0f));
	}

	void Update()
	{
		float theta = Time.time * speed;
		Vector3 pos = new Vector3(Mathf.PerlinNoise(theta, theta) * travel, 2f, Mathf.PerlinNoise(theta + 1f, theta + 1f) * travel);
		transform.position = pos;

		if(target == null)
		{
			Debug.LogWarning("Missing the ProBuilder Mesh target!");
			return;
		}

	/**
	 * Vertices and faces are in the target's local space, so the world space position is converted
	 * with Transform.InverseTransformPoint.
	 */
		Vector3 posInPbSpace = target.transform.InverseTransformPoint(transform.position);

		// The old highlight is reset before the search, so only one face is ever blue.
		if(nearest != null)
			target.SetFaceColor(nearest, Color.white);

		int faceCount = target.faces.Length;
		float cachedDistance;
		float dist = Mathf.Infinity;
		// The search starts with face 0. An empty face array would throw an exception here.
		nearest = target.faces[0];


		for(int i = 0; i < faceCount; i++)
		{
			cachedDistance = Vector3.Distance(posInPbSpace, FaceCenter(target, target.faces[i]));
			if( cachedDistance < dist)
			{
				dist = cachedDistance;
				nearest = target.faces[i];
			}
		}

		target.SetFaceColor(nearest, Color.blue);
		target.RefreshColors();
	}

	/**
	 * Computes the center of a face by averaging the positions of its distinct indices.
	 */
	private Vector3 FaceCenter(pb_Object pb, pb_Face face)
	{
		Vector3[] v = pb.vertices;
		Vector3 center = Vector3.zero;

		int len = face.distinctIndices.Length;
		for(int i = 0; i < len; i++)
		{
			center.x += v[face.distinctIndices[i]].x;
			center.y += v[face.distinctIndices[i]].y;
			center.z += v[face.distinctIndices[i]].z;
		}

		// If a face has zero distinct indices, 0/0 gives a NaN center. A NaN distance never passes
		// the less-than test, so that face is never chosen.
		center.x /= len;
		center.y /= len;
		center.z /= len;

		return center;
	}
}
