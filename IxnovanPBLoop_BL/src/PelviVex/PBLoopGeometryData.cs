/*
 * Carries the data of one loop placement in two nested holders that the constructor creates, so
 * neither starts null. Dimensions holds plain numeric settings, and Inputs holds the inner panel
 * part and three picked points. The point getters convert the stored points with the model's
 * current work plane on every read, so the value returned depends on which plane is active at that
 * moment.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace PelviVex
{
    public class PBLoopGeometryData
    {
        public PBLoopGeometryData()
        {
            Dimensions = new DetailDimensions();
            Inputs = new DetailInputs();
        }

        /// <summary>
        /// Plain storage without checks; every value starts at 0.0 until set.
        /// </summary>
        public class DetailDimensions
        {

            private double anchorTopLenght;
            public double AnchorTopLenght
            {
                get { return anchorTopLenght; }
                set { anchorTopLenght = value; }
            }

            private double anchorTopPenetration;
            public double AnchorTopPenetration
            {
                get { return anchorTopPenetration; }
                set { anchorTopPenetration = value; }
            }

            private double curveHeight;
            public double CurveHeight
            {
                get { return curveHeight; }
                set { curveHeight = value; }
            }

            private double rebarTopEccentricity;
            public double RebarTopEccentricity
            {
                get { return rebarTopEccentricity; }
                set { rebarTopEccentricity = value; }
            }

            private double rebarHeight;
            public double RebarHeight
            {
                get { return rebarHeight; }
                set { rebarHeight = value; }
            }

            private double rebarSize;
            public double RebarSize
            {
                get { return rebarSize; }
                set { rebarSize = value; }
            }
        }

        private DetailDimensions dimensions;
        public DetailDimensions Dimensions
        {
            get { return dimensions; }
            set { dimensions = value; }
        }

        public class DetailInputs
        {
            /// <summary>
            /// Each DetailInputs makes its own Model, used only to ask for the current work plane
            /// in the point getters.
            /// </summary>
            Model _currentModel = new Model();

            private Part panelPart;
            public Part InnerPanelPart
            {
                get { return panelPart; }
                set { panelPart = value; }
            }

            private Point firstPickedInputPoint;
            /// <summary>
            /// The setter stores the point as given, and the getter returns it in the current
            /// plane's local coordinates. Reading it before and after a work plane change gives
            /// different coordinates for the same point.
            /// </summary>
            public Point FirstPickedPoint
            {
                get 
                {
                    Point pickedPoint = 
                        new Point
                            (_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(this.firstPickedInputPoint));
                    return pickedPoint; 
                }
                set { firstPickedInputPoint = value; }
            }

            private Point secondPickedInputPoint;
            /// <summary>
            /// Converted on each read like FirstPickedPoint.
            /// </summary>
            public Point SecondPickedPoint
            {
                get
                {
                    Point pickedPoint =
                        new Point
                            (_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(this.secondPickedInputPoint));
                    return pickedPoint;
                }
                set { secondPickedInputPoint = value; }
            }

            private Point thirdPickedInputPoint;
            /// <summary>
            /// Converted the same way as the other two points, so the three share one frame only
            /// when read under the same work plane.
            /// </summary>
            public Point ThirdPickedPoint
            {
                get 
                {
                    Point pickedPoint =
                        new Point
                            (_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(this.thirdPickedInputPoint));
                    return pickedPoint; 
                }
                set { thirdPickedInputPoint = value; }
            }
        }

        /// <summary>
        /// The setter accepts a replacement holder, so code reading Inputs cannot count on the
        /// constructor's instance still being there.
        /// </summary>
        private DetailInputs inputs;
        public DetailInputs Inputs
        {
            get { return inputs; }
            set { inputs = value; }
        }
    }
}
