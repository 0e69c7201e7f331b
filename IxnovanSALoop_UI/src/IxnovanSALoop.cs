/*
 * Turns a picked concrete part and three picked points into a loop bar, an optional recess and a
 * small part, using settings taken from the plugin dialog. DefineInput records the picks. Run then
 * works in a fixed order: it fills unset dialog values with defaults, reads the picks back and
 * moves them into global coordinates, copies the dialog settings into ModelObjectCreatorData
 * through EnumMapper, and passes that data and the inputs to ModelObjectCreator to insert the
 * objects. The dialog data is shared state: defaults are written into it before anything reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

using ValneMex;

namespace RalvaDex
{
    /// <summary>
    /// The dialog is bound by the full type name in the second attribute, so renaming or moving
    /// that form class means changing this string too.
    /// </summary>
    [Plugin("IxnovanSALoop")]
    [PluginUserInterface("RalvaDex.IxnovanSALoopForm")]
    public class IxnovanSALoop : PluginBase
    {
        /// <summary>
        /// Every created small part gets this fixed class. The dialog cannot change it.
        /// </summary>
        const int DEFAULT_LOOP_PART_CLASS = 100;
        /// <summary>
        /// Fixed hook angle copied into the loop geometry. No dialog field overrides it.
        /// </summary>
        const double IXNOVAN_SA_LOOP_HOOK_ANGLE_IN_DEGREES = 150.0;

        #region Fields
        /// <summary>
        /// Values from the plugin dialog. SetInputDefaultValues writes defaults back into this
        /// object, so later reads in the same run see the filled-in values.
        /// </summary>
        private UIData m_oDialogData;
        /// <summary>
        /// Part and points filled by SetInputData and handed as is to
        /// ModelObjectCreator.Initialize.
        /// </summary>
        private Inputs m_oInputs;
        /// <summary>
        /// Created once per plugin instance. Run must call Initialize before InsertModelObjects on
        /// it.
        /// </summary>
        private ModelObjectCreator m_oModelObjectCreator;
        #endregion
        #region Constructor
        /// <summary>
        /// Receives the dialog values and creates empty inputs and a creator. No model access
        /// happens until Run.
        /// </summary>
        public IxnovanSALoop(UIData oData)
        {
            m_oDialogData = oData;
            m_oInputs = new Inputs();
            m_oModelObjectCreator = new ModelObjectCreator();
        }
        #endregion

        #region Override methods
        /// <summary>
        /// The order of the picks fixes the list positions: index 0 is the part, 1 the origin, 2
        /// and 3 the direction points. SetInputData reads them back by these exact indexes, so
        /// reordering here means changing both places.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {

            List<InputDefinition> oInputList = new List<InputDefinition>();
            Picker oPicker = new Picker();
            Tekla.Structures.Model.ModelObject oPickedPart = oPicker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART);
            Point oOriginPoint = oPicker.PickPoint();
            Point oDirectionPoint1 = oPicker.PickPoint();
            Point oDirectionPoint2 = oPicker.PickPoint();
            // Only the part's identifier is stored. SetInputData selects the part again from the
            // model when Run executes.
            oInputList.Add(new InputDefinition(oPickedPart.Identifier));
            oInputList.Add(new InputDefinition(oOriginPoint));
            oInputList.Add(new InputDefinition(oDirectionPoint1));
            oInputList.Add(new InputDefinition(oDirectionPoint2));
            return oInputList;
        }

        /// <summary>
        /// Copies dialog values into the nested creator data through the ref parameter. It relies
        /// on SetInputDefaultValues having run first; otherwise DEFAULT_VALUE enums fall through
        /// EnumMapper to fallback values such as NOT_DEFINED or a zero angle. It returns true on
        /// every path, so in Run a failure can only come from IsInitialized or the creator.
        /// </summary>
        private bool InitializeModelObjectCreatorData(ref ModelObjectCreatorData oModelObjectDreatorData)
        {
            oModelObjectDreatorData.oObjects.oLoop.oAttributes.sGrade = EnumMapper.MapEnumToBarGrade(m_oDialogData.eBarGrade);
            oModelObjectDreatorData.oObjects.oLoop.oAttributes.sSize = EnumMapper.MapEnumToSizeString(m_oDialogData.eLoopSize);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians = EnumMapper.MapEnumToLoopOpeningAngleInRadians(m_oDialogData.eLoopTopOpeningAndRotationAngle);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians = EnumMapper.MapEnumToLoopRotationAngleInRadians(m_oDialogData.eLoopTopOpeningAndRotationAngle);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface = m_oDialogData.dAnchorTopLength;

            oModelObjectDreatorData.oObjects.oLoop.oGeometry.bAutomaticExtrusionFromConcreteSurface = EnumMapper.IsAutomaticExtrusionType(m_oDialogData.eLoopExtrusionOutOfConcreteType);

            // Each anchor angle is half the opening plus or minus the rotation. For opening 30°
            // and rotation 0°, both sides are 15°. For opening 30° and rotation 15°, the left side
            // is 30° and the right is 0°, about 0.5236 and 0 radians.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection =
                oModelObjectDreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians / 2.0 + oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection =
                oModelObjectDreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians / 2.0 - oModelObjectDreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            
            // dAnchorLeftVerticalLength and dAnchorRightVerticalLength are images of the vertical sides of anchors measured from the concrete surface
            // There is no need to check which angles the user has selected in this case.

            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepth = m_oDialogData.dAnchorLeftVerticalLength;
            // The plain vertical depth and the depth measured from the opening are copied
            // separately for each side. Which one the geometry uses is left to the bending type
            // chosen below.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening = m_oDialogData.dAnchorLeftVerticalLengthFromOpening;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepth = m_oDialogData.dAnchorRightVerticalLength;
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening = m_oDialogData.dAnchorRightVerticalLengthFromOpening;
            // Fixed bending radius factor for the hooks. It is not exposed in the dialog.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dHookBendingRadiusFactor = 2.5;
            // True only for CREATE_RECESS. The default filled in by SetInputDefaultValues is
            // NO_RECESS, so no recess is made unless the user picks one.
            oModelObjectDreatorData.oObjects.oRecess.bToBeCreated = EnumMapper.IsRecessCreated(m_oDialogData.eRecessCreation);

            oModelObjectDreatorData.oObjects.oLoop.oGeometry.eLeftBending = EnumMapper.MapEnumToBendingType(m_oDialogData.eLeftLoopBendingType);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.eRightBending = EnumMapper.MapEnumToBendingType(m_oDialogData.eRightLoopBendingType);
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.eLengthDefinitionType = LoopGeometryData.eLengthDefinitionTypes.FIXED_BAR_LENGTH;
            // The bar length and the part name further down both come from the brochure lookup
            // keyed by the same loop size, so a size change updates both together. Length
            // definition is fixed to the brochure's bar length whatever the dialog holds.
            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dLength = IxnovanSABrochure.GetSALoopBarLength(EnumMapper.MapEnumToSALoopType(m_oDialogData.eLoopSize));

            // The recess dimensions are copied even when bToBeCreated is false, so they travel
            // with the data in both cases.
            oModelObjectDreatorData.oObjects.oRecess.dHeight = m_oDialogData.dGroutHeight;
            oModelObjectDreatorData.oObjects.oRecess.dInclinationWidth = m_oDialogData.dGroutInclinationWidth;
            oModelObjectDreatorData.oObjects.oRecess.dOffsetFromBar = m_oDialogData.dGroutOffsetFromRebar;

            oModelObjectDreatorData.oObjects.oLoop.oGeometry.dHookAngleInDegrees = IXNOVAN_SA_LOOP_HOOK_ANGLE_IN_DEGREES;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.iClass = DEFAULT_LOOP_PART_CLASS;
            // Part name and bar length (above) use the same brochure key. When the loop size is
            // left at Automatic, the key is EnumSALoops.AUTOMATIC.
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sName = IxnovanSABrochure.GetSALoopName(EnumMapper.MapEnumToSALoopType(m_oDialogData.eLoopSize));

            // Numbering settings copied straight from the dialog. If unset, SetInputDefaultValues
            // gives them "EB_SA" and 1.
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sPrefix = m_oDialogData.sAnchorPrefix;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.iStartNumber = m_oDialogData.iAnchorStartNumber;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sProductDescription = m_oDialogData.sProductDescription;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sProductCode = m_oDialogData.sProductCode;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sFinish = m_oDialogData.sFinish;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.sProductUnit = m_oDialogData.sProductUnit;
            oModelObjectDreatorData.oObjects.oSmallPart.oAttributes.dProductWeight = m_oDialogData.dProductWeight;
            
            // Capacity check params
            oModelObjectDreatorData.oCapacityCheckValues.dLiftingAngleInRadiansInLoopCoordinateSystem = EnumMapper.GetLiftingAngleInRadiansInLoopCoordinateSystem(m_oDialogData.dAngleOfLifting);
            // The capacity values are copied without checks. Their defaults, set earlier in Run,
            // are a dynamic coefficient of 1.6 and 50 percent of the element weight per loop.
            oModelObjectDreatorData.oCapacityCheckValues.dDynamicCoefficient = m_oDialogData.dDynamicCoefficient;
            oModelObjectDreatorData.oCapacityCheckValues.dLoopPercentOfElementWeight = m_oDialogData.dLoopPercentOfElementWeight;
            // The automatic flag and the custom thickness are both copied whatever the flag says,
            // so both reach the creator.
            oModelObjectDreatorData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic = EnumMapper.IsConcreteCoverThicknessAutomatic(m_oDialogData.eConcreteCoverAutomaticOrCustom);
            oModelObjectDreatorData.oCapacityCheckValues.dConcreteCoverThickness = m_oDialogData.dConcreteCoverThickness;
            oModelObjectDreatorData.oCapacityCheckValues.dConcreteCoverTolerance = m_oDialogData.dConcreteCoverTolerance;
            oModelObjectDreatorData.oCapacityCheckValues.bOpenCapacityCheckCalculator = EnumMapper.OpenCapacityCheckCalculator(m_oDialogData.eOpenCapacityCheckCalculator);

            return true;
        }
        /// <summary>
        /// Rebuilds m_oInputs from the list built by DefineInput. Any exception in here, such as a
        /// short list or a failed model call, is caught and returned as false instead of thrown to
        /// Run.
        /// </summary>
        private bool SetInputData(List<InputDefinition> oInput)
        {
            bool bResult = true;

            try
            {
                // Opens a handle to the running model to select the part and read the work plane.
                Tekla.Structures.Model.Model oModel = new Tekla.Structures.Model.Model();

                // The points are read by fixed index. `as` gives null when an entry is not a
                // Point.
                Point oDirectionPoint2 = oInput[3].GetInput() as Point;
                Point oDirectionPoint1 = oInput[2].GetInput() as Point;
                Point oOrigin = oInput[1].GetInput() as Point;

                // The identifier stored at pick time is turned back into a live model object here.
                m_oInputs.InputPart = oModel.SelectModelObject(oInput[0].GetInput() as Tekla.Structures.Identifier);
                // The picked points are treated as coordinates in the current work plane. Its
                // to-global matrix converts them, so the creator always gets global coordinates
                // whatever plane is active.
                Tekla.Structures.Model.TransformationPlane oCurrentTransformationPlane = oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                // Each transformed point is wrapped in a new Point before it is stored in
                // m_oInputs.
                m_oInputs.OriginPoint = new Point(oCurrentTransformationPlane.TransformationMatrixToGlobal.Transform(oOrigin));
                m_oInputs.DirectionPoint1 = new Point(oCurrentTransformationPlane.TransformationMatrixToGlobal.Transform(oDirectionPoint1));
                m_oInputs.DirectionPoint2 = new Point(oCurrentTransformationPlane.TransformationMatrixToGlobal.Transform(oDirectionPoint2));
            }
            catch
            {
                // Every exception is swallowed here. The only sign of failure is the false result.
                bResult = false;
            }
            return bResult;
        }       

        /// <summary>
        /// The stages run in order: defaults, inputs, creator data, readiness check, creator
        /// Initialize, then InsertModelObjects. Failures show only as message boxes. The method
        /// returns true on every path.
        /// </summary>
        public override bool Run(List<InputDefinition> oInput)
        {
            ModelObjectCreatorData oModelObjectCreatorData = new ModelObjectCreatorData();

            try
            {
                // A failure to set defaults shows a message but does not stop the run. Later
                // stages then read whatever values the dialog holds.
                if (!SetInputDefaultValues())
                {
                    MessageBox.Show("Error occured setting default values.");
                }
                // When SetInputData returns false, no message is shown and Run goes straight to
                // its final return.
                if (SetInputData(oInput))
                {
                    // `&&` short-circuits, so each stage runs only if the one before it returned
                    // true. InsertModelObjects is never reached without a successful Initialize.
                    if (InitializeModelObjectCreatorData(ref oModelObjectCreatorData) && oModelObjectCreatorData.IsInitialized() && 
                        m_oModelObjectCreator.Initialize(oModelObjectCreatorData, m_oInputs) && m_oModelObjectCreator.InsertModelObjects())
                        return true;
                    else
                    {
                        MessageBox.Show("Error occured in ModelObjectCreator class.");                        
                    }
                } 
            }
            catch(Exception e)
            {
                // Any exception thrown by the stages above is shown with its full text and then
                // absorbed.
                MessageBox.Show(e.ToString());
            }
            return true;
        }

        /// <summary>
        /// Replaces each dialog value the user left unset with a fixed default and writes it back
        /// into m_oDialogData. Enums are compared against their DEFAULT_VALUE member; other fields
        /// are tested with the IsDefaultValue overloads of PluginBase. For example, an unset
        /// dAnchorTopLength becomes 100.0. An unset angle setting becomes opening 30, rotation 0,
        /// which gives 15° on both anchor sides.
        /// </summary>
        private bool SetInputDefaultValues()
        {
            bool kResult = true;
            try
            {
                if (m_oDialogData.eLoopTopOpeningAndRotationAngle == UIData.eLoopTopAngles.DEFAULT_VALUE)
                    m_oDialogData.eLoopTopOpeningAndRotationAngle = UIData.eLoopTopAngles.OPENING_30_ROTATION_0;
                if (m_oDialogData.eLeftLoopBendingType == UIData.eBendingTypes.DEFAULT_VALUE)
                    m_oDialogData.eLeftLoopBendingType = UIData.eBendingTypes.ANCHOR_STRAIGHT;
                if (m_oDialogData.eRightLoopBendingType == UIData.eBendingTypes.DEFAULT_VALUE)
                    m_oDialogData.eRightLoopBendingType = UIData.eBendingTypes.ANCHOR_STRAIGHT;
                if (m_oDialogData.eLoopExtrusionOutOfConcreteType == UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE)
                    m_oDialogData.eLoopExtrusionOutOfConcreteType = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;
                if (IsDefaultValue(m_oDialogData.dAnchorTopLength))
                    m_oDialogData.dAnchorTopLength = 100.0;
                if (IsDefaultValue(m_oDialogData.dAnchorLeftVerticalLength))
                    m_oDialogData.dAnchorLeftVerticalLength = 500.0;
                if (IsDefaultValue(m_oDialogData.dAnchorLeftVerticalLengthFromOpening))
                    m_oDialogData.dAnchorLeftVerticalLengthFromOpening = 100.0;
                if (IsDefaultValue(m_oDialogData.dAnchorRightVerticalLength))
                    m_oDialogData.dAnchorRightVerticalLength = 500.0;
                if (IsDefaultValue(m_oDialogData.dAnchorRightVerticalLengthFromOpening))
                    m_oDialogData.dAnchorRightVerticalLengthFromOpening = 100.0;
                if (m_oDialogData.eRecessCreation == UIData.eRecessCreationOptions.DEFAULT_VALUE)
                    m_oDialogData.eRecessCreation = UIData.eRecessCreationOptions.NO_RECESS;
                if (IsDefaultValue(m_oDialogData.dGroutInclinationWidth))
                    m_oDialogData.dGroutInclinationWidth = 25.0;
                if (IsDefaultValue(m_oDialogData.dGroutHeight))
                    m_oDialogData.dGroutHeight = 25.0;
                if (IsDefaultValue(m_oDialogData.dGroutOffsetFromRebar))
                    m_oDialogData.dGroutOffsetFromRebar = 20.0;
                if (m_oDialogData.eBarGrade == UIData.eBarGrades.DEFAULT_VALUE)
                    m_oDialogData.eBarGrade = UIData.eBarGrades.INDEX_S235JR;
                // Size falls back to Automatic. That maps to the "Automatic" size string and to
                // EnumSALoops.AUTOMATIC for the brochure lookups.
                if (m_oDialogData.eLoopSize == UIData.eLoopSizes.DEFAULT_VALUE)
                    m_oDialogData.eLoopSize = UIData.eLoopSizes.INDEX_SIZE_AUTOMATIC;
                if (IsDefaultValue(m_oDialogData.sAnchorPrefix))
                    m_oDialogData.sAnchorPrefix = "EB_SA";
                if (IsDefaultValue(m_oDialogData.iAnchorStartNumber))
                    m_oDialogData.iAnchorStartNumber = 1;
                if (IsDefaultValue(m_oDialogData.dProductWeight))
                    m_oDialogData.dProductWeight = 0.0;
                // The lifting angle default is in degrees. EnumMapper converts it to radians, so
                // 45 becomes about 0.785.
                if (IsDefaultValue(m_oDialogData.dAngleOfLifting))
                    m_oDialogData.dAngleOfLifting = 45.0;
                if (IsDefaultValue(m_oDialogData.dConcreteCoverThickness))
                    m_oDialogData.dConcreteCoverThickness = 30.0;
                if (IsDefaultValue(m_oDialogData.dConcreteCoverTolerance))
                    m_oDialogData.dConcreteCoverTolerance = 10.0;
                if (IsDefaultValue(m_oDialogData.dDynamicCoefficient))
                    m_oDialogData.dDynamicCoefficient = 1.6;
                if (IsDefaultValue(m_oDialogData.dLoopPercentOfElementWeight))
                    m_oDialogData.dLoopPercentOfElementWeight = 50.0;
                if (m_oDialogData.eConcreteCoverAutomaticOrCustom == UIData.eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE)
                    m_oDialogData.eConcreteCoverAutomaticOrCustom = UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC;
                if (m_oDialogData.eOpenCapacityCheckCalculator == UIData.eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE)
                    m_oDialogData.eOpenCapacityCheckCalculator = UIData.eOpenCapacityCheckCalculatorOptions.NO;
            }
            catch
            {
                // Any exception while setting defaults gives false. Defaults assigned before the
                // exception stay in place.
                kResult = false;
            }
            return kResult;
        }
        #endregion
    }    

    /// <summary>
    /// Static conversions from dialog enums and numbers into the strings, brochure types, geometry
    /// enums, booleans and radian values the creator data uses. Each method starts from a fallback
    /// result and replaces it only when the input matches a listed case.
    /// </summary>
    public class EnumMapper
    {
        private const string STRING_BAR_GRADE_S235JR = "S235JR";

        /// <summary>
        /// Size string returned when the size enum matches none of the listed sizes, including the
        /// automatic option.
        /// </summary>
        private const string STRING_BAR_SIZE_AUTOMATIC = "Automatic";
        private const string STRING_BAR_SIZE_12 = "12";
        private const string STRING_BAR_SIZE_16 = "16";
        private const string STRING_BAR_SIZE_20 = "20";
        private const string STRING_BAR_SIZE_25 = "25";
        private const string STRING_BAR_SIZE_32 = "32";

        /// <summary>
        /// Maps several size variants to one diameter string. For example, INDEX_SIZE_25LX,
        /// INDEX_SIZE_25L and INDEX_SIZE_25 all give "25". Any unlisted value keeps "Automatic".
        /// </summary>
        public static string MapEnumToSizeString(UIData.eLoopSizes eSize)
        {
            string kStringSize = STRING_BAR_SIZE_AUTOMATIC;
            if (eSize == UIData.eLoopSizes.INDEX_SIZE_12)
                kStringSize = STRING_BAR_SIZE_12;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_16L || eSize == UIData.eLoopSizes.INDEX_SIZE_16)
                kStringSize = STRING_BAR_SIZE_16;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_20L || eSize == UIData.eLoopSizes.INDEX_SIZE_20)
                kStringSize = STRING_BAR_SIZE_20;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_25LX || eSize == UIData.eLoopSizes.INDEX_SIZE_25L || eSize == UIData.eLoopSizes.INDEX_SIZE_25)
                kStringSize = STRING_BAR_SIZE_25;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_32L || eSize == UIData.eLoopSizes.INDEX_SIZE_32)
                kStringSize = STRING_BAR_SIZE_32;
            return kStringSize;
        }

        /// <summary>
        /// One brochure loop type per dialog size, so the variants kept apart here are merged in
        /// MapEnumToSizeString. Unlisted values give EnumSALoops.AUTOMATIC.
        /// </summary>
        public static ValneMex.IxnovanSABrochure.EnumSALoops MapEnumToSALoopType(UIData.eLoopSizes eSize)
        {
            ValneMex.IxnovanSABrochure.EnumSALoops kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.AUTOMATIC;

            if (eSize == UIData.eLoopSizes.INDEX_SIZE_12)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA12;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_16L)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA16L;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_16)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA16;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_20L)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA20L;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_20)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA20;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_25LX)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA25LX;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_25L)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA25L;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_25)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA25;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_32L)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA32L;
            else if (eSize == UIData.eLoopSizes.INDEX_SIZE_32)
                kSALoopSize = ValneMex.IxnovanSABrochure.EnumSALoops.SA32;
            return kSALoopSize;
        }

        /// <summary>
        /// Only S235JR is mapped. Any other grade value returns string.Empty.
        /// </summary>
        public static string MapEnumToBarGrade(UIData.eBarGrades eGrade)
        {
            string kGrade = string.Empty;
            if (eGrade == UIData.eBarGrades.INDEX_S235JR)
                kGrade = STRING_BAR_GRADE_S235JR;
            return kGrade;
        }

        /// <summary>
        /// An unlisted bending type, DEFAULT_VALUE included, gives NOT_DEFINED rather than
        /// STRAIGHT, which the data's readiness check rejects.
        /// </summary>
        public static LoopGeometryData.eBendingTypes MapEnumToBendingType(UIData.eBendingTypes eBendingType)
        {
            LoopGeometryData.eBendingTypes eGeometryObjectBendingType = LoopGeometryData.eBendingTypes.NOT_DEFINED;

            if (eBendingType == UIData.eBendingTypes.ANCHOR_BENDED_OPENING_INSIDE_ELEMENT)
            {
                eGeometryObjectBendingType = LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT;
            }
            else if (eBendingType == UIData.eBendingTypes.ANCHOR_BENDED_FROM_ELEMENT_TOP)
            {
                eGeometryObjectBendingType = LoopGeometryData.eBendingTypes.BENT_FROM_ELEMENT_TOP;
            }
            else if (eBendingType == UIData.eBendingTypes.ANCHOR_STRAIGHT)
            {
                eGeometryObjectBendingType = LoopGeometryData.eBendingTypes.STRAIGHT;
            }
            return eGeometryObjectBendingType;
        }

        // convert the input from degrees to rads
        public static double GetLiftingAngleInRadiansInLoopCoordinateSystem(double dAngleOfLifting)
        {
            double dLiftingAngleInRadiansInLoopCoordinateSystem = 0.0;

            // The 0.0 set above is always overwritten. The converted degrees are returned, for
            // example 45 becomes about 0.7854 radians.
            dLiftingAngleInRadiansInLoopCoordinateSystem = UnitConversions.ConvertToRadians(dAngleOfLifting);

            return dLiftingAngleInRadiansInLoopCoordinateSystem;
        }

        // Angles used for Loop geometry are Opening Angle -> O and Loop Rotation Angle -> R.
        // User input values are: 
        // 30 degrees -> O = 30 and R = 0
        // 45 degrees -> O = 30 and R = 15
        public static double MapEnumToLoopOpeningAngleInRadians(UIData.eLoopTopAngles eAngles)
        {
            // Both listed options give a 30° opening. Any other value leaves 0, which is still
            // passed through the conversion and returns 0 radians.
            double dOpeningAngle = 0.0;
            if (eAngles == UIData.eLoopTopAngles.OPENING_30_ROTATION_0)
                dOpeningAngle = 30.0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_30_ROTATION_15) 
                dOpeningAngle = 30.0;

            dOpeningAngle = UnitConversions.ConvertToRadians(dOpeningAngle);

            return dOpeningAngle;
        }

        /// <summary>
        /// 0° for OPENING_30_ROTATION_0 and 15° (about 0.2618 rad) for OPENING_30_ROTATION_15. Any
        /// other value gives 0. Together with the opening angle, this sets the anchor side angles
        /// in InitializeModelObjectCreatorData.
        /// </summary>
        public static double MapEnumToLoopRotationAngleInRadians(UIData.eLoopTopAngles eAngles)
        {
            double dRotationAngle = 0.0;
            if (eAngles == UIData.eLoopTopAngles.OPENING_30_ROTATION_0)
                dRotationAngle = 0.0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_30_ROTATION_15)
                dRotationAngle = 15.0;

            dRotationAngle = UnitConversions.ConvertToRadians(dRotationAngle);

            return dRotationAngle;
        }

        /// <summary>
        /// Only AUTOMATIC gives true. DEFAULT_VALUE would give false, but Run replaces it with
        /// AUTOMATIC before this is called.
        /// </summary>
        public static bool IsAutomaticExtrusionType(UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions eExtrusionType)
        {
            bool bIsAutomatic = false;
            if (eExtrusionType == UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC)
            {
                bIsAutomatic = true;
            }
            return bIsAutomatic;
        }

        /// <summary>
        /// Only CREATE_RECESS gives true. Every other option, including DEFAULT_VALUE, gives false.
        /// </summary>
        public static bool IsRecessCreated(UIData.eRecessCreationOptions eRecessCreation)
        { 
            bool bIsRecessCreated = false;
            if (eRecessCreation == UIData.eRecessCreationOptions.CREATE_RECESS)
                bIsRecessCreated = true;
            return bIsRecessCreated;
        }

        /// <summary>
        /// Only AUTOMATIC gives true. Any other option means the custom thickness is meant to
        /// apply.
        /// </summary>
        public static bool IsConcreteCoverThicknessAutomatic(UIData.eConcreteCoverAutomaticOrCustomOptions eIsAutomatic)
        {
            bool bIsAutomatic = false;
            if (eIsAutomatic == UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC)
            {
                bIsAutomatic = true;
            }
            return bIsAutomatic;
        }

        /// <summary>
        /// Only YES gives true. The default filled in by Run is NO, so the calculator opens only
        /// when the user asks for it.
        /// </summary>
        public static bool OpenCapacityCheckCalculator(UIData.eOpenCapacityCheckCalculatorOptions eOpenCalculator)
        {
            bool bIsYes = false;
            if (eOpenCalculator == UIData.eOpenCapacityCheckCalculatorOptions.YES)
                bIsYes = true;
            return bIsYes;
        }
    }
    enum REBAR_SIDE_TYPE_STATE
    {
        STRAIGHT,
        SKEWED
    }
}
