/*
 * Groups the inputs for one detail into three parts created together: dimensions, an attribute set
 * and the picked inputs. DetailDimensions holds plain settable numbers with no checks, and
 * DetailAttributes has no members. DetailInputs keeps two panel parts and three picked points. The
 * points are stored as given and converted to the current work plane's local coordinates each time
 * they are read.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

namespace PelveRel
{
    public class RennoLinGeometryData
    {
        public DetailDimensions Dimensions;
        public DetailAttributes Attributes;
        public DetailInputs Inputs;



        /// <summary>
        /// All three groups are created here, so none is null on a new instance.
        /// </summary>
        public RennoLinGeometryData()
        {
            Dimensions = new DetailDimensions();
            Attributes = new DetailAttributes();
            Inputs = new DetailInputs();
        }



        public class DetailDimensions
        {
            private double _roundBarSize;
            private double _topBendingRadius;
            private double _sideBendingRadius;
            private double _bottomBendingRadius;

            private double _rebarOffsetFromTop;
            private double _topOpeningAngleDegrees;

            private double _rebarWidth;
            private double _rebarHeight;

            public double RoundBarSize { get => _roundBarSize; set => _roundBarSize = value; }
            public double TopBendingRadius { get => _topBendingRadius; set => _topBendingRadius = value; }
            public double SideBendingRadius { get => _sideBendingRadius; set => _sideBendingRadius = value; }
            public double BottomBendingRadius { get => _bottomBendingRadius; set => _bottomBendingRadius = value; }
            public double RebarOffsetFromTop { get => _rebarOffsetFromTop; set => _rebarOffsetFromTop = value; }
            public double TopOpeningAngleDegrees { get => _topOpeningAngleDegrees; set => _topOpeningAngleDegrees = value; }
            public double RebarWidth { get => _rebarWidth; set => _rebarWidth = value; }
            public double RebarHeight { get => _rebarHeight; set => _rebarHeight = value; }
        }



        public class DetailAttributes
        {
        }



        public class DetailInputs
        {
            /// <summary>
            /// Each DetailInputs opens its own Model handle, which only the point getters use to
            /// reach the work plane handler.
            /// </summary>
            Model _currentModel = new Model();

            private Part _innerPanelPart;
            private Part _outerPanelPart;
            private Point _firstPickedPoint;
            private Point _secondPickedPoint;
            private Point _thirdPickedPoint;

            /// <summary>
            /// FirstPanelPart reads and writes _innerPanelPart, and SecondPanelPart reads and
            /// writes _outerPanelPart.
            /// </summary>
            public Part FirstPanelPart { get => _innerPanelPart; set => _innerPanelPart = value; }
            public Part SecondPanelPart { get => _outerPanelPart; set => _outerPanelPart = value; }
            public Point FirstPickedPoint
            {
                get
                {
                    // The transform uses the work plane that is current at read time, not when the
                    // point was set, so the same stored point reads differently after the plane
                    // changes. A new Point is returned on each read.
                    Point localPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_firstPickedPoint));
                    return localPoint;
                }
                // The setter stores the point unchanged, with no conversion.
                set => _firstPickedPoint = value;
            }
            public Point SecondPickedPoint
            {
                get
                {
                    Point localPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_secondPickedPoint));
                    return localPoint;
                }
                set => _secondPickedPoint = value;
            }
            public Point ThirdPickedPoint
            {
                get
                {
                    Point localPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_thirdPickedPoint));
                    return localPoint;
                }
                set => _thirdPickedPoint = value;
            }
        }
    }
}
