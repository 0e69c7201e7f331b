/*
 * Rotates a vector about one of the three coordinate axes using the standard right-handed rotation
 * matrices, so a positive angle turns counterclockwise when seen from the positive end of the
 * chosen axis. The component along that axis is kept, and the other two are mixed by cosine and
 * sine of the angle. The result is written to a ref parameter and the method returns false if an
 * exception occurs.
 */
using System;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

namespace VellaVia
{
    public class ClassVectorOperations
    {
        public enum RotationCoordinateEnum { X, Y, Z }

        public static bool RotateVector(RotationCoordinateEnum rotationCoordinate, double rotationAngleInRadians, Vector vectorToRotate, ref Vector rotatedVector)
        {
            bool everythingOk = true;

            try
            {
                double x = 0;
                double y = 0;
                double z = 0;

                // Example: (0,1,0) rotated about X by pi/2 gives y = cos = 0 and z = sin = 1, so
                // (0,0,1).
                if (rotationCoordinate == RotationCoordinateEnum.X)
                {
                    x = vectorToRotate.X;
                    y = vectorToRotate.Y * Math.Cos(rotationAngleInRadians) - vectorToRotate.Z * Math.Sin(rotationAngleInRadians);
                    z = vectorToRotate.Y * Math.Sin(rotationAngleInRadians) + vectorToRotate.Z * Math.Cos(rotationAngleInRadians);
                }
                else if (rotationCoordinate == RotationCoordinateEnum.Y)
                {
                    // Example: (0,0,1) rotated about Y by pi/2 gives x = sin = 1 and z = cos = 0,
                    // so (1,0,0).
                    x = vectorToRotate.Z * Math.Sin(rotationAngleInRadians) + vectorToRotate.X * Math.Cos(rotationAngleInRadians);
                    y = vectorToRotate.Y;
                    z = vectorToRotate.Z * Math.Cos(rotationAngleInRadians) - vectorToRotate.X * Math.Sin(rotationAngleInRadians);
                }
                else if (rotationCoordinate == RotationCoordinateEnum.Z)
                {
                    // Example: (1,0,0) rotated about Z by pi/2 gives approximately (0,1,0).
                    x = vectorToRotate.X * Math.Cos(rotationAngleInRadians) - vectorToRotate.Y * Math.Sin(rotationAngleInRadians);
                    y = vectorToRotate.X * Math.Sin(rotationAngleInRadians) + vectorToRotate.Y * Math.Cos(rotationAngleInRadians);
                    z = vectorToRotate.Z;
                }

                // A value cast into the enum other than X, Y or Z matches no branch, so x, y and z
                // stay 0 and the result is the zero vector.
                rotatedVector = new Vector(x, y, z);
            }
            catch
            {
                everythingOk = false;
            }

            return everythingOk;
        }
    }
}
