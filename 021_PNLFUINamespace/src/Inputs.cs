namespace PNLF_UI_Namespace
{
    using System.Collections.Generic;

    using Common;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// Resolves the picked inner and outer wall and turns the picked points into global
    /// coordinates, then derives a third point across the wall thickness that sets the side of the
    /// plugin coordinate system.
    /// </summary>
    public class Inputs
    {
        #region Fields
        private Model _model;
        private Point _firstPickedPoint;
        private Point _secondPickedPoint;
        private Point _thirdPickedPoint;
        private ModelObject _firstWallModelObject;
        private ModelObject _secondWallModelObject;
        #endregion Fields

        #region Properties
        public Part FirstPanelPart
        {
            get { return this._firstWallModelObject as Part; }
        }

        public Part SecondPanelPart
        {
            get { return this._secondWallModelObject as Part; }
        }

        public Point FirstPickedPoint
        {
            get { return this._firstPickedPoint; }
        }

        public Point SecondPickedPoint
        {
            get { return this._secondPickedPoint; }
        }

        public Point ThirdPickedPoint
        {
            get { return this._thirdPickedPoint; }
        }
        #endregion Properties

        #region Constructors
        public Inputs(List<PluginBase.InputDefinition> inputs)
        {
            this._model = new Model();
            this._firstWallModelObject = this._model.SelectModelObject(inputs[0].GetInput() as Tekla.Structures.Identifier);
            this._secondWallModelObject = this._model.SelectModelObject(inputs[1].GetInput() as Tekla.Structures.Identifier);

            // Picked points arrive in the current work plane; they are stored global.
            var workPlane = this._model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            this._firstPickedPoint = new Point(workPlane.TransformationMatrixToGlobal.Transform(inputs[2].GetInput() as Point));
            this._secondPickedPoint = new Point(workPlane.TransformationMatrixToGlobal.Transform(inputs[3].GetInput() as Point));

            // MoveThirdPointIfNeeded builds its coordinate system from the point that
            // CalculateThirdPoint has just set.
            this.CalculateThirdPoint(ref this._thirdPickedPoint);
            this.MoveThirdPointIfNeeded(ref this._thirdPickedPoint);
        }
        #endregion Constructors

        #region Private methods
        /// <summary>
        /// The third point lies 100 mm from the first point along the inner wall's local Z axis,
        /// on the side of the outer wall's centre of gravity.
        /// </summary>
        private bool CalculateThirdPoint(ref Point thirdPickedPoint)
        {
            bool success = true;
            var workPlane = this._model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                TransformationPlane transformationPlane = new TransformationPlane(this._firstWallModelObject.GetCoordinateSystem());
                this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);

                Point cogOfSecondPart = new Point();
                CenterOfGravity.GetPartCOG(this._model, this._secondWallModelObject as Part, ref cogOfSecondPart);

                Point thirdPoint = new Point(transformationPlane.TransformationMatrixToLocal.Transform(this._firstPickedPoint));
                thirdPoint.Z += cogOfSecondPart.Z > 0 ? 100.0 : -100.0;

                thirdPickedPoint = new Point(transformationPlane.TransformationMatrixToGlobal.Transform(thirdPoint));
            }
            catch
            {
                success = false;
            }

            this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workPlane);

            return success;
        }

        /// <summary>
        /// In the plugin coordinate system the element must lie below the XY plane: when the
        /// outer wall's assembly centre of gravity lies nearer to local Z=100 than to the origin,
        /// the third point is mirrored through the first point.
        /// </summary>
        private bool MoveThirdPointIfNeeded(ref Point thirdPickedPoint)
        {
            bool success = true;
            var workPlane = this._model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                CoordinateSystem coordinateSystem = new CoordinateSystem();
                CoordinateSystems.CreatePluginCoordinateSystem(this._model, this._firstPickedPoint, this._secondPickedPoint, thirdPickedPoint, ref coordinateSystem);

                TransformationPlane transformationPlane = new TransformationPlane(coordinateSystem);
                this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);

                Point cogOfSecondAssembly = new Point();
                CenterOfGravity.GetAssemblyCOG(this._model, this._secondWallModelObject as Part, ref cogOfSecondAssembly);

                if (Distance.PointToPoint(cogOfSecondAssembly, new Point(0.0, 0.0, 0.0)) >
                    Distance.PointToPoint(cogOfSecondAssembly, new Point(0.0, 0.0, 100.0)))
                {
                    Point firstPoint = new Point(transformationPlane.TransformationMatrixToLocal.Transform(this._firstPickedPoint));
                    Point thirdPoint = new Point(transformationPlane.TransformationMatrixToLocal.Transform(thirdPickedPoint));
                    thirdPoint -= 2 * new Vector(thirdPoint - firstPoint);
                    thirdPickedPoint = new Point(transformationPlane.TransformationMatrixToGlobal.Transform(thirdPoint));
                }
            }
            catch
            {
                success = false;
            }

            this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workPlane);

            return success;
        }
        #endregion Private methods
    }
}
