/*
 * Groups the inputs of a detail run into one object whose constructor allocates all three groups:
 * numeric and enum dimensions, descriptive attributes, and the picked panel parts and points. The
 * groups are plain get/set containers with no checks. The one exception is DetailInputs, which
 * converts each picked point on every read through the model's current transformation plane. That
 * conversion uses the work plane that is active when the property is read, not when it was set, so
 * the order of reads and work plane changes matters.
 */
using System.Linq;
using PS = PNLF_BL_Namespace.Properties;
using Common;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;


namespace PNLF_BL_Namespace
{
    public class ModelObjectCreatorData
    {
        /// <summary>
        /// Used to store additional input data, that in future could be inserted to ModelObjectCreator
        /// </summary>
        public DetailDimensions Dimensions;
        public DetailAttributes Attributes;
        public DetailInputs Inputs;

        /// <summary>
        /// Allocates every group, so Dimensions, Attributes and Inputs are not null right after
        /// construction, though these public fields can be reassigned later.
        /// </summary>
        public ModelObjectCreatorData()
        {
            Dimensions = new DetailDimensions();
            Attributes = new DetailAttributes();
            Inputs = new DetailInputs();
        }

        /// <summary>
        /// Colletions of ModelObjectCreator input parameters
        /// </summary>
        public class DetailDimensions
        {
            /// <summary>
            /// Fields start at their type defaults: 0 for the doubles and, since each enum's first
            /// member has value 0, Automatic, PNLF1, _0 and No for the enum settings.
            /// </summary>
            private double _rebarOffsetFromTop;
            public double RebarOffsetFromTop
            {
                get
                {
                    return _rebarOffsetFromTop;
                }
                set
                {
                    _rebarOffsetFromTop = value;
                }
            }
            private double _loopShareOfElementWeight;
            public double LoopShareOfElementWeight
            {
                get
                {
                    return _loopShareOfElementWeight;
                }
                set
                {
                    _loopShareOfElementWeight = value;
                }
            }
            private double _dimensionBeforeBending;
            public double DimensionBeforeBending
            {
                get
                {
                    return _dimensionBeforeBending;
                }
                set
                {
                    _dimensionBeforeBending = value;
                }
            }

            private Common.Variables.DimensionsTypeEnum _loopDimensionsType;
            public Common.Variables.DimensionsTypeEnum LoopDimensionsType
            {
                get
                {
                    return _loopDimensionsType;
                }
                set
                {
                    _loopDimensionsType = value;
                }
            }
        
            private Common.Variables.LoopTypeEnum _loopType;
            public Common.Variables.LoopTypeEnum  LoopType
            {
                get
                {
                    return _loopType;
                }
                set
                {
                    _loopType = value;
                }
            }

            private Common.Variables.SpreadAngleEnum _liftingSpreadAngle;
            public Common.Variables.SpreadAngleEnum LiftingSpreadAngle
            {
                get
                {
                    return _liftingSpreadAngle;
                }
                set
                {
                    _liftingSpreadAngle = value;
                }
            }
            private Common.Variables.YesNoEnum _createBending;
            public Common.Variables.YesNoEnum CreateBending
            {
                get
                {
                    return _createBending;
                }
                set
                {
                    _createBending = value;
                }
            }


        }
        /// <summary>
        /// The text fields start as null and StartNumber as 0 until they are set; none of the
        /// setters validates its value.
        /// </summary>
        public class DetailAttributes
        {
            private string _productDescription;
            public string ProductDescription
            {
                get
                {
                    return _productDescription;
                }
                set
                {
                    _productDescription = value;
                }
            }
            private string _productCode;
            public string ProductCode
            {
                get
                {
                    return _productCode;
                }
                set
                {
                    _productCode = value;
                }
            }
            private string _finish;
            public string Finish
            {
                get
                {
                    return _finish;
                }
                set
                {
                    _finish = value;
                }
            }
            private int _startNumber;
            public int StartNumber
            {
                get
                {
                    return _startNumber;
                }
                set
                {
                    _startNumber = value;
                }
            }
            
        }
        /// <summary>
        /// Holds the selected parts and picked points; the points are stored as given and converted
        /// only when they are read.
        /// </summary>
        public class DetailInputs
        {
            /// <summary>
            /// By default work plane is put to object global coordinates. 
            /// If user picks points from model temporary work plane will be created. Point position refers to temporary work plane. 
            /// FirstPickedPoint and SecondPickedPotin proptert translates manually picked point from tempoary work palne location to object global work plane location
            /// </summary>
            Tekla.Structures.Model.Model _currentModel = new Tekla.Structures.Model.Model();

            /// <summary>
            /// FirstPanelPart is stored in this field and SecondPanelPart in _outerPanelPart; both
            /// properties pass the part through unchanged.
            /// </summary>
            private Tekla.Structures.Model.Part _innerPanelPart;
            public Part FirstPanelPart
            {
                get
                {
                    return _innerPanelPart;
                }
                set
                {
                    _innerPanelPart = value;
                }
            }

            private Tekla.Structures.Model.Part _outerPanelPart;
            public Part SecondPanelPart
            {
                get
                {
                    return _outerPanelPart;
                }
                set
                {
                    _outerPanelPart = value;
                }
            }

            private Tekla.Structures.Geometry3d.Point _firstPickedPoint;

            public Point FirstPickedPoint
            {
                get
                {
                    // Reads the current transformation plane through the Model created with this
                    // object and applies its TransformationMatrixToLocal to the stored point. For
                    // a plane with its origin at global (1000, 0, 0) and axes parallel to the
                    // global ones, a stored (1500, 0, 0) reads back as (500, 0, 0). Wrapping the
                    // result in a new Point means edits to the returned value do not reach the
                    // stored one.
                    Point pickedPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_firstPickedPoint));
                    return pickedPoint;
                }
                set
                {
                    // The setter stores the point exactly as given, without any transformation.
                    _firstPickedPoint = value;
                }
            }
            private Tekla.Structures.Geometry3d.Point _secondPickedPoint;
            public Tekla.Structures.Geometry3d.Point SecondPickedPoint
            {
                get
                {
                    // Same conversion as FirstPickedPoint, done again on each read, so two reads
                    // under different work planes can return different coordinates.
                    Point pickedPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_secondPickedPoint));
                    return pickedPoint;
                }
                set
                {
                    _secondPickedPoint = value;
                }
            }
            private Tekla.Structures.Geometry3d.Point _thirdPickedPoint;
            public Tekla.Structures.Geometry3d.Point ThirdPickedPoint
            {
                get
                {
                    // Same conversion again; the result depends on the work plane active when the
                    // property is read.
                    Point pickedPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_thirdPickedPoint));
                    return pickedPoint;
                }
                set
                {
                    _thirdPickedPoint = value;
                }
            }

            

        }
    }
}
