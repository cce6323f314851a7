/*
 * Models straight lines in slope-intercept form and computes lines through two points, parallels,
 * perpendiculars, intersections and the distance between parallel lines, alongside a holder for a
 * quadrilateral's four corners. Geometry keeps no state; each method builds new Gerade values from
 * m and b. The distance and offset methods chain the perpendicular, intersection and parallel
 * helpers. Where a denominator would be zero, the slope or coordinate falls back to 0.
 */
using MelbelixenPhotoCapture;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using System;
using System.Drawing;

namespace PerspectiveImageCorrection
{
    public class ConvexQuad
    {
        public PointF TopLeft;
        public PointF TopRight;
        public PointF BottomRight;
        public PointF BottomLeft;

        /// <summary>
        /// The parameters take the bottom corners left then right, unlike the field order, so
        /// callers must pass bottom_left before bottom_right.
        /// </summary>
        public ConvexQuad(PointF top_left, PointF top_right, PointF bottom_left, PointF bottom_right)
        {
            this.TopLeft = top_left;
            this.TopRight = top_right;
            this.BottomRight = bottom_right;
            this.BottomLeft = bottom_left;
        }
    }

    /// <summary>
    /// A line y = m * x + b; a vertical line cannot be represented.
    /// </summary>
    public class Gerade
    {
        public double m;
        public double b;
        public Gerade(double _m, double _b)
        {
            m = _m;
            b = _b;
        }

        public double Get_Y(double x)
        {
            return m * x + b;
        }
        /// <summary>
        /// Inverts y = m * x + b; a horizontal line (m is 0) has no single x, so 0 is returned.
        /// </summary>
        public double Get_X(double y)
        {
            double x = 0;
            if (m != 0)
            {
                x = (y - b) / m;
            }
            else
            {
                x = 0;
            }
            return (x);
        }
    }

    class Geometry
    {
        public Geometry()
        { }

        public Gerade Gerade_aus_2_Punkten(PointF P1, PointF P2)
        {
            double m;
            // Points that share an X would give a vertical line; slope 0 is used instead, which
            // yields the horizontal line y = P1.Y.
            if ((P1.X - P2.X) != 0)
            {
                m = (P1.Y - P2.Y) / (P1.X - P2.X);
            }
            else
            {
                m = 0;
            }
            double b = P1.Y - (m * P1.X);
            return new Gerade(m, b);
        }
        public Gerade Parallele_Gerade_Durch_Punkt(Gerade G1, PointF P2)
        {
            float m = (float)G1.m;
            float b;
            float t = m * P2.X;
            b = P2.Y - t;
            return new Gerade(m, b);
        }

        public Gerade Senkrechte_auf_Gerade_in_PunktX(Gerade G1, double X)
        {
            double m;
            double b;
            double _y = G1.Get_Y(X);
            if (G1.m != 0)
            {
                m = -1 / G1.m;
            }
            else
            {
                m = 0;
            }
            b = _y - (m * X);
            return new Gerade(m, b);
        }
        /// <summary>
        /// Solves m1 * x + b1 = m2 * x + b2 for x; parallel lines give X = 0, and Y is then taken
        /// from G1.
        /// </summary>
        public PointF Schnittpunkt_von_Geraden(Gerade G1, Gerade G2)
        {
            PointF p = new PointF();
            if ((G1.m - G2.m) != 0)
            {
                p.X = (float)((G2.b - G1.b) / (G1.m - G2.m));
            }
            else
            {
                p.X = 0;
            }
            p.Y = (float)((G1.m * p.X) + G1.b);
            return p;
        }
        public double Abstand_Paralleler_Geraden(Gerade G1, Gerade G2)
        {
            // Measures along a perpendicular at x = 1: for y = x and y = x + 2, the perpendicular
            // y = -x + 2 meets them at (1,1) and (0,2), giving about 1.414.
            Gerade G3 = Senkrechte_auf_Gerade_in_PunktX(G1, 1);
            PointF S1 = Schnittpunkt_von_Geraden(G1, G3);
            PointF S2 = Schnittpunkt_von_Geraden(G2, G3);
            float diffX = S1.X - S2.X;
            float diffY = S1.Y - S2.Y;
            return Math.Sqrt((diffX * diffX) + (diffY * diffY));
        }

        public Gerade Parallele_Gerade_Im_Abstand(Gerade G, double dist)
        {
            // With tan(alpha) = -m, (sin alpha, cos alpha) is a unit normal to the direction (1,
            // m), so the point at x = 0 moves exactly dist away from the line. Because cos alpha
            // is positive, a positive dist shifts upward; for example, m = 0 and dist = 3 raise b
            // by 3.
            double alpha = Math.Atan(-G.m);
            double diffX = Math.Sin(alpha) * dist;
            double diffY = Math.Cos(alpha) * dist;

            PointF zero = new PointF();
            zero.X = 0;
            zero.Y = (float)G.Get_Y(0);
            PointF second = new PointF();
            second.X = zero.X + (float)diffX;
            second.Y = zero.Y + (float)diffY;
            return Parallele_Gerade_Durch_Punkt(G, second);
        }
    }
}
