/*
 * Loads the highlight scene and checks, on three frames 2 s apart, that exactly one face of the
 * 625-face plane is coloured blue. That face must be the one whose centre lies nearest the moving
 * Highlighter, measured in the plane's local space.
 */
using System.Linq;
using ProBuilder2.Common;
using UnityEngine;
using Xunit;

public class HighlightTests : GameTest
{
    [Fact]
    public void TheFaceNearestTheMovingPointIsTheOnlyBlueOne()
    {
        Load(Scenes.Highlight);
        Do("wait 0.02");
        var plane = Object.FindObjectOfType<pb_Object>();
        Assert.Equal(625, plane.faces.Length);
        Assert.Equal(new Vector3(25, 40, 0).ToString(), Camera.main.transform.position.ToString());
        var mover = Obj("Highlighter").transform;
        for (int frame = 0; frame < 3; frame++)
        {
            Do("wait 2");
            var blue = plane.faces.Where(f => f.distinctIndices.All(i => plane.colors[i].Equals(Color.blue))).ToList();
            Assert.Single(blue);
            Assert.Equal(4, plane.colors.Count(c => c.Equals(Color.blue)));
            Vector3 local = plane.transform.InverseTransformPoint(mover.position);
            // A face's centre is the mean of its four distinct vertices.
            Vector3 Center(pb_Face f) => f.distinctIndices.Aggregate(Vector3.zero, (sum, i) => sum + plane.vertices[i]) / 4;
            Assert.Equal(plane.faces.Min(f => Vector3.Distance(local, Center(f))), Vector3.Distance(local, Center(blue[0])));
        }
    }
}
