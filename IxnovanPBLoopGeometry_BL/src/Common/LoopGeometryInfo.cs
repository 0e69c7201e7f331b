/*
 * Holds the geometry of a loop as plain data: Arc stores an arc's kind, its start, end and tangent
 * intersection points, and its radius, length and angle in radians, and Segment stores a straight
 * piece's endpoints and length. The setters store values exactly as given, with no checks or
 * derived values. As a result, the caller must keep the numbers consistent; for a circular arc,
 * length equals radius times angle, for example 100 × 1.5708 ≈ 157. Points are null and numbers
 * are 0 until assigned.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Common
{
    public class LoopGeometryInfo
    {
        /// <summary>
        /// The three arc kinds are only tags stored in Arc.ArcType; nothing here changes behavior
        /// by kind.
        /// </summary>
        public enum ArcTypeEnum
        {
            BENDING,
            COMBINED_START,
            COMBINED_END
        }

        public LoopGeometryInfo() { }

        public class Arc
        {
            private ArcTypeEnum _arcType;

            private Point _start;
            private Point _arcTangentIntersection;
            private Point _end;
            private double _arcRadius;
            private double _arcLength;
            private double _arcAngleRadians;

            public ArcTypeEnum ArcType
            {
                get { return _arcType; }
                set { _arcType = value; }
            }

            public Point StartPoint
            {
                get { return _start; }
                set { _start = value; }
            }

            public Point ArcTangentIntersectionPoint
            {
                get { return _arcTangentIntersection; }
                set { _arcTangentIntersection = value; }
            }

            public Point EndPoint
            {
                get { return _end; }
                set { _end = value; }
            }

            public double ArcAngleRadians
            {
                get { return _arcAngleRadians; }
                set { _arcAngleRadians = value; }
            }

            public double ArcRadius
            {
                get { return _arcRadius; }
                set { _arcRadius = value; }
            }

            public double ArcLength
            {
                get { return _arcLength; }
                set { _arcLength = value; }
            }
        }

        /// <summary>
        /// SegmentLength is not computed from the endpoints; whoever fills the segment sets it.
        /// </summary>
        public class Segment
        {
            private Point _startPoint;
            private Point _endPoint;
            private double _segmentLength;

            public Point StartPoint
            {
                get { return _startPoint; }
                set { _startPoint = value; }
            }

            public Point EndPoint
            {
                get { return _endPoint; }
                set { _endPoint = value; }
            }

            public double SegmentLength
            {
                get { return _segmentLength; }
                set { _segmentLength = value; }
            }
        }
    }
}
