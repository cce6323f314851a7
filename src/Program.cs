/*
 * Chains the Geometry helpers on a sample quadrilateral's top edge: a parallel through the
 * bottom-left corner, the distance between the two, a midline at half that distance, and a
 * perpendicular at the top-left x that meets the bottom line. It then prints each line as slope
 * and intercept.
 */
using PerspectiveImageCorrection;
using System;
using System.Drawing;

namespace MelbelixenPhotoCapture
{
    class Program
    {
        static void Main()
        {
            ConvexQuad quad = new ConvexQuad(new PointF(0, 0), new PointF(4, 2), new PointF(0, 6), new PointF(4, 8));
            Geometry geometry = new Geometry();
            Gerade top = geometry.Gerade_aus_2_Punkten(quad.TopLeft, quad.TopRight);
            // Only the top edge's slope is carried over, so the bottom-right corner plays no part.
            Gerade bottom = geometry.Parallele_Gerade_Durch_Punkt(top, quad.BottomLeft);
            double dist = geometry.Abstand_Paralleler_Geraden(top, bottom);
            Gerade middle = geometry.Parallele_Gerade_Im_Abstand(top, dist / 2);
            Gerade senkrechte = geometry.Senkrechte_auf_Gerade_in_PunktX(top, quad.TopLeft.X);
            PointF crossing = geometry.Schnittpunkt_von_Geraden(senkrechte, bottom);
            Console.WriteLine("top: y = " + top.m + "x + " + top.b);
            Console.WriteLine("bottom: y = " + bottom.m + "x + " + bottom.b);
            Console.WriteLine("distance: " + dist);
            Console.WriteLine("middle: y = " + middle.m + "x + " + middle.b);
            Console.WriteLine("perpendicular: y = " + senkrechte.m + "x + " + senkrechte.b);
            Console.WriteLine("crossing: " + crossing);
            // Reads the top line back at a chosen x and at a chosen y.
            Console.WriteLine("top at x = 4: y = " + top.Get_Y(4));
            Console.WriteLine("top at y = 2: x = " + top.Get_X(2));
        }
    }
}
