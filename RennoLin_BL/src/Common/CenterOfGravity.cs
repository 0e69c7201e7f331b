/*
 * Reads the centre of gravity of a part, or of the assembly it belongs to, from the COG_X, COG_Y
 * and COG_Z report properties. It then converts that point into the local coordinates of the work
 * plane that is current at call time. Both methods return a bool for success and pass the point
 * back through a ref argument. That argument is written only in the last step, so on failure the
 * caller's point keeps its previous value.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Common
{
	public static class CenterOfGravity
	{
		public static bool GetPartCOG(Model model, Part tsPart, ref Point partCenterOfGravity)
		{
			bool operationSuccessful = true;
			// The plane is fetched before the try block, so a failure here throws to the caller
			// instead of returning false.
			TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			try
			{
				double cogX = 0;
				tsPart.GetReportProperty(Constants.ReportProperties.CenterOfGravityX, ref cogX);

				double cogY = 0;
				tsPart.GetReportProperty(Constants.ReportProperties.CenterOfGravityY, ref cogY);

				double cogZ = 0;
				tsPart.GetReportProperty(Constants.ReportProperties.CenterOfGravityZ, ref cogZ);

				partCenterOfGravity = new Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(new Point(cogX, cogY, cogZ)));
			}
			catch
			{
				operationSuccessful = false;
			}
			return operationSuccessful;
		}


		public static bool GetAssemblyCOG(Model model, Part tsPart, ref Point assemblyCenterOfGravity)
		{
			bool operationSuccessful = true;
			TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			try
			{
				double cogX = 0;
				// GetAssembly is called anew for each of the three coordinate reads.
				tsPart.GetAssembly().GetReportProperty(Constants.ReportProperties.CenterOfGravityX, ref cogX);

				double cogY = 0;
				tsPart.GetAssembly().GetReportProperty(Constants.ReportProperties.CenterOfGravityY, ref cogY);

				double cogZ = 0;
				tsPart.GetAssembly().GetReportProperty(Constants.ReportProperties.CenterOfGravityZ, ref cogZ);

				assemblyCenterOfGravity = new Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(new Point(cogX, cogY, cogZ)));
			}
			catch
			{
				operationSuccessful = false;
			}
			return operationSuccessful;
		}
	}
}
