/*
 * Carries the settings and picked input that model-object creation reads, split into three nested
 * groups: loop information, product attributes and picked inputs. The constructor fills every
 * group with a fresh instance, so the three properties are non-null until a caller assigns null.
 * Picked points are stored as given and converted to the current work plane only when read, so the
 * same stored point can read differently after the work plane changes.
 */
using System;
using Tekla.Structures.Geometry3d;
using System.Windows.Forms;
using Tekla.Structures.Model;

namespace PelviVex
{
    public class ModelObjectCreatorData
    {
        private DetailLoopInformation loopInformation;
        private DetailAttributes attributes;
        private DetailInputs inputs;     
        public ModelObjectCreatorData()
        {
            loopInformation = new DetailLoopInformation();
            attributes = new DetailAttributes();
            inputs = new DetailInputs();
        }

        public DetailLoopInformation LoopInformation { get { return this.loopInformation; } set { this.loopInformation = value; } }
        public DetailAttributes Attributes { get { return this.attributes; } set { this.attributes = value; } }
        public DetailInputs Inputs { get { return this.inputs; } set { this.inputs = value; } }

        /// <summary>
        /// Loop sizing values held as plain storage with no validation, so their ranges are
        /// whatever the caller assigns.
        /// </summary>
        public class DetailLoopInformation
        {
            private double loopShareOfElementWeight;
            private double loopHeight;
            private Enums.LoopTypeEnum loopType;
            private Enums.LoopSizeEnum loopSize;

            public double LoopShareOfElementWeight { get { return this.loopShareOfElementWeight; } set { this.loopShareOfElementWeight = value; } }
            public double LoopHeight { get { return this.loopHeight; } set { this.loopHeight = value; } }
            public Enums.LoopTypeEnum LoopType { get { return this.loopType; } set { this.loopType = value; } }
            public Enums.LoopSizeEnum LoopSize { get { return this.loopSize; } set { this.loopSize = value; } }
        }
        /// <summary>
        /// Product data; the strings stay null and StartNumber stays 0 until set.
        /// </summary>
        public class DetailAttributes
        {
            private String productDescription;
            private String productCode;
            private String finish;
            private Int32 startNumber;
            private Enums.ConcreteStrengthEnum concreteStrength;
            private Enums.PanelThicknessEnum panelThickness;
            private Enums.LiftingAngleEnum liftingAngle;

            public String ProductDescription { get { return this.productDescription; } set { this.productDescription = value; } }
            public String ProductCode { get { return this.productCode; } set { this.productCode = value; } }
            public String Finish { get { return this.finish; } set { this.finish = value; } }
            public Int32 StartNumber { get { return this.startNumber; } set { this.startNumber = value; } }
            public Enums.ConcreteStrengthEnum ConcreteStrength { get { return this.concreteStrength; } set { this.concreteStrength = value; } }
            public Enums.PanelThicknessEnum PanelThickness { get { return this.panelThickness; } set { this.panelThickness = value; } }
            public Enums.LiftingAngleEnum LiftingAngle { get { return this.liftingAngle; } set { this.liftingAngle = value; } }

        }
        /// <summary>
        /// Holds the panel part and three picked points; the Model handle is created with each
        /// instance and is used only by the point getters.
        /// </summary>
        public class DetailInputs
        {
            private Part innerPanelPart;
            private Point firstPickedInputPoint;
            private Point secondPickedInputPoint;
            private Point thirdPickedInputPoint;
            private Model currentModel = new Model();
            
            /// <summary>
            /// Backed by the innerPanelPart field; unlike the points, the part is returned without
            /// any transformation.
            /// </summary>
            public Part PanelPart { get { return this.innerPanelPart; } set { this.innerPanelPart = value; } }
            /// <summary>
            /// The getter treats the stored point as global and returns a new point in the current
            /// work plane's local coordinates, so changing the returned point never alters the
            /// stored one; the setter stores the value untransformed.
            /// </summary>
            public Point FirstPickedPoint 
            {
                get 
                {
                    Point pick = new Point(currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(this.firstPickedInputPoint));
                    return (pick); 
                }
                set { this.firstPickedInputPoint = value; } 
            }
            /// <summary>
            /// Same global-to-local conversion on read as FirstPickedPoint.
            /// </summary>
            public Point SecondPickedPoint 
            {
                get 
                {
                    Point pick = new Point(currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(this.secondPickedInputPoint));
                    return (pick); 
                }
                set { this.secondPickedInputPoint = value; } 
            } 
            /// <summary>
            /// Same conversion again; all three getters query the work plane at call time rather
            /// than at assignment.
            /// </summary>
            public Point ThirdPickedPoint 
            {
                get 
                {
                    Point pick = new Point(currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(this.thirdPickedInputPoint));
                    return (pick); 
                }
                set { this.thirdPickedInputPoint = value; } 
            }
        }
    }
}
