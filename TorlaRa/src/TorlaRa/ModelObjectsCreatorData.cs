/*
 * Holds the values gathered for one model object creation run, in three nested groups: anchor
 * information, detail attributes and user inputs. The constructor creates one instance of each
 * group, so callers can read or set nested values straight away, and each group property can also
 * swap in a whole new group object. No member validates or derives anything; every value is stored
 * and returned exactly as set, and those not yet set keep the type's default.
 */
using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace TorlaRa
{
    public class ModelObjectsCreatorData
    {
        /// <summary>
        /// Anchor choices: a share of element weight, an attribute file name and a size. The share
        /// is a plain double with no range check, so any value, including negative ones, is kept as
        /// given.
        /// </summary>
        public class DetailAnchorInformation
        {
            private double anchorShareOfElementWeight;
            private string anchorComponentAttributeFileName;
            private Enums.AnchorSizeEnum anchorSize;

            public double AnchorShareOfElementWeight
            {
                get { return anchorShareOfElementWeight; }
                set { anchorShareOfElementWeight = value; }
            }

            public string AnchorComponentAttributeFileName
            {
                get { return anchorComponentAttributeFileName; }
                set { anchorComponentAttributeFileName = value; }
            }

            /// <summary>
            /// Until set, this reads Automatic, because that is the first member of AnchorSizeEnum
            /// and so the default enum value.
            /// </summary>
            public Enums.AnchorSizeEnum AnchorSize
            {
                get { return anchorSize; }
                set { anchorSize = value; }
            }
        }

        public class DetailAttributes
        {
            /// <summary>
            /// Until set, this reads _20, the first member of ConcreteStrengthEnum.
            /// </summary>
            private Enums.ConcreteStrengthEnum concreteStrength;
            private string rebarPrefix;
            private int rebarStartNumber;
            private int rebarClass;
            private double stirrupRadius;
            /// <summary>
            /// This is a Tekla DistanceList reference and stays null until one is assigned, unlike
            /// the numeric fields here, which default to zero.
            /// </summary>
            private DistanceList stirrupDistanceList;

            public Enums.ConcreteStrengthEnum ConcreteStrength
            {
                get { return concreteStrength; }
                set { concreteStrength = value; }
            }

            public string RebarPrefix
            {
                get { return rebarPrefix; }
                set { rebarPrefix = value; }
            }

            public int RebarStartNumber
            {
                get { return rebarStartNumber; }
                set { rebarStartNumber = value; }
            }

            public int RebarClass
            {
                get { return rebarClass; }
                set { rebarClass = value; }
            }

            public double StirrupRadius
            {
                get { return stirrupRadius; }
                set { stirrupRadius = value; }
            }

            public DistanceList StirrupDistanceList
            {
                get { return stirrupDistanceList; }
                set { stirrupDistanceList = value; }
            }
        }

        /// <summary>
        /// Picked inputs: up to three parts and two points. Each stays null until assigned, so
        /// readers must handle picks that were never made.
        /// </summary>
        public class DetailInputs
        {
            private Part inputPart1;
            private Part inputPart2;
            private Part inputPart3;
            private Point inputPoint1;
            private Point inputPoint2;

            public Part InputPart1
            {
                get { return inputPart1; }
                set { inputPart1 = value; }
            }

            public Part InputPart2
            {
                get { return inputPart2; }
                set { inputPart2 = value; }
            }

            public Part InputPart3
            {
                get { return inputPart3; }
                set { inputPart3 = value; }
            }

            public Point InputPoint1
            {
                get { return inputPoint1; }
                set { inputPoint1 = value; }
            }

            public Point InputPoint2
            {
                get { return inputPoint2; }
                set { inputPoint2 = value; }
            }
        }

        private DetailAnchorInformation anchorInformation;
        private DetailAttributes attributes;
        private DetailInputs inputs;

        /// <summary>
        /// Creating all three groups here lets code write, for example, data.Attributes.RebarPrefix
        /// = "X" on a new instance without a NullReferenceException.
        /// </summary>
        public ModelObjectsCreatorData()
        {
            this.anchorInformation = new DetailAnchorInformation();
            this.attributes = new DetailAttributes();
            this.inputs = new DetailInputs();
        }

        /// <summary>
        /// The setter replaces the whole group. Assigning null makes later nested access such as
        /// AnchorInformation.AnchorSize throw, since the constructor's instance is gone.
        /// </summary>
        public DetailAnchorInformation AnchorInformation
        {
            get { return anchorInformation; }
            set { anchorInformation = value; }
        }

        public DetailAttributes Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public DetailInputs Inputs
        {
            get { return inputs; }
            set { inputs = value; }
        }
    }
}
