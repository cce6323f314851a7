/*
 * xUnit checks for the Geometry line helpers and the Gerade slope-intercept type. Each test feeds
 * small integer inputs whose expected slope, intercept, point or distance can be worked out by
 * hand. One Geometry instance serves every test.
 */
using PerspectiveImageCorrection;
using System;
using System.Drawing;
using Xunit;

public class GeometryTests
{
    Geometry geometry = new Geometry();

    [Fact]
    public void ConvexQuad_Corners()
    {
        ConvexQuad quad = new ConvexQuad(new PointF(0, 0), new PointF(4, 2), new PointF(0, 6), new PointF(4, 9));
        Gerade top = geometry.Gerade_aus_2_Punkten(quad.TopLeft, quad.TopRight);
        Gerade bottom = geometry.Parallele_Gerade_Durch_Punkt(top, quad.BottomLeft);
        // The bottom line keeps the top edge's slope 0.5, and BottomLeft (0, 6) gives the
        // intercept 6 - 0.5 * 0 = 6.
        Assert.Equal((0.5, 6), (bottom.m, bottom.b));
    }

    [Fact]
    public void Gerade_Get_Y_Get_X()
    {
        Gerade g = new Gerade(2, 1);
        // With slope 2 and intercept 1, 2 * 3 + 1 = 7, and going back, (7 - 1) / 2 = 3.
        Assert.Equal(7, g.Get_Y(3));
        Assert.Equal(3, g.Get_X(7));
        Assert.Equal(0, new Gerade(0, 4).Get_X(9));
    }

    [Fact]
    public void Gerade_aus_2_Punkten()
    {
        Gerade g = geometry.Gerade_aus_2_Punkten(new PointF(0, 1), new PointF(2, 5));
        Assert.Equal((2, 1), (g.m, g.b));
        Gerade vertical = geometry.Gerade_aus_2_Punkten(new PointF(3, 1), new PointF(3, 5));
        // Equal x coordinates give no finite slope, and the expected result is slope 0 with
        // intercept 1.
        Assert.Equal((0, 1), (vertical.m, vertical.b));
    }

    [Fact]
    public void Parallele_Gerade_Durch_Punkt()
    {
        Gerade g = geometry.Parallele_Gerade_Durch_Punkt(new Gerade(2, 1), new PointF(1, 7));
        Assert.Equal((2, 5), (g.m, g.b));
    }

    [Fact]
    public void Senkrechte_auf_Gerade_in_PunktX()
    {
        Gerade g = geometry.Senkrechte_auf_Gerade_in_PunktX(new Gerade(2, 1), 2);
        // At x = 2, y = 2x + 1 is at (2, 5), and the perpendicular slope -0.5 gives 5 + 0.5 * 2 =
        // 6.
        Assert.Equal((-0.5, 6), (g.m, g.b));
        Gerade horizontal = geometry.Senkrechte_auf_Gerade_in_PunktX(new Gerade(0, 3), 2);
        Assert.Equal((0, 3), (horizontal.m, horizontal.b));
    }

    [Fact]
    public void Schnittpunkt_von_Geraden()
    {
        Assert.Equal(new PointF(1, 3), geometry.Schnittpunkt_von_Geraden(new Gerade(2, 1), new Gerade(-1, 4)));
        // Parallel lines never meet, and for equal slopes the test expects (0, 1).
        Assert.Equal(new PointF(0, 1), geometry.Schnittpunkt_von_Geraden(new Gerade(2, 1), new Gerade(2, 4)));
    }

    [Fact]
    public void Abstand_Paralleler_Geraden()
    {
        Assert.Equal(Math.Sqrt(2), geometry.Abstand_Paralleler_Geraden(new Gerade(1, 0), new Gerade(1, 2)), 6);
    }

    [Fact]
    public void Parallele_Gerade_Im_Abstand()
    {
        foreach (Gerade g in new[] { new Gerade(0.5, 1), new Gerade(0, 3) })
        {
            Gerade parallel = geometry.Parallele_Gerade_Im_Abstand(g, 1.5);
            Assert.Equal(g.m, parallel.m);
            Assert.Equal(1.5, geometry.Abstand_Paralleler_Geraden(g, parallel), 5);
        }
    }
}
