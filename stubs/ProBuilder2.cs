/*
 * Stand-in for the ProBuilder 2 mesh library (ProBuilder2.Common): a plane generator with real
 * vertices and faces, each face owning its four vertices, and face colours kept per vertex.
 */
using System.Linq;
using UnityEngine;

namespace ProBuilder2.Common
{
    public enum Axis { Right, Left, Up, Down, Forward, Backward }

    public static class pb_Constant
    {
        public static readonly Material DefaultMaterial = new Material("Default");
    }

    public class pb_Face
    {
        public int[] indices, distinctIndices;
        public Material material;
    }

    public class pb_Object : Component
    {
        public Vector3[] vertices;
        public Color[] colors;
        public pb_Face[] faces;
        public Mesh mesh;

        public void SetFaceMaterial(pb_Face[] targets, Material material) { foreach (var f in targets) f.material = material; }
        public void SetFaceColor(pb_Face face, Color color) { foreach (int i in face.distinctIndices) colors[i] = color; }
        public void ToMesh() => mesh = new Mesh { name = name };
        public void Refresh() { }
        public void RefreshColors() { }
    }

    public static class pb_ShapeGenerator
    {
        /// <summary>A width by height plane of widthSegments by heightSegments faces, centred on the
        /// new object's origin and facing the axis given (Up: in the XZ plane).</summary>
        public static pb_Object PlaneGenerator(float width, float height, int widthSegments, int heightSegments, Axis axis, bool smooth)
        {
            var pb = new GameObject("Plane").AddComponent<pb_Object>();
            int count = widthSegments * heightSegments;
            pb.vertices = new Vector3[count * 4];
            pb.faces = new pb_Face[count];
            float w = width / widthSegments, h = height / heightSegments;
            for (int i = 0; i < widthSegments; i++)
                for (int j = 0; j < heightSegments; j++)
                {
                    int f = i * heightSegments + j, v = f * 4;
                    float x0 = -width / 2 + i * w, y0 = -height / 2 + j * h;
                    var corners = new[] { new Vector2(x0, y0), new Vector2(x0 + w, y0), new Vector2(x0, y0 + h), new Vector2(x0 + w, y0 + h) };
                    for (int k = 0; k < 4; k++)
                        pb.vertices[v + k] = axis == Axis.Up || axis == Axis.Down
                            ? new Vector3(corners[k].x, 0, corners[k].y) : new Vector3(corners[k].x, corners[k].y, 0);
                    pb.faces[f] = new pb_Face { indices = new[] { v, v + 1, v + 2, v + 1, v + 3, v + 2 }, distinctIndices = Enumerable.Range(v, 4).ToArray() };
                }
            pb.colors = Enumerable.Repeat(Color.white, pb.vertices.Length).ToArray();
            return pb;
        }
    }
}
