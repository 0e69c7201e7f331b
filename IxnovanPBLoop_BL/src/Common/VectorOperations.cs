/*
 * Rotates a vector about the X, Y or Z axis with the right-handed rotation matrices, returning the
 * new vector through a ref parameter and success as a bool.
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

        /// <summary>
        /// The angle is in radians, and a positive value turns counterclockwise when viewed from
        /// the positive axis; for example, Z by π/2 maps (1,0,0) to about (0,1,0). An enum value
        /// outside X, Y and Z yields the zero vector. An exception leaves rotatedVector untouched
        /// and returns false.
        /// </summary>
        public static bool RotateVector(RotationCoordinateEnum rotationCoordinate, double rotationAngleInRadians, Vector vectorToRotate, ref Vector rotatedVector)
        {
            bool success = true;

            try
            {
                double x = 0.0;
                double y = 0.0;
                double z = 0.0;

                if (rotationCoordinate == RotationCoordinateEnum.X)
                {
                    x = vectorToRotate.X;
                    y = vectorToRotate.Y * Math.Cos(rotationAngleInRadians) - vectorToRotate.Z * Math.Sin(rotationAngleInRadians);
                    z = vectorToRotate.Y * Math.Sin(rotationAngleInRadians) + vectorToRotate.Z * Math.Cos(rotationAngleInRadians);
                }
                else if (rotationCoordinate == RotationCoordinateEnum.Y)
                {
                    // Y places the sine terms the other way round to stay right-handed: (0,0,1)
                    // turned by π/2 about Y gives (1,0,0).
                    x = vectorToRotate.Z * Math.Sin(rotationAngleInRadians) + vectorToRotate.X * Math.Cos(rotationAngleInRadians);
                    y = vectorToRotate.Y;
                    z = vectorToRotate.Z * Math.Cos(rotationAngleInRadians) - vectorToRotate.X * Math.Sin(rotationAngleInRadians);
                }
                else if(rotationCoordinate == RotationCoordinateEnum.Z)
                {
                    x = vectorToRotate.X * Math.Cos(rotationAngleInRadians) - vectorToRotate.Y * Math.Sin(rotationAngleInRadians);
                    y = vectorToRotate.X * Math.Sin(rotationAngleInRadians) + vectorToRotate.Y * Math.Cos(rotationAngleInRadians);
                    z = vectorToRotate.Z;
                }

                rotatedVector = new Vector(x, y, z);
            }
            catch
            {
                success = false;
            }

            return success;
        }
    }
}
