/*
 * Tekla Structures plugin that inserts a lifting loop made from a round bar into a picked part.
 * DefineInput asks the user for one part and three points. Run then receives these as a list and
 * passes them through fixed steps. First, SetInputDefaultValues fills unset dialog fields in
 * place. Next, SetInputData resolves the part and converts the points to global coordinates. Then
 * InitializeModelObjectCreatorData maps the dialog fields into a ModelObjectCreatorData, and
 * ModelObjectCreator is initialized with that data and the inputs before it inserts the objects.
 * The defaults must be set before the mapping, because the mapping reads the same m_oDialogData
 * fields.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Datatype;

using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures;

using ValneMex;

namespace LiftingLoopRoundBar_UI_Namespace
{
    /// <summary>
    /// The interface string names the form class by its full namespace path. Tekla uses it to open
    /// the dialog, so it must follow any rename of that class.
    /// </summary>
    [Plugin("LiftingLoopRoundBar")]
    [PluginUserInterface("LiftingLoopRoundBar_UI_Namespace.LiftingLoopRoundBarForm")]
    public class LiftingLoopRoundBar : PluginBase
    {
        #region Fields
        /// <summary>
        /// Class number given to the small part. It is fixed here, not read from the dialog.
        /// </summary>
        private const int DEFAULT_LOOP_PART_CLASS = 100;
        /// <summary>
        /// Hook angle of every loop bar end; it is not exposed in the dialog.
        /// </summary>
        private const double DEFAULT_LOOP_HOOK_ANGLE_IN_DEGREES = 150.0;

        /// <summary>
        /// Dialog values handed in by the constructor. SetInputDefaultValues overwrites unset
        /// fields in this object directly.
        /// </summary>
        private UIData m_oDialogData;
        /// <summary>
        /// Part and global points filled by SetInputData, then passed to
        /// m_oModelObjectCreator.Initialize.
        /// </summary>
        private Inputs m_oInputs;
        private ModelObjectCreator m_oModelObjectCreator;

        #endregion Fields

        #region Constructor
        /// <summary>
        /// Creates the inputs holder and the creator once per plugin instance. Run fills them
        /// later.
        /// </summary>
        public LiftingLoopRoundBar(UIData oData)
        {
            m_oDialogData = oData;
            m_oInputs = new Inputs();
            m_oModelObjectCreator = new ModelObjectCreator();
        }
        #endregion Constructor

        #region Input picking
        /// <summary>
        /// The order of the picks sets the list indexes: 0 is the part, and 1 to 3 are the points.
        /// SetInputData reads them back by these same indexes, so reordering here breaks it.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> picked = new List<InputDefinition>();

            Picker picker = new Picker();
            ModelObject selectedPart = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART);
            Point selectedPoint1 = picker.PickPoint();
            Point selectedPoint2 = picker.PickPoint();
            Point selectedPoint3 = picker.PickPoint();

            // Only the part's Identifier is stored. SetInputData selects the part again from the
            // model by this identifier.
            picked.Add(new InputDefinition(selectedPart.Identifier));
            picked.Add(new InputDefinition(selectedPoint1));
            picked.Add(new InputDefinition(selectedPoint2));
            picked.Add(new InputDefinition(selectedPoint3));

            return picked;
        }
        #endregion Input picking

        #region Initialization
        /// <summary>
        /// Copies every field below straight from m_oDialogData or converts it through EnumMapper
        /// into the nested creator data. It has no failure path of its own, so it always returns
        /// true. Whether the data is complete is checked afterwards by IsInitialized.
        /// </summary>
        private bool InitializeModelObjectCreatorData(ref ModelObjectCreatorData oModelObjectDreatorData)
        {
            //LoopData
            oModelObjectDreatorData.oObjects.oLoop.oAttributes.sGrade = EnumMapper.MapEnumToBarGrade(m_oDialogData.eBarGrade);
            oModelObjectDreatorData.oObjects.oLoop.oAttributes.sSize = EnumMapper.MapEnumToSizeString(m_oDialogData.eBarSize);

            // One dialog enum drives both the opening angle and the rotation angle.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians = EnumMapper.MapEnumToLoopOpeningAngleInRadians(m_oDialogData.eLoopTopOpeningAndRotationAngle);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians = EnumMapper.MapEnumToLoopRotationAngleInRadians(m_oDialogData.eLoopTopOpeningAndRotationAngle);
                        
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface = m_oDialogData.dAnchorTopLength;
            // The automatic flag is set separately from the length above. The length is copied
            // even when the automatic option is chosen.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.bAutomaticExtrusionFromConcreteSurface = EnumMapper.IsAutomaticExtrusionType(m_oDialogData.eLoopExtrusionOutOfConcreteType);

            // The left anchor leans by half the opening plus the rotation, and the right anchor by
            // half the opening minus the rotation. Their sum therefore always equals the opening
            // angle. For example, an opening of 0.8 rad with a rotation of 0.4 rad gives 0.8 rad
            // on the left and 0 rad on the right.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = oModelObjectDreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians / 2 + oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = oModelObjectDreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians / 2 - oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepth = m_oDialogData.dAnchorLeftVerticalLength;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening = m_oDialogData.dAnchorLeftVerticalLengthFromOpening;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepth = m_oDialogData.dAnchorRightVerticalLength;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening = m_oDialogData.dAnchorRightVerticalLengthFromOpening;
            
            // The meaning of this length depends on eLengthDefinitionType, set a few lines below.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dLength = m_oDialogData.dAnchorLength;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dHookBendingRadiusFactor = EnumMapper.GetHookBendingRadiusFactor(m_oDialogData.eBendingRadius);
            // Taken from the class constant, not from the dialog.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dHookAngleInDegrees = DEFAULT_LOOP_HOOK_ANGLE_IN_DEGREES;
            // The recess flag is set here, but the recess sizes below are copied whether or not a
            // recess is created.
            oModelObjectDreatorData.oObjects.oRecess.bToBeCreated = EnumMapper.IsRecessCreated(m_oDialogData.eRecessCreation);

            oModelObjectDreatorData.oObjects.oLoop.oGeometry.eLeftBending = EnumMapper.MapEnumToBendingType(m_oDialogData.eLeftLoopBendingType);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.eRightBending = EnumMapper.MapEnumToBendingType(m_oDialogData.eRightLoopBendingType);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.eLengthDefinitionType = EnumMapper.MapEnumToLengthDefinitionType(m_oDialogData.eLoopLengthType);

            //RecessData
            oModelObjectDreatorData.oObjects.oRecess.dHeight = m_oDialogData.dGroutHeight;
            // The dialog's grout fields supply the recess dimensions.
            oModelObjectDreatorData.oObjects.oRecess.dInclinationWidth = m_oDialogData.dGroutInclinationWidth;
            oModelObjectDreatorData.oObjects.oRecess.dOffsetFromBar = m_oDialogData.dGroutOffsetFromRebar;

            //PartData
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.iClass = DEFAULT_LOOP_PART_CLASS;
            // The prefix, start number and product fields come from the dialog. Only the class
            // number is fixed.
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sPrefix = m_oDialogData.sAnchorPrefix;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.iStartNumber = m_oDialogData.iAnchorStartNumber;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sName = m_oDialogData.sProductName;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sProductDescription = m_oDialogData.sProductDescription;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sProductCode = m_oDialogData.sProductCode;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sFinish = m_oDialogData.sFinish;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sProductUnit = m_oDialogData.sProductUnit;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.dProductWeight = m_oDialogData.dProductWeight;

            //CapacityCheckValues
            oModelObjectDreatorData.oCapacityCheckValues.oMaterial.oConcrete.dLiftingStrength = EnumMapper.MapEnumToLiftingStrength(m_oDialogData.eLiftingStrength);
            // The raw dialog angle is converted by EnumMapper into radians in the loop coordinate
            // system before it is stored.
            oModelObjectDreatorData.oCapacityCheckValues.dLiftingAngleInRadiansInLoopCoordinateSystem = EnumMapper.GetLiftingAngleInRadiansInLoopCoordinateSystem(m_oDialogData.dAngleOfLifting);
            oModelObjectDreatorData.oCapacityCheckValues.dDynamicCoefficient = m_oDialogData.dDynamicCoefficient;
            oModelObjectDreatorData.oCapacityCheckValues.dLoopPercentOfElementWeight = m_oDialogData.dLoopPercentOfElementWeight;
            oModelObjectDreatorData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic = EnumMapper.IsConcreteCoverThicknessAutomatic(m_oDialogData.eConcreteCoverAutomaticOrCustom);
            oModelObjectDreatorData.oCapacityCheckValues.dConcreteCoverThickness = m_oDialogData.dConcreteCoverThickness;
            oModelObjectDreatorData.oCapacityCheckValues.dConcreteCoverTolerance = m_oDialogData.dConcreteCoverTolerance;
            oModelObjectDreatorData.oCapacityCheckValues.bOpenCapacityCheckCalculator = EnumMapper.OpenCapacityCheckCalculator(m_oDialogData.eOpenCapacityCheckCalculator);

            return true;
        }
        #endregion Initialization

        #region Data handling

        #region SetInputData
        /// <summary>
        /// Reads the list built by DefineInput by index: 0 is the part identifier, and 1 to 3 are
        /// points. Any exception, such as a shorter list, leads to a false return. Run then skips
        /// object creation without showing a message.
        /// </summary>
        private bool SetInputData(List<InputDefinition> oInput)
        {
            bool bReturn = true;

            try
            {
                // Opens a connection to the running model. It is used both to select the part and
                // to reach the work plane.
                Model oModel = new Model();

                Point oPoint3 = (oInput[3].GetInput() as Point);
                Point oPoint2 = (oInput[2].GetInput() as Point);
                Point oPoint1 = (oInput[1].GetInput() as Point);

                m_oInputs.InputPart = oModel.SelectModelObject(oInput[0].GetInput() as Identifier);
                // Picked points are expressed in the current work plane. Converting them with
                // TransformationMatrixToGlobal stores global coordinates, so later geometry does
                // not depend on which work plane was active when the plugin ran.
                TransformationPlane oCurrentTransformationPlane = oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                // Point1 becomes the origin, and Point2 and Point3 become the two direction
                // points, in pick order.
                m_oInputs.OriginPoint = new Point(oCurrentTransformationPlane.TransformationMatrixToGlobal.Transform(oPoint1)); 
                m_oInputs.DirectionPoint1 = new Point(oCurrentTransformationPlane.TransformationMatrixToGlobal.Transform(oPoint2));
                m_oInputs.DirectionPoint2 = new Point(oCurrentTransformationPlane.TransformationMatrixToGlobal.Transform(oPoint3));
            }

            catch
            {
                bReturn = false;
            }

            return bReturn;

        }
        #endregion SetInputData

        #endregion Data handling

        #region Run
        /// <summary>
        /// Runs the steps in a fixed order: defaults, inputs, data mapping, creator initialization,
        /// then insertion.
        /// </summary>
        public override bool Run(List<InputDefinition> oInput)
        {
            ModelObjectCreatorData oModelObjectCreatorData = new ModelObjectCreatorData();

            try
            {
                // A failure here only shows a message. Processing continues with whatever dialog
                // values are present.
                if (SetInputDefaultValues() == false)
                {
                    MessageBox.Show("Error occured setting default values.");
                }

                // If the inputs cannot be read, nothing is created and no message is shown.
                if (SetInputData(oInput) == true)
                {
                    // The || chain stops at the first false result. A later step runs only if
                    // every earlier one succeeded, and any failure shows the single message below.
                    if (InitializeModelObjectCreatorData(ref oModelObjectCreatorData) == false ||
                        oModelObjectCreatorData.IsInitialized() == false ||
                        m_oModelObjectCreator.Initialize(oModelObjectCreatorData, m_oInputs) == false ||
                        m_oModelObjectCreator.InsertModelObjects() == false)
                    {
                        MessageBox.Show("Error occured in ModelObjectCreator class.");
                    }
                }
            }
            catch(Exception ex)
            {
                // An exception from any step is shown to the user in full and not rethrown.
                MessageBox.Show(ex.ToString());
            }

            // Returns true even when a step failed, so failures are reported only through the
            // message boxes.
            return true;
        }

        #region SetInputDefaultValues
        /// <summary>
        /// Writes each fallback back into m_oDialogData, so InitializeModelObjectCreatorData later
        /// sees the filled values. Enum fields are compared with their DEFAULT_VALUE member.
        /// Numbers, strings and the integer start number go through IsDefaultValue.
        /// </summary>
        private bool SetInputDefaultValues()
        {
            bool bReturn = true;

            try
            {
                // A single enum covers both the opening angle and the rotation angle.
                if (m_oDialogData.eLoopTopOpeningAndRotationAngle == UIData.eLoopTopAngles.DEFAULT_VALUE) m_oDialogData.eLoopTopOpeningAndRotationAngle = DefaultUIValues.TopOpeningRotationAngle;
                if (m_oDialogData.eLeftLoopBendingType == UIData.eBendingTypes.DEFAULT_VALUE) m_oDialogData.eLeftLoopBendingType = DefaultUIValues.AnchorLeftBendingType;
                if (m_oDialogData.eRightLoopBendingType == UIData.eBendingTypes.DEFAULT_VALUE) m_oDialogData.eRightLoopBendingType = DefaultUIValues.AnchorRightBendingType;
                if (m_oDialogData.eLoopExtrusionOutOfConcreteType == UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE) m_oDialogData.eLoopExtrusionOutOfConcreteType = DefaultUIValues.LoopExtrusionFromConcrete;

                // The loop top length falls back to DefaultUIValues.AnchorTopLenght.
                if (IsDefaultValue(m_oDialogData.dAnchorTopLength)) m_oDialogData.dAnchorTopLength = DefaultUIValues.AnchorTopLenght;
                if (IsDefaultValue(m_oDialogData.dAnchorLeftVerticalLength)) m_oDialogData.dAnchorLeftVerticalLength = DefaultUIValues.AnchorLeftVerticalLength;
                if (IsDefaultValue(m_oDialogData.dAnchorLeftVerticalLengthFromOpening)) m_oDialogData.dAnchorLeftVerticalLengthFromOpening = DefaultUIValues.AnchorLeftVerticalLengthFromOpening;
                if (IsDefaultValue(m_oDialogData.dAnchorRightVerticalLength)) m_oDialogData.dAnchorRightVerticalLength = DefaultUIValues.AnchorRightVerticalLength;
                if (IsDefaultValue(m_oDialogData.dAnchorRightVerticalLengthFromOpening)) m_oDialogData.dAnchorRightVerticalLengthFromOpening = DefaultUIValues.AnchorRightVerticalLengthFromOpening;

                if (m_oDialogData.eLoopLengthType == UIData.eLoopLengthOptions.DEFAULT_VALUE) m_oDialogData.eLoopLengthType = DefaultUIValues.LoopLenghtType;
                // dAnchorLength falls back to the loop length constant, not to an anchor constant.
                if (IsDefaultValue(m_oDialogData.dAnchorLength)) m_oDialogData.dAnchorLength = DefaultUIValues.LoopLenght;
                if (m_oDialogData.eBendingRadius == UIData.eHookBendingRadiusOptions.DEFAULT_VALUE) m_oDialogData.eBendingRadius = DefaultUIValues.HookBendingRadiusFactor;
                if (m_oDialogData.eRecessCreation == UIData.eRecessCreationOptions.DEFAULT_VALUE) m_oDialogData.eRecessCreation = DefaultUIValues.RecessCreation;
                // The grout fields of the dialog take the recess defaults.
                if (IsDefaultValue(m_oDialogData.dGroutInclinationWidth)) m_oDialogData.dGroutInclinationWidth = DefaultUIValues.RecessInclinationWidth;
                if (IsDefaultValue(m_oDialogData.dGroutHeight)) m_oDialogData.dGroutHeight = DefaultUIValues.RecessHeight;
                if (IsDefaultValue(m_oDialogData.dGroutOffsetFromRebar)) m_oDialogData.dGroutOffsetFromRebar = DefaultUIValues.RecessOffsetFromRoundBar;

                if (m_oDialogData.eBarGrade == UIData.eBarGrades.DEFAULT_VALUE) m_oDialogData.eBarGrade = DefaultUIValues.RoundBarGrade;
                if (m_oDialogData.eBarSize == UIData.eBarSizes.DEFAULT_VALUE) m_oDialogData.eBarSize = DefaultUIValues.RoundBarSize;

                if (IsDefaultValue(m_oDialogData.sProductName)) m_oDialogData.sProductName = DefaultUIValues.ProductName;
                if (IsDefaultValue(m_oDialogData.sAnchorPrefix)) m_oDialogData.sAnchorPrefix = DefaultUIValues.Prefix;
                if (IsDefaultValue(m_oDialogData.iAnchorStartNumber)) m_oDialogData.iAnchorStartNumber = DefaultUIValues.StartNumber;

                if (IsDefaultValue(m_oDialogData.dProductWeight)) m_oDialogData.dProductWeight = DefaultUIValues.ProductWeight;

                // From here on, the fallbacks come from the nested CapacityCheck class.
                if (IsDefaultValue(m_oDialogData.dAngleOfLifting)) m_oDialogData.dAngleOfLifting = DefaultUIValues.CapacityCheck.AngleOfLifting;
                if (IsDefaultValue(m_oDialogData.dConcreteCoverThickness)) m_oDialogData.dConcreteCoverThickness = DefaultUIValues.CapacityCheck.ConcreteCover;
                if (IsDefaultValue(m_oDialogData.dConcreteCoverTolerance)) m_oDialogData.dConcreteCoverTolerance = DefaultUIValues.CapacityCheck.ConcreteCoverTolerance;
                if (IsDefaultValue(m_oDialogData.dDynamicCoefficient)) m_oDialogData.dDynamicCoefficient = DefaultUIValues.CapacityCheck.DynamicCoeficient;
                if (IsDefaultValue(m_oDialogData.dLoopPercentOfElementWeight)) m_oDialogData.dLoopPercentOfElementWeight = DefaultUIValues.CapacityCheck.PercentOfElementWeight;
                if (m_oDialogData.eLiftingStrength == UIData.eLiftingStrengths.DEFAULT_VALUE) m_oDialogData.eLiftingStrength = DefaultUIValues.CapacityCheck.LiftingStrength;
                if (m_oDialogData.eConcreteCoverAutomaticOrCustom == UIData.eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE) m_oDialogData.eConcreteCoverAutomaticOrCustom = DefaultUIValues.CapacityCheck.ConcreteCoverThicknessAutomaticOrCustom;
                if (m_oDialogData.eOpenCapacityCheckCalculator == UIData.eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE) m_oDialogData.eOpenCapacityCheckCalculator = DefaultUIValues.CapacityCheck.OpenCapacityCheckCalculatorProgram;
            }
            catch 
            {
                // Any exception during defaulting is reported only as a false return.
                bReturn = false;
            }

            return bReturn;
        }
        #endregion SetInputDefaultValues


        #endregion Run
    }
}
