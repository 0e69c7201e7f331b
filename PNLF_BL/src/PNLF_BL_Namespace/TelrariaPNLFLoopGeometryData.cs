/*
 * Holds the loop plugin's data in three nested groups. One holds loop dimensions and choices as
 * plain get/set properties, one is an empty attributes holder, and one holds the inputs: two panel
 * parts and three picked points. Point setters store the value as given. Point getters treat the
 * stored point as global and convert it into the work plane that is current when it is read. The
 * same stored point can therefore read differently if the work plane changes between reads.
 */
namespace PNLF_BL_Namespace
{
  using T3D = Tekla.Structures.Geometry3d;
  using TC = Tekla.Structures.Catalogs;
  using TS = Tekla.Structures;
  using TSD = Tekla.Structures.Datatype;
  using TSE = Tekla.Structures.ModelInternal;
  using TSM = Tekla.Structures.Model;

  public class TelrariaPNLFLoopGeometryData
  { 
    public DetailDimensions Dimensions;
    public DetailAttributes Attributes;
    public DetailInputs Inputs;

    /// <summary>
    /// Instantiates dimensions class.
    /// </summary>
    public TelrariaPNLFLoopGeometryData()
    {
      // Creates all three groups so callers can set members without null checks.
      Dimensions = new DetailDimensions();
      Attributes = new DetailAttributes();
      Inputs = new DetailInputs();
    }

    public class DetailDimensions
    {
      private double _insulationThickness;
      public double InsulationThickness
      {
        get { return _insulationThickness; }
        set { _insulationThickness = value; }
      }

      private Common.Variables.LoopTypeEnum _loopType;
      public Common.Variables.LoopTypeEnum LoopType
      {
        get { return _loopType; }
        set { _loopType = value; }
      }

      private Common.Variables.YesNoEnum _createBending;
      public Common.Variables.YesNoEnum CreateBending
      {
        get { return _createBending; }
        set { _createBending = value; }
      }

      private double _rebarOffsetFromTop;
      public double RebarOffsetFromTop
      {
        get { return _rebarOffsetFromTop; }
        set { _rebarOffsetFromTop = value; }
      }

      private double _loopWidthUntilOuterEdges;
      public double LoopWidthUntilOuterEdges
      {
        get { return _loopWidthUntilOuterEdges; }
        set { _loopWidthUntilOuterEdges = value; }
      }

      private double _dimensionBeforeBending;
      public double DimensionBeforeBending
      {
        get { return _dimensionBeforeBending; }
        set { _dimensionBeforeBending = value; }
      }
    }


    public class DetailAttributes
    {
      public DetailAttributes()
      {
      }
    }

    public class DetailInputs
    {
      /// <summary>
      /// Each DetailInputs gets its own Model instance, used only to reach the current work plane
      /// in the point getters.
      /// </summary>
      TSM.Model _currentModel = new TSM.Model();
        
      private TSM.Part _innerPanelPart;
      /// <summary>
      /// The public name says first, while the backing field says inner; the pick prompts ask for
      /// the inner wall first.
      /// </summary>
      public TSM.Part FirstPanelPart
      {
        get { return _innerPanelPart; }
        set { _innerPanelPart = value; }
      }

      private TSM.Part _outerPanelPart;
      /// <summary>
      /// Backed by the outer-wall field, matching the second pick prompt.
      /// </summary>
      public TSM.Part SecondPanelPart
      {
        get { return _outerPanelPart; }
        set { _outerPanelPart = value; }
      }

      private T3D.Point _firstPickedPoint;
      public T3D.Point FirstPickedPoint
      {
        get
        {
          // Example: with a work plane whose origin is at global (1000, 0, 0) and whose axes are
          // the global ones, a stored (1500, 200, 0) reads as (500, 200, 0). Each read returns a
          // new Point.
          T3D.Point localPoint = new T3D.Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_firstPickedPoint)); 
          return localPoint;
        }
        set { _firstPickedPoint = value; }
      }

      private T3D.Point _secondPickedPoint;
      public T3D.Point SecondPickedPoint
      {
        get
        {
          // Converted the same way as FirstPickedPoint, using whichever plane is current at the
          // time of the read.
          T3D.Point localPoint = new T3D.Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_secondPickedPoint));
          return localPoint;
        }
        set { _secondPickedPoint = value; }
      }

      private T3D.Point _thirdPickedPoint;
      public T3D.Point ThirdPickedPoint
      {
        get
        {
          T3D.Point localPoint = new T3D.Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_thirdPickedPoint));
          return localPoint;
        }
        set { _thirdPickedPoint = value; }
      }
    }
  }
}
