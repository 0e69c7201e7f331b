/*
 * Rotates a vector about one of the coordinate axes X, Y or Z by an angle in radians, using the
 * right-handed rotation formulas. The result comes back through a ref argument, and a bool reports
 * success.
 */
using System;
using Tekla.Structures.Geometry3d;

namespace Common
{
	public class VectorOperations
	{
		public enum RotationCoordinateEnum
		{
			X,
			Y,
			Z
		}
		public static bool RotateVector(RotationCoordinateEnum rotationCoordinate, double rotationAngleInRadians, Vector vectorToRotate, ref Vector rotatedVector)
		{
			bool operationSucceeded = true;
			try
			{
				double newXCoordinate = 0;
				double newYCoordinate = 0;
				double newZCoordinate = 0;
				// X stays fixed while Y and Z turn, so a positive angle takes +Y toward +Z, e.g.
				// (0,1,0) turned by π/2 gives (0,0,1).
				if (rotationCoordinate == RotationCoordinateEnum.X)
				{
					newXCoordinate = vectorToRotate.X;
					newYCoordinate = vectorToRotate.Y * Math.Cos(rotationAngleInRadians) - vectorToRotate.Z * Math.Sin(rotationAngleInRadians);
					newZCoordinate = vectorToRotate.Y * Math.Sin(rotationAngleInRadians) + vectorToRotate.Z * Math.Cos(rotationAngleInRadians);
				}
				else if (rotationCoordinate == RotationCoordinateEnum.Y)
				{
					// The sign pattern differs from the X and Z cases so that a positive angle
					// takes +Z toward +X, e.g. (1,0,0) turned by π/2 gives (0,0,-1).
					newXCoordinate = vectorToRotate.Z * Math.Sin(rotationAngleInRadians) + vectorToRotate.X * Math.Cos(rotationAngleInRadians);
					newYCoordinate = vectorToRotate.Y;
					newZCoordinate = vectorToRotate.Z * Math.Cos(rotationAngleInRadians) - vectorToRotate.X * Math.Sin(rotationAngleInRadians);
				}
				else if (rotationCoordinate == RotationCoordinateEnum.Z)
				{
					newXCoordinate = vectorToRotate.X * Math.Cos(rotationAngleInRadians) - vectorToRotate.Y * Math.Sin(rotationAngleInRadians);
					newYCoordinate = vectorToRotate.X * Math.Sin(rotationAngleInRadians) + vectorToRotate.Y * Math.Cos(rotationAngleInRadians);
					newZCoordinate = vectorToRotate.Z;
				}
				// An enum value outside X, Y and Z skips every branch and yields the zero vector.
				rotatedVector = new Vector(newXCoordinate, newYCoordinate, newZCoordinate);
			}
			catch
			{
				operationSucceeded = false;
			}
			return operationSucceeded;
		}
	}
}
