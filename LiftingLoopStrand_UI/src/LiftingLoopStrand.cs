/*
 * Reads a picked part and three picked points, fills a data object from the plugin's dialog values
 * and hands both to a model-object creator, which inserts the strand lifting loop into the Tekla
 * Structures model. DefineInput collects the picks in a fixed order, and SetInputData reads them
 * back by index and converts the points to global coordinates. Run first writes default values
 * into the shared dialog data (m_oDialogData), then InitializeModelObjectCreatorData copies that
 * data into the creator's input, so the defaulting step must run before the copy. Errors are
 * reported in message boxes, and Run reports success to Tekla in every case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;

namespace LiftingLoopStrand_UI_Namespace
{
	/// <summary>
	/// The plugin name and the full type name of the dialog form link this class to its user
	/// interface; changing either string breaks that link.
	/// </summary>
	[Plugin("LiftingLoopStrand")]
	[PluginUserInterface("LiftingLoopStrand_UI_Namespace.LiftingLoopStrandForm")]
	public class LiftingLoopStrand : PluginBase
	{
        /// <summary>
        /// Every small part this plugin creates gets this class value; there is no dialog field for
        /// it.
        /// </summary>
        const int DEFAULT_LOOP_PART_CLASS = 100;
        const string WARNING = "Warning";
		/// <summary>
		/// Dialog values shared by the methods below; SetInputDefaultValues changes it in place
		/// before it is read.
		/// </summary>
		private UIData m_oDialogData;
        /// <summary>
        /// Built once per instance from the minimum radius, so the message always quotes the same
        /// figure that SetInputDefaultValues enforces.
        /// </summary>
        private string TOP_BENDING_RADIUS_VALUE_TOO_SMALL_USING_DEFAULT = "Selected bending radius was too small, using minimum value of " + DefaultUIValues.DefaultBendingRadiusForStrandTopPart + ".";
        private LiftingLoopStrand_BL_Namespace.Inputs m_oInputs;
        private LiftingLoopStrand_BL_Namespace.ModelObjectCreator m_oModelObjectCreator;


		/// <summary>
		/// Each instance gets a new Inputs and ModelObjectCreator, so no picked geometry or creator
		/// state carries over between instances.
		/// </summary>
		public LiftingLoopStrand(UIData oData)
		{
            m_oDialogData = oData;
            m_oInputs = new LiftingLoopStrand_BL_Namespace.Inputs();
            m_oModelObjectCreator = new LiftingLoopStrand_BL_Namespace.ModelObjectCreator();
		}

		/// <summary>
		/// The order of the picks fixes the list order that SetInputData relies on: index 0 is the
		/// part identifier, 1 the origin and 2 and 3 the two direction points.
		/// </summary>
		public override List<InputDefinition> DefineInput()
		{
			List<InputDefinition> oPointList = new List<InputDefinition>();

            Picker oPicker = new Picker();
            ModelObject pickedPart = oPicker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART);
            Point oOrigin = oPicker.PickPoint();
            Point oDir1 = oPicker.PickPoint();
            Point oDir2 = oPicker.PickPoint();
            
            // Only the part's Identifier is stored, not the part itself; SetInputData selects the
            // part again from the model with it.
            oPointList.Add(new InputDefinition(pickedPart.Identifier));
            oPointList.Add(new InputDefinition(oOrigin));
            oPointList.Add(new InputDefinition(oDir1));
            oPointList.Add(new InputDefinition(oDir2));
			
			return oPointList;
		}




        // Initialize all the ModelObjectCreatorData related variables
        private bool InitializeModelObjectCreatorData(ref LiftingLoopStrand_BL_Namespace.ModelObjectCreatorData oModelObjectCreatorData)
        {
            //Loop
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dBendingRadius = m_oDialogData.dBendingRadius;  
            // Grade and size both come from the one combined grade-and-size choice, so they can't
            // be set independently of each other.
            oModelObjectCreatorData.oObjects.oLoop.oAttributes.sGrade                     = EnumMappers.MapEnumToGrade(m_oDialogData.eGradeAndSize); 
            oModelObjectCreatorData.oObjects.oLoop.oAttributes.sSize                      = EnumMappers.MapEnumToSize(m_oDialogData.eGradeAndSize);
            oModelObjectCreatorData.oObjects.oLoop.oAttributes.iNumberOfStrands           = EnumMappers.MapEnumToNumberOfStrands(m_oDialogData.eNumberOfStrands); 
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians       = EnumMappers.MapEnumToLoopOpeningAngleInRadians(m_oDialogData.eLoopTopOpeningAndRotationAngle);
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians      = EnumMappers.MapEnumToLoopRotationAngleInRadians(m_oDialogData.eLoopTopOpeningAndRotationAngle);
            // The top length is copied even when the flag on the next line marks the extrusion as
            // automatic; the creator receives both values.
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface = m_oDialogData.dLoopTopLength;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.bAutomaticExtrusionFromConcreteSurface   = EnumMappers.IsAutomaticExtrusionType(m_oDialogData.eLoopExtrusionOutOfConcreteType);
            // The left anchor angle is half the opening plus the rotation, and the right one is
            // half the opening minus it. For example, with an opening of π/4 and a rotation of
            // π/8, left = π/8 + π/8 = π/4 and right = π/8 − π/8 = 0. A zero rotation leaves the
            // loop symmetric.
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = oModelObjectCreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians / 2 + oModelObjectCreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = oModelObjectCreatorData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians / 2 - oModelObjectCreatorData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepth = m_oDialogData.dLoopLeftVerticalLength;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening = m_oDialogData.dLoopLeftVerticalLengthFromOpening;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepth = m_oDialogData.dLoopRightVerticalLength;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening = m_oDialogData.dLoopRightVerticalLengthFromOpening;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dLength = m_oDialogData.dLoopLength;
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dLength2 = m_oDialogData.dLoopLength2;
            // The cover tolerance goes both to the loop geometry and, further down, to the
            // capacity check values, so both take the same dialog figure.
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.dConcreteCoverTolerance = m_oDialogData.dConcreteCoverTolerance;
            //Grout recess
            oModelObjectCreatorData.oObjects.oRecess.bToBeCreated                = EnumMappers.IsRecessCreated(m_oDialogData.eRecessCreation);  
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.eLeftBending        = EnumMappers.MapEnumToBendingType(m_oDialogData.eLeftLoopBendingType);    
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.eRightBending       = EnumMappers.MapEnumToBendingType(m_oDialogData.eRightLoopBendingType);
            oModelObjectCreatorData.oObjects.oLoop.oGeometry.eLengthDefinitionType = EnumMappers.MapEnumToLengthDefinitionType(m_oDialogData.eLoopLengthType);
            oModelObjectCreatorData.oObjects.oRecess.dHeight                     = m_oDialogData.dGroutHeight;    
            oModelObjectCreatorData.oObjects.oRecess.dInclinationWidth           = m_oDialogData.dGroutInclinationWidth;
            oModelObjectCreatorData.oObjects.oRecess.dOffsetFromBar              = m_oDialogData.dGroutOffsetFromRebar;
            //Small Part
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.iClass                      = DEFAULT_LOOP_PART_CLASS;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.sPrefix                     = m_oDialogData.sLoopPrefix;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.iStartNumber                = m_oDialogData.iLoopStartNumber;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.sName                       = m_oDialogData.sProductName;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.sProductDescription         = m_oDialogData.sProductDescription;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.sProductCode                = m_oDialogData.sProductCode;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.sFinish                     = m_oDialogData.sFinish;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.sProductUnit                = m_oDialogData.sProductUnit;
            oModelObjectCreatorData.oObjects.oSmallPart.oAttributes.dProductWeight              = m_oDialogData.dProductWeight;
            //CapacityCheckValues
            oModelObjectCreatorData.oCapacityCheckValues.oMaterial.oConcrete.dLiftingStrength = EnumMappers.MapEnumToLiftingStrength(m_oDialogData.eLiftingStrength);
            oModelObjectCreatorData.oCapacityCheckValues.oMaterial.oConcrete.bHasGoodBondConditions = EnumMappers.MapEnumToBondCondition(m_oDialogData.eBondCondition);
            // The lifting angle from the dialog is converted by the mapper into radians in the
            // loop's coordinate system; this is not a plain degree-to-radian copy of the field.
            oModelObjectCreatorData.oCapacityCheckValues.dLiftingAngleInRadiansInLoopCoordinateSystem = EnumMappers.GetLiftingAngleInRadiansInLoopCoordinateSystem(m_oDialogData.dAngleOfLifting);
            oModelObjectCreatorData.oCapacityCheckValues.dDynamicCoefficient                     = m_oDialogData.dDynamicCoefficient;
            oModelObjectCreatorData.oCapacityCheckValues.dLoopPercentOfElementWeight             = m_oDialogData.dLoopPercentOfElementWeight;
            oModelObjectCreatorData.oCapacityCheckValues.bBentWithinPipe                         = EnumMappers.IsBentWithinPipe(m_oDialogData.eBentWithinPipe); 
            oModelObjectCreatorData.oCapacityCheckValues.dLiftingDeviceDiameter                  = m_oDialogData.dLiftingDeviceDiameter;
            oModelObjectCreatorData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic        = EnumMappers.IsConcreteCoverThicknessAutomatic(m_oDialogData.eConcreteCoverAutomaticOrCustom);
            oModelObjectCreatorData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart   = m_oDialogData.dConcreteCoverThicknessOnStraightPart;
            oModelObjectCreatorData.oCapacityCheckValues.dConcreteCoverThicknessAtBending        = m_oDialogData.dConcreteCoverThicknessAtBending;
            oModelObjectCreatorData.oCapacityCheckValues.dConcreteCoverTolerance                 = m_oDialogData.dConcreteCoverTolerance;
            // Whether the capacity check calculator opens is handed on as a flag; this class never
            // opens it.
            oModelObjectCreatorData.oCapacityCheckValues.bOpenCapacityCheckCalculator            = EnumMappers.OpenCapacityCheckCalculator(m_oDialogData.eOpenCapacityCheckCalculator);

            // Always returns true, so the first test in Run's chain never fails; any real check of
            // the filled data is left to IsInitialized.
            return true;
        }

        // Set necessary input data for the Inputs class
        private bool SetInputData(List<InputDefinition> oInput)
        {
            // Stays true unless something in the try block throws.
            bool bSuccess = true;
            try
            {
                // A new Model object gives access to the model that is currently open.
                Tekla.Structures.Model.Model pModel = new Tekla.Structures.Model.Model();

                // The points are read by the same indexes that DefineInput used when it added them
                // to the list.
                Point dir2 = oInput[3].GetInput() as Point;
                Point dir1 = oInput[2].GetInput() as Point;
                Point origin = oInput[1].GetInput() as Point;

                // The part is selected again from the model by its stored Identifier.
                m_oInputs.InputPartAsModelObject = pModel.SelectModelObject(oInput[0].GetInput() as Identifier);
                // The current work plane is read when Run executes. The stored points are treated
                // as coordinates of that plane and converted to global ones, so that the creator
                // gets positions that don't depend on the user's work plane.
                TransformationPlane transformationPlane = pModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                // A new Point is made from each transformed result, and that point is stored in
                // Inputs.
                m_oInputs.OriginPoint = new Point(transformationPlane.TransformationMatrixToGlobal.Transform(origin));
                m_oInputs.DirectionPoint1 = new Point(transformationPlane.TransformationMatrixToGlobal.Transform(dir1));
                m_oInputs.DirectionPoint2 = new Point(transformationPlane.TransformationMatrixToGlobal.Transform(dir2));
            }
            catch
            {
                // Any exception during reading, selection or transformation makes the method
                // return false. Run then skips creation without showing a message.
                bSuccess = false;
            }

            return bSuccess;
        }


		/// <summary>
		/// Steps run in a fixed order: defaults, then input conversion, then data fill, then
		/// creator initialisation and insertion.
		/// </summary>
		public override bool Run(List<InputDefinition> oInput)
		{
            // A new data object is created on each run, so values from a previous run can't leak
            // into it.
            LiftingLoopStrand_BL_Namespace.ModelObjectCreatorData oModelObjectCreatorData = new LiftingLoopStrand_BL_Namespace.ModelObjectCreatorData();
			try
			{
                // A failure while defaulting only shows a message. Execution continues with
                // whatever fields were already set.
                if (!SetInputDefaultValues())
                {
                    MessageBox.Show("Error occured setting default values.");
                }
                // When the inputs can't be read, nothing is created and no message is shown here.
                if(SetInputData(oInput))
                {
                    // The || chain short-circuits. Each step runs only when every earlier one
                    // returned true, so objects are inserted only after the data is filled,
                    // reports itself initialised and the creator accepts it together with the
                    // inputs.
                    if (!InitializeModelObjectCreatorData(ref oModelObjectCreatorData) ||
                        !oModelObjectCreatorData.IsInitialized() ||
                        !m_oModelObjectCreator.Initialize(oModelObjectCreatorData, m_oInputs) ||
                        !m_oModelObjectCreator.InsertModelObjects())
                    {
                        // One message covers all four steps, so it doesn't say which of them
                        // failed.
                        MessageBox.Show("Error occured in ModelObjectCreator class.");
                    }
                }
			}
			catch (Exception Exc)
			{
				// Any exception from the steps above is shown as its full text instead of being
				// passed on to the caller.
				MessageBox.Show(Exc.ToString());
			}

            // Returns true even after an error. The failure is visible to the user only through
            // the message boxes.
            return true;
		}

        /**
         * When you open the dialog, only the fields whose values
         * have been saved, have values. Here, all the fields that don't
         * have a value are given a default value.
         */
        private bool SetInputDefaultValues()
        {
            // Stays true unless an exception occurs while defaults are assigned.
            bool bSuccess = true;
            try
            {
                // Enum fields use a DEFAULT_VALUE member to mark "never set", and that member is
                // replaced with a concrete option. A value chosen by the user is left as it is.
                if (m_oDialogData.eLoopTopOpeningAndRotationAngle == UIData.eLoopTopAngles.DEFAULT_VALUE) m_oDialogData.eLoopTopOpeningAndRotationAngle = UIData.eLoopTopAngles.OPENING_45_ROTATION_22_5;

                // An unset radius gets the default, the same figure used in the warning text.
                if (IsDefaultValue(m_oDialogData.dBendingRadius))
                {
                    m_oDialogData.dBendingRadius = DefaultUIValues.DefaultBendingRadiusForStrandTopPart;
                }
                else if (m_oDialogData.dBendingRadius < DefaultUIValues.DefaultBendingRadiusForStrandTopPart)
                {
                    MessageBox.Show(TOP_BENDING_RADIUS_VALUE_TOO_SMALL_USING_DEFAULT, WARNING);
                    m_oDialogData.dBendingRadius = DefaultUIValues.DefaultBendingRadiusForStrandTopPart;
                }

                // The extrusion type defaults to automatic. In that case the top length defaulted
                // below is still kept in the data.
                if (m_oDialogData.eLoopExtrusionOutOfConcreteType == UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE) m_oDialogData.eLoopExtrusionOutOfConcreteType = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;
                
                // The two sides get different default bending types, so an unset dialog gives a
                // loop that isn't mirrored.
                if (m_oDialogData.eLeftLoopBendingType == UIData.eBendingTypes.DEFAULT_VALUE) m_oDialogData.eLeftLoopBendingType = UIData.eBendingTypes.BENT_BEFORE_OPENING_INSIDE_ELEMENT_TO_OPPOSITE_DIRECTION;
                if (m_oDialogData.eRightLoopBendingType == UIData.eBendingTypes.DEFAULT_VALUE) m_oDialogData.eRightLoopBendingType = UIData.eBendingTypes.BENT_BEFORE_OPENING_INSIDE_ELEMENT;

                if (m_oDialogData.eLoopLengthType == UIData.eLoopLenghtOptions.DEFAULT_VALUE) m_oDialogData.eLoopLengthType = UIData.eLoopLenghtOptions.ANCHORING_LENGTH_BY_LIFTING_STRENGTH;
                // Numeric fields get these figures only when IsDefaultValue reports them unset. A
                // value entered by the user, even an unusual one, is kept without any range check
                // here.
                if (IsDefaultValue(m_oDialogData.dLoopTopLength))              m_oDialogData.dLoopTopLength = 100;
                if (IsDefaultValue(m_oDialogData.dLoopLeftVerticalLength))     m_oDialogData.dLoopLeftVerticalLength = 500;
                if (IsDefaultValue(m_oDialogData.dLoopLeftVerticalLengthFromOpening)) m_oDialogData.dLoopLeftVerticalLengthFromOpening = 100;
                if (IsDefaultValue(m_oDialogData.dLoopRightVerticalLength))    m_oDialogData.dLoopRightVerticalLength = 500;
                if (IsDefaultValue(m_oDialogData.dLoopRightVerticalLengthFromOpening)) m_oDialogData.dLoopRightVerticalLengthFromOpening = 100;
                if (IsDefaultValue(m_oDialogData.dLoopLength))                 m_oDialogData.dLoopLength = 2000;
                if (IsDefaultValue(m_oDialogData.dLoopLength2))                m_oDialogData.dLoopLength2 = 2000;
                // Unless chosen otherwise, no grout recess is created, but the three recess sizes
                // below are still defaulted and passed on.
                if (m_oDialogData.eRecessCreation == UIData.eRecessCreationOptions.DEFAULT_VALUE)  m_oDialogData.eRecessCreation = UIData.eRecessCreationOptions.NO_RECESS;
                if (IsDefaultValue(m_oDialogData.dGroutInclinationWidth))      m_oDialogData.dGroutInclinationWidth = 25;
                if (IsDefaultValue(m_oDialogData.dGroutHeight))                m_oDialogData.dGroutHeight = 25;
                if (IsDefaultValue(m_oDialogData.dGroutOffsetFromRebar))       m_oDialogData.dGroutOffsetFromRebar = 20;

                // The strand count defaults to the automatic option, and the mapper then decides
                // the number.
                if (m_oDialogData.eNumberOfStrands == UIData.eNumberOfStrandOptions.DEFAULT_VALUE) m_oDialogData.eNumberOfStrands = UIData.eNumberOfStrandOptions.N_STRANDS_AUTOMATIC;
                if (m_oDialogData.eGradeAndSize == UIData.eGradeAndSizeOptions.DEFAULT_VALUE) m_oDialogData.eGradeAndSize = UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_12_5;

                // Text fields are defaulted only when unset. The product description, code, finish
                // and unit have no default here and are passed on as they are.
                if (IsDefaultValue(m_oDialogData.sProductName))                m_oDialogData.sProductName = "STRAND_LOOP";
                if (IsDefaultValue(m_oDialogData.sLoopPrefix))                 m_oDialogData.sLoopPrefix = "EB_LLS";
                if (IsDefaultValue(m_oDialogData.iLoopStartNumber))            m_oDialogData.iLoopStartNumber = 1;
                // The weight default is zero, so an unset weight stays zero and is not left as a
                // marker value.
                if (IsDefaultValue(m_oDialogData.dProductWeight))              m_oDialogData.dProductWeight = 0;
                if (IsDefaultValue(m_oDialogData.dAngleOfLifting))             m_oDialogData.dAngleOfLifting = 45;
                if (IsDefaultValue(m_oDialogData.dConcreteCoverThicknessOnStraightPart)) m_oDialogData.dConcreteCoverThicknessOnStraightPart = 30;
                if (IsDefaultValue(m_oDialogData.dConcreteCoverThicknessAtBending))      m_oDialogData.dConcreteCoverThicknessAtBending = 60;
                if (IsDefaultValue(m_oDialogData.dConcreteCoverTolerance))      m_oDialogData.dConcreteCoverTolerance = 10;
                // Capacity check inputs: dynamic coefficient, share of element weight carried by
                // the loop and lifting device diameter are filled only when unset.
                if (IsDefaultValue(m_oDialogData.dDynamicCoefficient))              m_oDialogData.dDynamicCoefficient = 1.6;
                if (IsDefaultValue(m_oDialogData.dLoopPercentOfElementWeight))      m_oDialogData.dLoopPercentOfElementWeight = 50;
                if (IsDefaultValue(m_oDialogData.dLiftingDeviceDiameter))           m_oDialogData.dLiftingDeviceDiameter = 65;

                // The capacity check enums default to the options named here. The concrete
                // strength and bond condition then reach the data through the mappers.
                if (m_oDialogData.eLiftingStrength == UIData.eLiftingStrengths.DEFAULT_VALUE) m_oDialogData.eLiftingStrength = UIData.eLiftingStrengths.INDEX_20;
                if (m_oDialogData.eBondCondition == UIData.eBondConditions.DEFAULT_VALUE) m_oDialogData.eBondCondition = UIData.eBondConditions.GOOD;
                if (m_oDialogData.eBentWithinPipe == UIData.eBentWithinPipeOptions.DEFAULT_VALUE) m_oDialogData.eBentWithinPipe = UIData.eBentWithinPipeOptions.YES;
                if (m_oDialogData.eConcreteCoverAutomaticOrCustom == UIData.eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE) m_oDialogData.eConcreteCoverAutomaticOrCustom = UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC;
                if (m_oDialogData.eOpenCapacityCheckCalculator == UIData.eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE) m_oDialogData.eOpenCapacityCheckCalculator = UIData.eOpenCapacityCheckCalculatorOptions.NO;
            }
            catch
            {
                // Fields assigned before an exception keep their new values. Only the ones after
                // the failing line stay unset.
                bSuccess = false;
            }

            return bSuccess;
        }
	}
}
