/*
 * Rotates a vector about one coordinate axis using the right-handed rotation formulas. It returns
 * a new vector through the ref argument and success through the bool result, and leaves the input
 * vector unchanged.
 */
namespace Common
{
  using System;
  using T3D = Tekla.Structures.Geometry3d;
  using TS = Tekla.Structures;
  using TSD = Tekla.Structures.Datatype;
  using TSE = Tekla.Structures.ModelInternal;
  using TSM = Tekla.Structures.Model;

  /// <summary>
  /// Class to do vector operations
  /// </summary>
  public class VectorOperations
  {
    public enum RotationCoordinateEnum
    {
      X, Y, Z
    }

    /// <summary>
    /// Rotates the given vector in the given coord system to the given angle
    /// </summary>
    public static bool RotateVector(RotationCoordinateEnum rotationCoordinate, double rotationAngleInRadians, T3D.Vector vectorToRotate, ref T3D.Vector rotatedVector)
    {
      bool result = true;
      try
      {
        double vectorXAfterRotation = 0;
        double vectorYAfterRotation = 0;
        double vectorZAfterRotation = 0;

        // Example: (0, 1, 0) rotated by π/2 about X gives (0, 0, 1).
        if (rotationCoordinate == RotationCoordinateEnum.X)
        {
          vectorXAfterRotation = vectorToRotate.X;
          vectorYAfterRotation = (vectorToRotate.Y * Math.Cos(rotationAngleInRadians)) - (vectorToRotate.Z * Math.Sin(rotationAngleInRadians));
          vectorZAfterRotation = (vectorToRotate.Y * Math.Sin(rotationAngleInRadians)) + (vectorToRotate.Z * Math.Cos(rotationAngleInRadians));
        }
        else if (rotationCoordinate == RotationCoordinateEnum.Y)
        {
          // Example: (1, 0, 0) rotated by π/2 about Y gives (0, 0, −1).
          vectorXAfterRotation = (vectorToRotate.Z * Math.Sin(rotationAngleInRadians)) + (vectorToRotate.X * Math.Cos(rotationAngleInRadians));
          vectorYAfterRotation = vectorToRotate.Y;
          vectorZAfterRotation = (vectorToRotate.Z * Math.Cos(rotationAngleInRadians)) - (vectorToRotate.X * Math.Sin(rotationAngleInRadians));
        }
        else if (rotationCoordinate == RotationCoordinateEnum.Z)
        {
          // Example: (1, 0, 0) rotated by π/2 about Z gives (0, 1, 0).
          vectorXAfterRotation = (vectorToRotate.X * Math.Cos(rotationAngleInRadians)) - (vectorToRotate.Y * Math.Sin(rotationAngleInRadians));
          vectorYAfterRotation = (vectorToRotate.X * Math.Sin(rotationAngleInRadians)) + (vectorToRotate.Y * Math.Cos(rotationAngleInRadians));
          vectorZAfterRotation = vectorToRotate.Z;
        }

        // If the enum value matches no branch, all three components stay 0 and the method still
        // returns true.
        rotatedVector = new T3D.Vector(vectorXAfterRotation, vectorYAfterRotation, vectorZAfterRotation);
      }
      catch
      {
        result = false;
      }
      return result;
    }
  }
}
