/*
 * Plain containers for the pieces of a loop's path: an arc with start, end and tangent
 * intersection points, radius, length and angle, and a straight segment with its two ends and a
 * length. Nothing is computed or checked here, so nothing ties ArcLength to ArcRadius ×
 * ArcAngleRadians, or SegmentLength to the distance between its points. Whatever code fills them
 * sets each value itself.
 */
using Tekla.Structures.Geometry3d;

namespace Common{
public class LoopGeometryInfo
{
	public enum ArcTypeEnum
	{
		/// <summary>
		/// The members have explicit values 0 to 2, so stored or compared numbers keep their
		/// meaning if the members are reordered.
		/// </summary>
		BENDING = 0,
		COMBINED_START = 1,
		COMBINED_END = 2
	}

	public class Arc
	{
		ArcTypeEnum _arcType;
		Point _start;
		Point _arcTangentIntersection;
		Point _end;
		double _arcRadius;
		double _arcLength;
		double _arcAngleRadians;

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

	public class Segment
	{
		Point _startPoint;
		Point _endPoint;
		double _segmentLength;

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
