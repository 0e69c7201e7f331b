/*
 * Holds plain geometry records for a loop: a nested Segment with two points and a length, and a
 * nested Arc with a type and three points. No code here computes or checks any value; each
 * property only stores what callers assign.
 */
using Tekla.Structures.Geometry3d;

namespace Common
{
	public class LoopGeometryInfo
	{
		public LoopGeometryInfo() { }
		public class Segment
		{
			private Point _startPoint;

			public Point StartPoint
			{
				get { return _startPoint; }
				set { _startPoint = value; }
			}
			private Point _endPoint;

			public Point EndPoint
			{
				get { return _endPoint; }
				set { _endPoint = value; }
			}
			private double _segmentLength;

			/// <summary>
			/// Stored as assigned, not derived from StartPoint and EndPoint, so callers must keep
			/// the two consistent.
			/// </summary>
			public double SegmentLength
			{
				get { return _segmentLength; }
				set { _segmentLength = value; }
			}

			public Segment() { }
		}

		public class Arc
		{
			/// <summary>
			/// Defaults to BENDING, the first enum member, until set.
			/// </summary>
			private ArcTypeEnum _arcType;

			public ArcTypeEnum ArcType
			{
				get { return _arcType; }
				set { _arcType = value; }
			}
			private Point _start;

			public Point StartPoint
			{
				get { return _start; }
				set { _start = value; }
			}
			private Point _arcTangentIntersection;

			public Point ArcTangentIntersectionPoint
			{
				get { return _arcTangentIntersection; }
				set { _arcTangentIntersection = value; }
			}
			private Point _end;

			public Point EndPoint
			{
				get { return _end; }
				set { _end = value; }
			}

			public Arc() { }
		}

		public enum ArcTypeEnum
		{
			BENDING,
			COMBINED_START,
			COMBINED_END
		}
	}
}
