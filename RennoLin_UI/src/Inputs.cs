/*
 * Turns the plugin's stored inputs into two panel parts and three points in global coordinates.
 * The constructor reads two part identifiers and two picked points, then derives a third point 100
 * units off the first along the first panel's local Z axis. A second pass builds a coordinate
 * system from all three points and may mirror the third point through the first. Both helpers
 * switch the model's work plane and restore it afterwards.
 */
namespace AlleRex
{
    using System.Collections.Generic;

    using Common;
    using static Common.Variables;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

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
        /// <summary>
        /// Returns null when the selected object is not a Part, because the cast uses as.
        /// </summary>
        public Part FirstPanelPart
        {
            get
            {
                return this._firstWallModelObject as Part;
            }
        }

        public Part SecondPanelPart
        {
            get
            {
                return this._secondWallModelObject as Part;
            }
        }

        public Point FirstPickedPoint
        {
            get
            {
                return this._firstPickedPoint;
            }

            set
            {
                this._firstPickedPoint = value;
            }
        }

        public Point SecondPickedPoint
        {
            get
            {
                return this._secondPickedPoint;
            }

            set
            {
                this._secondPickedPoint = value;
            }
        }

        public Point ThirdPickedPoint
        {
            get
            {
                return this._thirdPickedPoint;
            }

            set
            {
                this._thirdPickedPoint = value;
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// The list must hold at least four entries, in the order PluginMain.DefineInput adds them:
        /// inner panel identifier, outer panel identifier, then two points.
        /// </summary>
        public Inputs(List<PluginBase.InputDefinition> inputs)
        {
            this._model = new Model();
            this._firstWallModelObject = this._model.SelectModelObject(inputs[0].GetInput() as Tekla.Structures.Identifier);
            this._secondWallModelObject = this._model.SelectModelObject(inputs[1].GetInput() as Tekla.Structures.Identifier);

            // The picked points are transformed with the current plane's to-global matrix, so they
            // keep their meaning when the helpers below change the work plane.
            var workPlane = this._model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            this._firstPickedPoint = new Point(workPlane.TransformationMatrixToGlobal.Transform(inputs[2].GetInput() as Point));
            this._secondPickedPoint = new Point(workPlane.TransformationMatrixToGlobal.Transform(inputs[3].GetInput() as Point));

            // Order matters, because the move step builds its coordinate system from the third
            // point computed here. Both calls pass the field itself by ref, so the parameter and
            // the field share storage.
            this.CalculateThirdPoint(ref this._thirdPickedPoint);
            this.MoveThirdPointIfNeeded(ref this._thirdPickedPoint);
        }

        /// <summary>
        /// Returns false if any step throws, and the third point is then left as it was.
        /// </summary>
        private bool MoveThirdPointIfNeeded(ref Point thirdPickedPoint)
        {
            bool success = true;

            var currentTransformationPlane = this._model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                CoordinateSystem coordinateSystem = new CoordinateSystem();
                // The stored points are global, so each is converted into the saved plane's local
                // coordinates before being passed in.
                CoordinateSystems.CreatePluginCoordinateSystem(
                    this._model,
                    new Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(this._firstPickedPoint)),
                    new Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(this._secondPickedPoint)),
                    new Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(this._thirdPickedPoint)),
                    ref coordinateSystem);

                TransformationPlane transformationPlane = new TransformationPlane(coordinateSystem);
                this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);

                Point cogOfSecondPart = new Point();
                CenterOfGravity.GetAssemblyCOG(this._model, this._secondWallModelObject as Part, ref cogOfSecondPart);

                Point thirdPickedPointTemp = new Point(transformationPlane.TransformationMatrixToLocal.Transform(this._thirdPickedPoint));
                // The condition holds when the centre of gravity is nearer to (0,0,100) than to
                // the origin, that is, on the positive Z side of the new plane.
                if (Distance.PointToPoint(cogOfSecondPart, new Point(0.0, 0.0, 0.0)) >
                    Distance.PointToPoint(cogOfSecondPart, new Point(0.0, 0.0, 100.0)))
                {
                    Vector vector = new Vector(new Point(transformationPlane.TransformationMatrixToLocal.Transform(this._thirdPickedPoint)) -
                            new Point(transformationPlane.TransformationMatrixToLocal.Transform(this._firstPickedPoint)));

                    // Subtracting twice the offset mirrors the third point through the first. With
                    // the first at (10,0,0) and the third at (10,0,100), the vector is (0,0,100)
                    // and the result is (10,0,-100).
                    thirdPickedPointTemp -= (2 * vector);
                    thirdPickedPoint = new Point(transformationPlane.TransformationMatrixToGlobal.Transform(thirdPickedPointTemp));
                }
            }
            catch
            {
                success = false;
            }

            // Restoring outside the try keeps the caller's work plane on both the success path and
            // the failure path.
            this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);

            return success;
        }

        private bool CalculateThirdPoint(ref Point thirdPickedPoint)
        {
            bool success = true;
            var workPlane = this._model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                CoordinateSystem coordinateSystem = this._firstWallModelObject.GetCoordinateSystem();
                TransformationPlane transformationPlane = new TransformationPlane(coordinateSystem);

                // The first panel's system is made current before the centre of gravity query, and
                // the sign of its Z below is then read in that system.
                this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);

                var FirstPointOnPlane = new Point(transformationPlane.TransformationMatrixToLocal.Transform(this._firstPickedPoint));

                var assemblyCOGOfSecondPart = new Point();
                CenterOfGravity.GetPartCOG(this._model, this._secondWallModelObject as Part, ref assemblyCOGOfSecondPart);
                thirdPickedPoint = new Point(FirstPointOnPlane);

                // For example, with the first point at local (500,200,0) and a centre of gravity Z
                // of 150, the third point becomes (500,200,100). A Z of zero or less gives
                // (500,200,-100).
                if (assemblyCOGOfSecondPart.Z > 0)
                {
                    thirdPickedPoint.Z += 100.0;
                }
                else
                {
                    thirdPickedPoint.Z -= 100.0;
                }

                // Because the parameter aliases this field, this overwrites the local-coordinate
                // value set above with its global form.
                this._thirdPickedPoint = new Point(transformationPlane.TransformationMatrixToGlobal.Transform(thirdPickedPoint));
            }
            catch
            {
                success = false;
            }

            this._model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workPlane);

            return success;
        }
        #endregion Constructors
    }
}
