/*
 * Groups the inputs for building a loop into three parts: numeric dimensions, the three picked
 * points, and user options. Each part is created when the container is constructed. Dimensions and
 * options simply hold what was last assigned. The picked points, in contrast, are stored as given
 * and converted into the current work plane's local coordinates each time they are read. A read
 * therefore depends on the work plane active at that moment, not the one active when the point was
 * set.
 */
using System;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace VellaVia
{
    public class IxnovanPBLoopGeometryData
    {
        public ClassDimensions Dimensions = new ClassDimensions();
        public ClassInputs Inputs = new ClassInputs();
        public UserOptions Options = new UserOptions();

        public IxnovanPBLoopGeometryData() { }

        /// <summary>
        /// All dimensions start at 0 and are stored without validation, so unset values read as 0.
        /// </summary>
        public class ClassDimensions
        {
            private double _rebarSize = 0;
            private double _endBendingRadius = 0;
            private double _firstCurveAngle = 0;
            private double _secondCurveAngle = 0;
            private double _firstCurveBendingFactor = 0;
            private double _secondCurveBendingFactor = 0;
            private double _anchorTopLength = 0;
            private double _anchorTopPenetration = 0;
            private double _distanceBetweenCurves = 0;
            private double _totalRebarHeight = 0;

            public double RebarSize
            {
                get { return _rebarSize; }
                set { _rebarSize = value; }
            }

            public double EndBendingRadius
            {
                get { return _endBendingRadius; }
                set { _endBendingRadius = value; }
            }

            public double FirstCurveAngleRadians
            {
                get { return _firstCurveAngle; }
                set { _firstCurveAngle = value; }
            }

            public double SecondCurveAngleRadians
            {
                get { return _secondCurveAngle; }
                set { _secondCurveAngle = value; }
            }

            public double FirstCurveBendingFactor
            {
                get { return _firstCurveBendingFactor; }
                set { _firstCurveBendingFactor = value; }
            }

            public double SecondCurveBendingFactor
            {
                get { return _secondCurveBendingFactor; }
                set { _secondCurveBendingFactor = value; }
            }

            public double AnchorTopLength
            {
                get { return _anchorTopLength; }
                set { _anchorTopLength = value; }
            }

            public double AnchorTopPenetration
            {
                get { return _anchorTopPenetration; }
                set { _anchorTopPenetration = value; }
            }

            public double DistanceBetweenCurves
            {
                get { return _distanceBetweenCurves; }
                set { _distanceBetweenCurves = value; }
            }

            public double TotalRebarHeight
            {
                get { return _totalRebarHeight; }
                set { _totalRebarHeight = value; }
            }
        }

        public class ClassInputs
        {
            /// <summary>
            /// Each ClassInputs instance creates its own Model handle, which the getters use to
            /// query the current work plane.
            /// </summary>
            private Model _currentModel = new Model();
            private Point _firstPickedPoint;
            private Point _secondPickedPoint;
            private Point _thirdPickedPoint;

            public Point FirstPickedPoint
            {
                get
                {
                    // The stored point is treated as global and mapped to local. For example, with
                    // the work plane origin at global (1000,0,0) and axes parallel to global, a
                    // stored (1500,200,0) reads as (500,200,0). Wrapping the result in a new Point
                    // means callers get a separate object each time.
                    Point localPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_firstPickedPoint));
                    return localPoint;
                }
                set { _firstPickedPoint = value; }
            }

            public Point SecondPickedPoint
            {
                get
                {
                    Point localPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_secondPickedPoint));
                    return localPoint;
                }
                set { _secondPickedPoint = value; }
            }

            public Point ThirdPickedPoint
            {
                get
                {
                    Point localPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_thirdPickedPoint));
                    return localPoint;
                }
                set { _thirdPickedPoint = value; }
            }
        }

        public class UserOptions
        {
            /// <summary>
            /// Defaults to true until the user changes it.
            /// </summary>
            private Boolean _modelOverlappingCorrectly = true;

            public Boolean ModelOverlappingCorrectly
            {
                get { return _modelOverlappingCorrectly; }
                set { _modelOverlappingCorrectly = value; }
            }
        }
    }
}
