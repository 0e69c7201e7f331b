namespace Common
{
  using T3D = Tekla.Structures.Geometry3d;
  using TS = Tekla.Structures;
  using TSD = Tekla.Structures.Datatype;
  using TSE = Tekla.Structures.ModelInternal;
  using TSM = Tekla.Structures.Model;

  /// <summary>
  /// Class to read center of gravity of a Tekla part.
  /// </summary>
  public static class CenterOfGravity
  {
    /// <summary>
    /// Gets the center of gravity of the given part.
    /// </summary>
    public static bool GetPartCOG(TSM.Model model, TSM.Part tsPart, ref T3D.Point partCenterOfGravity)
    {
      // On failure the ref point keeps its incoming value, so callers must check the returned flag
      // before using it.
      bool result = true;

      // Get the current transformation plane, so we use the part COG in local coordinates
      TSM.TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

      try
      {
        // Get the Center of Gravity
        double cogX = 0.0;
        // COG_X, COG_Y and COG_Z are the same names as Constants.ReportProperties. The values are
        // read in global coordinates and mapped into the current work plane below.
        tsPart.GetReportProperty("COG_X", ref cogX);
        double cogY = 0.0;
        tsPart.GetReportProperty("COG_Y", ref cogY);
        double cogZ = 0.0;
        tsPart.GetReportProperty("COG_Z", ref cogZ);

        // Set the center of gravity in the work plane
        partCenterOfGravity = new T3D.Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(new T3D.Point(cogX, cogY, cogZ)));
      }
      catch
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Gets the center of gravity of the assembly of the given part.
    /// </summary>
    public static bool GetAssemblyCOG(TSM.Model model, TSM.Part tsPart, ref T3D.Point assemblyCenterOfGravity)
    {
      bool result = true;

      // Get the current transformation plane, so we use the assembly COG in local coordinates
      TSM.TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

      // Each coordinate calls GetAssembly again. A part with no assembly ends up in the catch and
      // returns false.
      try
      {
        // Get the Center of Gravity
        double cogX = 0.0;
        // This is the same conversion as GetPartCOG, but the report values come from the assembly,
        // not the single part.
        tsPart.GetAssembly().GetReportProperty("COG_X", ref cogX);
        double cogY = 0.0;
        tsPart.GetAssembly().GetReportProperty("COG_Y", ref cogY);
        double cogZ = 0.0;
        tsPart.GetAssembly().GetReportProperty("COG_Z", ref cogZ);

        // Set the center of gravity in the work plane
        assemblyCenterOfGravity = new T3D.Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(new T3D.Point(cogX, cogY, cogZ)));
      }
      catch
      {
        result = false;
      }
      return result;
    }
  }
}
