// Stand-in for the Tekla Structures Open API, namespace Tekla.Structures.Geometry3d: points,
// vectors, lines, planes, coordinate systems and matrices that really compute. Only the members
// that the suite calls are here.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point() { }

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point(Point point) : this(point.X, point.Y, point.Z) { }

        public static Point operator +(Point p1, Point p2)
        {
            return new Point(p1.X + p2.X, p1.Y + p2.Y, p1.Z + p2.Z);
        }

        public static Point operator -(Point p1, Point p2)
        {
            return new Point(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z);
        }

        internal static double Dot(Point a, Point b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        internal Point Scaled(double factor)
        {
            return new Point(X * factor, Y * factor, Z * factor);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", X, Y, Z);
        }
    }

    public class Vector : Point
    {
        public Vector() { }

        public Vector(double x, double y, double z) : base(x, y, z) { }

        public Vector(Point point) : base(point) { }

        internal double Length()
        {
            return Math.Sqrt(Dot(this, this));
        }

        /// <summary>
        /// Scales the vector to the given length and returns the length it had before; a zero
        /// vector stays zero.
        /// </summary>
        public double Normalize(double newLength)
        {
            double length = Length();
            if (length > 0)
            {
                X *= newLength / length;
                Y *= newLength / length;
                Z *= newLength / length;
            }
            return length;
        }

        public Vector Cross(Vector v)
        {
            return new Vector(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        internal Vector Unit()
        {
            Vector unit = new Vector(this);
            unit.Normalize(1.0);
            return unit;
        }

        public static Vector operator *(Vector v, double factor)
        {
            return new Vector(v.X * factor, v.Y * factor, v.Z * factor);
        }

        public static Vector operator *(double factor, Vector v)
        {
            return v * factor;
        }
    }

    public class Line
    {
        internal Point Origin = new Point();
        internal Vector Direction = new Vector(1, 0, 0);

        public Line() { }

        public Line(Point p1, Point p2)
        {
            Origin = new Point(p1);
            Direction = new Vector(p2 - p1);
        }
    }

    public class LineSegment
    {
        public Point Point1;
        public Point Point2;

        public LineSegment()
        {
            Point1 = new Point();
            Point2 = new Point();
        }

        public LineSegment(Point point1, Point point2)
        {
            Point1 = new Point(point1);
            Point2 = new Point(point2);
        }

        public double Length()
        {
            return Distance.PointToPoint(Point1, Point2);
        }
    }

    public class GeometricPlane
    {
        public Point Origin = new Point();
        public Vector Normal = new Vector(0, 0, 1);

        public GeometricPlane() { }

        public GeometricPlane(Point origin, Vector axisX, Vector axisY)
        {
            Origin = new Point(origin);
            Normal = axisX.Cross(axisY);
        }
    }

    public class CoordinateSystem
    {
        public Point Origin;
        public Vector AxisX;
        public Vector AxisY;

        public CoordinateSystem() : this(new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0)) { }

        public CoordinateSystem(Point origin, Vector axisX, Vector axisY)
        {
            Origin = new Point(origin);
            AxisX = new Vector(axisX);
            AxisY = new Vector(axisY);
        }
    }

    /// <summary>
    /// An affine transformation: a 3x3 linear part (rows) and a translation.
    /// </summary>
    public class Matrix
    {
        internal readonly double[,] Linear = new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
        internal readonly double[] Translation = new double[3];

        public Point Transform(Point p)
        {
            double[] v = { p.X, p.Y, p.Z };
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = Linear[i, 0] * v[0] + Linear[i, 1] * v[1] + Linear[i, 2] * v[2] + Translation[i];
            return new Point(r[0], r[1], r[2]);
        }

        /// <summary>
        /// Local to global for the orthonormal system with these axes and origin.
        /// </summary>
        internal static Matrix FromAxes(Point origin, Vector x, Vector y, Vector z)
        {
            Matrix m = new Matrix();
            Vector[] axes = { x, y, z };
            for (int j = 0; j < 3; j++)
            {
                m.Linear[0, j] = axes[j].X;
                m.Linear[1, j] = axes[j].Y;
                m.Linear[2, j] = axes[j].Z;
            }
            m.Translation[0] = origin.X;
            m.Translation[1] = origin.Y;
            m.Translation[2] = origin.Z;
            return m;
        }

        /// <summary>
        /// The inverse of a rigid transformation (orthonormal linear part).
        /// </summary>
        internal Matrix RigidInverse()
        {
            Matrix m = new Matrix();
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    m.Linear[i, j] = Linear[j, i];
            for (int i = 0; i < 3; i++)
                m.Translation[i] = -(m.Linear[i, 0] * Translation[0] + m.Linear[i, 1] * Translation[1] + m.Linear[i, 2] * Translation[2]);
            return m;
        }

        /// <summary>
        /// This transformation after the other one.
        /// </summary>
        internal Matrix After(Matrix other)
        {
            Matrix m = new Matrix();
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    m.Linear[i, j] = Linear[i, 0] * other.Linear[0, j] + Linear[i, 1] * other.Linear[1, j] + Linear[i, 2] * other.Linear[2, j];
                m.Translation[i] = Linear[i, 0] * other.Translation[0] + Linear[i, 1] * other.Translation[1] + Linear[i, 2] * other.Translation[2] + Translation[i];
            }
            return m;
        }
    }

    public static class MatrixFactory
    {
        /// <summary>
        /// Rotation by the angle (radians, right hand) about the axis through the origin.
        /// </summary>
        public static Matrix Rotate(double angle, Vector axis)
        {
            Vector u = axis.Unit();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            Matrix m = new Matrix();
            m.Linear[0, 0] = t * u.X * u.X + c; m.Linear[0, 1] = t * u.X * u.Y - s * u.Z; m.Linear[0, 2] = t * u.X * u.Z + s * u.Y;
            m.Linear[1, 0] = t * u.X * u.Y + s * u.Z; m.Linear[1, 1] = t * u.Y * u.Y + c; m.Linear[1, 2] = t * u.Y * u.Z - s * u.X;
            m.Linear[2, 0] = t * u.X * u.Z - s * u.Y; m.Linear[2, 1] = t * u.Y * u.Z + s * u.X; m.Linear[2, 2] = t * u.Z * u.Z + c;
            return m;
        }
    }

    public static class Distance
    {
        public static double PointToPoint(Point p1, Point p2)
        {
            return new Vector(p2 - p1).Length();
        }
    }

    public static class Intersection
    {
        private const double Epsilon = 1e-9;

        /// <summary>
        /// Null when the line is parallel to the plane.
        /// </summary>
        public static Point LineToPlane(Line line, GeometricPlane plane)
        {
            double denominator = Point.Dot(plane.Normal, line.Direction);
            if (Math.Abs(denominator) < Epsilon)
                return null;
            double t = Point.Dot(plane.Normal, plane.Origin - line.Origin) / denominator;
            return line.Origin + line.Direction.Scaled(t);
        }

        /// <summary>
        /// The shortest segment between two lines; null when they are parallel.
        /// </summary>
        public static LineSegment LineToLine(Line line1, Line line2)
        {
            Vector d1 = line1.Direction, d2 = line2.Direction;
            Point w = line1.Origin - line2.Origin;
            double a = Point.Dot(d1, d1), b = Point.Dot(d1, d2), c = Point.Dot(d2, d2);
            double d = Point.Dot(d1, w), e = Point.Dot(d2, w);
            double denominator = a * c - b * b;
            if (Math.Abs(denominator) < Epsilon * a * c)
                return null;
            double s = (b * e - c * d) / denominator;
            double t = (a * e - b * d) / denominator;
            return new LineSegment(line1.Origin + d1.Scaled(s), line2.Origin + d2.Scaled(t));
        }
    }
}

namespace Tekla.Structures.Geometry3d.UI
{
    /// <summary>Placeholder: the suite only imports this namespace.</summary>
    public static class Geometry3dUINamespacePlaceholder { }
}
