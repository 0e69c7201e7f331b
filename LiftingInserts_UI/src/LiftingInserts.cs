/*
 * Tekla Structures plugin that lets the user pick one cast unit and then builds lifting inserts on
 * it from the dialog settings. It fills unset dialog values with defaults and turns the dialog's
 * integer choices into the enums and fields of a ModelObjectCreatorData. That data and the picked
 * part then go to a ModelObjectCreator, which inserts the model objects. DefineInput supplies the
 * picked object's identifier, and Run receives that list and works in a fixed order:
 * SetInputDefaultValues changes the shared UIData, SetInputData fills the shared Inputs,
 * InitializeModelObjectCreatorData copies UIData into a new data object, and the creator is
 * initialized and then told to insert. Failures are shown in message boxes instead of being
 * thrown, and Run returns true in every case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Tekla.Structures.Plugins;
using LiftingInserts_UI_Namespace;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using LiftingInserts_BL_Namespace;
using Tekla.Structures.Model.UI;

namespace LiftingInserts_UI_Namespace
{
    /// <summary>
    /// The plugin is registered under the name LiftingInserts and opens the dialog class named in
    /// PluginUserInterface. Because the plugin is DEPENDENT on its input object, Tekla runs it
    /// again when the picked cast unit changes.
    /// </summary>
    [Plugin("LiftingInserts")]
    [PluginUserInterface("LiftingInserts_UI_Namespace.LiftingInsertsForm")]
    [InputObjectDependency(PluginBase.InputObjectDependency.DEPENDENT)]
    public class LiftingInserts : PluginBase
    {
        #region Fields

        /// <summary>
        /// Holds the resolved input part for ModelObjectCreator.Initialize. The constructor creates
        /// it once and SetInputData overwrites its part on every Run.
        /// </summary>
        private Inputs m_oInputs;
        /// <summary>
        /// Dialog values handed in by Tekla. SetInputDefaultValues writes into this object in
        /// place, so the defaults it sets are the values that InitializeModelObjectCreatorData
        /// later reads.
        /// </summary>
        private UIData m_oDialogData;
        /// <summary>
        /// One creator per plugin instance. Run calls Initialize on it before InsertModelObjects
        /// every time, so it must not be used before that call.
        /// </summary>
        private ModelObjectCreator m_oModelObjectCreator;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Tekla builds the plugin with the dialog data already filled in. Nothing is read from the
        /// model here; model access starts in Run.
        /// </summary>
        public LiftingInserts(UIData oData)
        {


            // The reference is stored as it is and not copied, so later changes to it in
            // SetInputDefaultValues act on this same UIData instance.
            m_oDialogData = oData;


            // Inputs and the creator are built here so that Run can always dereference them, even
            // when input resolution fails.
            m_oInputs = new Inputs();
            m_oModelObjectCreator = new ModelObjectCreator();


        }

        #endregion Constructors

        #region Plugin Methods

        // This function is used to pick the input objects for the plugin and defines the order of the input
        public override List<InputDefinition> DefineInput()
        {
            #region Variable declarations

            // The list keeps the order of the inputs. Run reads only index 0, so the picked cast
            // unit has to be the first and only entry.
            List<InputDefinition> oInput = new List<InputDefinition>();
            //Do not use Input as variable name!!
            #endregion Variable declarations

            try
            {
                // Picking keeps going until an acceptable object is chosen. An invalid pick shows
                // an error and asks again instead of ending the plugin.
                Picker oPicker = new Picker();
                // Stays true while no valid object has been taken. It is cleared only in the
                // branch that adds an input, and that ends the loop.
                bool bTypePicked = true;

                while (bTypePicked == true)
                {
                    // Any exception thrown while picking goes to the catch below, which leaves the
                    // list empty, so Tekla gets no input at all.
                    ModelObject oPickedObject = oPicker.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT, "Pick a cast unit");

                    // The check compares exact runtime types, so only objects whose type is
                    // exactly Component or CustomPart are rejected. Every other model object is
                    // accepted as the cast unit.
                    if (oPickedObject.GetType() == typeof(Tekla.Structures.Model.Component) || oPickedObject.GetType() == typeof(CustomPart))
                    {
                        // The message names the rejected type, and control goes back to the loop
                        // for another pick.
                        System.Windows.Forms.MessageBox.Show("The picked object has an invalid type '" + oPickedObject.GetType().ToString() + "', please select a cast unit.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Only the identifier is stored. SetInputData turns it back into a model
                        // object during Run.
                        oInput.Add(new InputDefinition(oPickedObject.Identifier));
                        // Ends the loop after the first acceptable pick, so at most one input is
                        // ever added.
                        bTypePicked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                //Do nothing, didn't pick the object
            }

            // Returns a list with no entries or with one. It is empty only when picking threw an
            // exception.
            return oInput;
        }

        

        /// <summary>
        /// Turns the identifier from DefineInput into a model object for the creator. If the list
        /// is empty or the entry is not an Identifier, the exception is swallowed and
        /// InputPartAsModelObject keeps its previous value.
        /// </summary>
        private void SetInputData(List<InputDefinition> oInput)
        {
            // Errors here are not reported. A missing part only shows up later, if Initialize or
            // InsertModelObjects fail and Run shows its generic message.
            try
            {
                // A Model instance opens the model in which the identifier is looked up. The first
                // input is cast to Tekla.Structures.Identifier, and with "as" a wrong type gives
                // null instead of an exception.
                Model oModel = new Model();
                //top precast as model object
                m_oInputs.InputPartAsModelObject = oModel.SelectModelObject(oInput[0].GetInput() as Tekla.Structures.Identifier);

            }
            catch (Exception ex)
            {
                //Do nothing
            }

        }

        // This is where your plugin will do it's work, called from Tekla when pressing Apply or Modify in the dialog
        public override bool Run(List<InputDefinition> Input)
        {
           
            // A new data object is made on every Run, so values copied during an earlier Apply or
            // Modify are never reused.
            ModelObjectCreatorData oModelObjectDreatorData = new ModelObjectCreatorData();

            // Any exception in the steps below is caught here and shown as full text. Run still
            // returns true after that.
            try
            {

                // Defaults must be written before InitializeModelObjectCreatorData reads UIData.
                // If this step fails, only a warning is shown and the run goes on with whatever
                // values were set before the exception.
                if (SetInputDefaultValues() == false)
                {
                    // The run is not stopped here. The following steps still run with partly
                    // defaulted data.
                    System.Windows.Forms.MessageBox.Show("Error occured setting default values.");
                }

                // The input part is resolved after the defaults and before the creator is
                // initialized, because Initialize reads it from m_oInputs.
                SetInputData(Input);

                // The || chain short-circuits from left to right. The data is filled and checked
                // with IsInitialized, then the creator is initialized with the inputs and this
                // plugin's own ID, and insertion happens last. The first step that returns false
                // skips every step after it.
                if (InitializeModelObjectCreatorData(ref oModelObjectDreatorData) == false || oModelObjectDreatorData.IsInitialized() == false || m_oModelObjectCreator.Initialize(oModelObjectDreatorData, m_oInputs, this.Identifier.ID) == false || m_oModelObjectCreator.InsertModelObjects() == false)
                {
                    // A single message covers all four steps, so it does not say which one failed.
                    System.Windows.Forms.MessageBox.Show("Error occured in ModelObjectCreator class.");

                }


            }


            catch (Exception Exc)
            {

                // The full exception text, including the stack trace, is shown to the user instead
                // of being passed back to Tekla.
                System.Windows.Forms.MessageBox.Show(Exc.ToString());
            }

            // Always returns true, even after a reported error or a caught exception.
            return true;
        }


        /// <summary>
        /// Replaces each dialog field that IsDefaultValue reports as unset with a fixed value.
        /// Fields that are already set are left alone, so the user's choices are kept. It returns
        /// false only if an exception stops it partway, and then the fields before that point have
        /// already been changed.
        /// </summary>
        private bool SetInputDefaultValues()
        {
            #region Variable declarations

            // Starts as true and only the catch block clears it, so reaching the end without an
            // exception counts as success.
            bool bSuccess = true;

            #endregion Variable declarations
            try
            {
                // Unset loop distances become double.MaxValue instead of zero.
                // InitializeModelObjectCreatorData copies that value to oLoops without change.
                if (this.IsDefaultValue(m_oDialogData.dLoopDistanceFromCenterOfGravity) == true)
                    this.m_oDialogData.dLoopDistanceFromCenterOfGravity = double.MaxValue;

                if (this.IsDefaultValue(m_oDialogData.dLoopDistanceFromStartOfElement) == true)
                    this.m_oDialogData.dLoopDistanceFromStartOfElement = double.MaxValue;

                if (this.IsDefaultValue(m_oDialogData.dLoopDistanceFromEndOfElement) == true)
                    this.m_oDialogData.dLoopDistanceFromEndOfElement = double.MaxValue;

                // Index 0 gives TopPartTopFace in InitializeModelObjectCreatorData, so an unset
                // position means the top face of the top part.
                if (this.IsDefaultValue(this.m_oDialogData.iLiftinPartPosition) == true)
                    this.m_oDialogData.iLiftinPartPosition = 0;

                if (this.IsDefaultValue(m_oDialogData.iLiftingLoopDimensionType) == true)
                    this.m_oDialogData.iLiftingLoopDimensionType = 0;

                // *********** Horizontal LiftingLoop


                if (this.IsDefaultValue(this.m_oDialogData.iHorizontalLiftingLoopOffsetType) == true)
                    this.m_oDialogData.iHorizontalLiftingLoopOffsetType = 0;

                // Index 0 gives LoadBearing in the component type mapping.
                if (this.IsDefaultValue(this.m_oDialogData.iHorizontalLiftingLoopComponentType) == true)
                    this.m_oDialogData.iHorizontalLiftingLoopComponentType = 0;

                if (this.IsDefaultValue(this.m_oDialogData.dHorizontalLiftingLoopTransverseOffset) == true)
                    this.m_oDialogData.dHorizontalLiftingLoopTransverseOffset = 0;

                // The default custom component name and the attribute file below are passed to
                // oLoops without change.
                if (this.IsDefaultValue(this.m_oDialogData.sHorizontalLiftingLoopCustomComponentName) == true)
                    this.m_oDialogData.sHorizontalLiftingLoopCustomComponentName = "LIFTING SOCKET";

                if (this.IsDefaultValue(this.m_oDialogData.sHorizontalLiftingLoopStandardFile) == true)
                    this.m_oDialogData.sHorizontalLiftingLoopStandardFile = "standard";

                // Creation type 0 gives AsCustomComponent in the mapping.
                if (this.IsDefaultValue(m_oDialogData.iHorizontalLiftingLoopCreationType) == true)
                    this.m_oDialogData.iHorizontalLiftingLoopCreationType = 0;

                if (this.IsDefaultValue(m_oDialogData.dHorizontalLoopAsCustomComponentOffsetOutsideOfElement) == true)
                    this.m_oDialogData.dHorizontalLoopAsCustomComponentOffsetOutsideOfElement = 0;

                // Default class number for the inner shell. It is copied to
                // oLoops.iInnerShellClass without change.
                if (this.IsDefaultValue(this.m_oDialogData.iInnerShellClass) == true)
                    this.m_oDialogData.iInnerShellClass = 227;






                // ********** Column Lifting

                if (this.IsDefaultValue(this.m_oDialogData.iColumnLiftingType) == true)
                    this.m_oDialogData.iColumnLiftingType = 0;

                // ************** Lifting HOles

                if (this.IsDefaultValue(this.m_oDialogData.iLiftingHoleOffsetType) == true)
                    this.m_oDialogData.iLiftingHoleOffsetType = 0;

                // Stud material 0 gives StaionParlstap and pipe material 0 gives StainlessSat in
                // InitializeModelObjectCreatorData.
                if (this.IsDefaultValue(this.m_oDialogData.iLiftingStudMaterial) == true)
                    this.m_oDialogData.iLiftingStudMaterial = 0;
                
                if (this.IsDefaultValue(this.m_oDialogData.iLiftingHoleReinforcingPipeMaterial) == true)
                    this.m_oDialogData.iLiftingHoleReinforcingPipeMaterial = 0;
            
                // Diameter index 0 gives eDiameter.D22.
                if (this.IsDefaultValue(this.m_oDialogData.iLiftingHoleDiameter) == true)
                    this.m_oDialogData.iLiftingHoleDiameter = 0;

                // This integer is set here, but InitializeModelObjectCreatorData reads the
                // CreateLiftingHoleReinforcing member of UIData.
                if (this.IsDefaultValue(this.m_oDialogData.iCreateLiftingHoleReinforcing) == true)
                    this.m_oDialogData.iCreateLiftingHoleReinforcing = 0;

                if (this.IsDefaultValue(this.m_oDialogData.dLiftingHoleOffsetFromLoopCenterLongitudinalDimension) == true)
                {
                    // An unset longitudinal hole offset becomes 100000000 and is passed to the
                    // hole geometry without change.
                    this.m_oDialogData.dLiftingHoleOffsetFromLoopCenterLongitudinalDimension = 100000000;
                }

                if (this.IsDefaultValue(this.m_oDialogData.dLiftingHoleOffsetFromCoGOrCenterLineVerticalDirection) == true)
                    this.m_oDialogData.dLiftingHoleOffsetFromCoGOrCenterLineVerticalDirection = 0;
                
                // Default pipe class. It is copied to oLiftingHoles.oAttributes without change.
                if (this.IsDefaultValue(this.m_oDialogData.iLiftingHolePipeClass) == true)
                    this.m_oDialogData.iLiftingHolePipeClass = 101;


                // ************ LIFTING ANCHORS *****************

                if (this.IsDefaultValue(this.m_oDialogData.iLiftingAnchorOffsetType) == true)
                    this.m_oDialogData.iLiftingAnchorOffsetType = 0;

                // The anchor offset type keeps its integer form and is copied as is, without being
                // mapped to an enum.
                if (this.IsDefaultValue(this.m_oDialogData.iLiftingAnchorComponentType) == true)
                    this.m_oDialogData.iLiftingAnchorComponentType = 0;

                if (this.IsDefaultValue(this.m_oDialogData.dLiftingAnchorDepthWiseOffset) == true)
                    this.m_oDialogData.dLiftingAnchorDepthWiseOffset = 0;

                if (this.IsDefaultValue(this.m_oDialogData.dLiftingAnchorVerticalOffset) == true)
                    this.m_oDialogData.dLiftingAnchorVerticalOffset = 0;


                // The same default component name is used for the lifting anchor and, further
                // down, for the wall end loop.
                if (this.IsDefaultValue(this.m_oDialogData.sLiftingAnchorCustomComponentName) == true)
                    this.m_oDialogData.sLiftingAnchorCustomComponentName = "EB_PLA24";

                if (this.IsDefaultValue(this.m_oDialogData.sLiftingAnchorAttributeFile) == true)
                    this.m_oDialogData.sLiftingAnchorAttributeFile = "standard";

                // Anchor creation type 0 gives AsCustomComponent.
                if (this.IsDefaultValue(m_oDialogData.iLiftingAnchorCreationType) == true)
                    this.m_oDialogData.iLiftingAnchorCreationType = 0;

                if (this.IsDefaultValue(m_oDialogData.dLiftingAnchorAsCustomComponentOffsetOutsideOfElement) == true)
                    this.m_oDialogData.dLiftingAnchorAsCustomComponentOffsetOutsideOfElement = 0;

                // ********************  ENd section grippling****************

                if (this.IsDefaultValue(m_oDialogData.dWallLoopDistanceToCenterOfGravity) == true)
                    this.m_oDialogData.dWallLoopDistanceToCenterOfGravity = double.MaxValue;

                // Top and bottom distances later fill the start and end fields of oWallEndLoops.
                // Like the other loop distances, unset values become double.MaxValue.
                if (this.IsDefaultValue(m_oDialogData.dWallLoopDistanceToElementTop) == true)
                    this.m_oDialogData.dWallLoopDistanceToElementTop = double.MaxValue;

                if (this.IsDefaultValue(m_oDialogData.dWallLoopDistanceToElementBottom) == true)
                    this.m_oDialogData.dWallLoopDistanceToElementBottom = double.MaxValue;

                if (this.IsDefaultValue(this.m_oDialogData.iWallLoopOffsetType) == true)
                    this.m_oDialogData.iWallLoopOffsetType = 0;

                if (this.IsDefaultValue(this.m_oDialogData.iWallLoopComponentType) == true)
                    this.m_oDialogData.iWallLoopComponentType = 0;

                // Wall loop position 0 gives WholeElement.
                if (this.IsDefaultValue(this.m_oDialogData.iWallLoopPosition) == true)
                    this.m_oDialogData.iWallLoopPosition = 0;

                if (this.IsDefaultValue(this.m_oDialogData.iWallLoopDimensionType) == true)
                    this.m_oDialogData.iWallLoopDimensionType = 0;

                if (this.IsDefaultValue(this.m_oDialogData.dWallLoopTransverseOffset) == true)
                    this.m_oDialogData.dWallLoopTransverseOffset = 0;

                // The wall end loop gets the same default component name and attribute file as the
                // lifting anchor.
                if (this.IsDefaultValue(this.m_oDialogData.sWallEndLoopCustomComponentName) == true)
                    this.m_oDialogData.sWallEndLoopCustomComponentName = "EB_PLA24";

                if (this.IsDefaultValue(this.m_oDialogData.sWallEndLoopAttributeFile) == true)
                    this.m_oDialogData.sWallEndLoopAttributeFile = "standard";

                if (this.IsDefaultValue(m_oDialogData.iWallEndLoopCreationType) == true)
                    this.m_oDialogData.iWallEndLoopCreationType = 0;

                if (this.IsDefaultValue(m_oDialogData.dWallEndLoopAsCustomComponentOffsetOutsideOfElement) == true)
                    this.m_oDialogData.dWallEndLoopAsCustomComponentOffsetOutsideOfElement = 0;

                // An unset rotation weight factor becomes 2 and is copied to oWallEndLoops without
                // change.
                if (this.IsDefaultValue(m_oDialogData.dRotateWeightFactor) == true)
                    this.m_oDialogData.dRotateWeightFactor = 2;


                                // **********************Attributes ******

           
                if (this.IsDefaultValue(this.m_oDialogData.StirrupName) == true)
                    this.m_oDialogData.StirrupName = "Stirrup";

                // The stirrup prefix is given a fixed default here, like the other stirrup
                // attributes.
                if (this.IsDefaultValue(this.m_oDialogData.StirrupPrefix) == true)
                    this.m_oDialogData.StirrupPrefix = "";

                // Numbering of the stirrups starts at 1 unless the dialog gives another value.
                if (this.IsDefaultValue(this.m_oDialogData.StirrupStartNumber) == true)
                    this.m_oDialogData.StirrupStartNumber = 1;

                // Default stirrup class. It is copied to the Attributes block without change.
                if (this.IsDefaultValue(this.m_oDialogData.StirrupClass) == true)
                    this.m_oDialogData.StirrupClass = 3;



                // This integer gets a default here, but the marks section of
                // InitializeModelObjectCreatorData reads the MarkCenterOfGravity member.
                if (this.IsDefaultValue(this.m_oDialogData.iMarkCenterOfGravity))
                    this.m_oDialogData.iMarkCenterOfGravity = 0;




                // **********************center of gravity  ******
                if (this.IsDefaultValue(this.m_oDialogData.dCenteOfGravitySymbolSize) == true)
                    this.m_oDialogData.dCenteOfGravitySymbolSize = 50;



                // Prefix, start number and name for the center of gravity part are all defaulted
                // so that the part always gets numbering attributes.
                if (this.IsDefaultValue(this.m_oDialogData.sCenterOfGravityPartPrefx) == true)
                    this.m_oDialogData.sCenterOfGravityPartPrefx = "EB_COG";



                if (this.IsDefaultValue(this.m_oDialogData.iCenterOfGravityPartStartNumber) == true)
                    this.m_oDialogData.iCenterOfGravityPartStartNumber = 1;

                if (this.IsDefaultValue(this.m_oDialogData.sCenterOfGravityPartName) == true)
                    this.m_oDialogData.sCenterOfGravityPartName = "PP";
            }
            catch (Exception Exc)
            {
                // Any exception ends the defaulting at that point. Fields after it keep whatever
                // values the dialog held.
                bSuccess = false;
            }



            return bSuccess;
        }

        /// <summary>
        /// Copies UIData into the creator data. Integer choices become enums by if/else chains, and
        /// everything else is copied field by field. A value that matches no branch leaves the
        /// target field as the new ModelObjectCreatorData set it. Returns false only when an
        /// exception stops the copy.
        /// </summary>
        private bool InitializeModelObjectCreatorData(ref ModelObjectCreatorData oModelObjectDreatorData)
        {

            #region Variable declarations

            // Only the catch block clears this flag. Fields assigned before an exception stay
            // filled in the data object.
            bool bSuccess = true;


            #endregion Variable declarations
            try
            {
                //Lifting Loops

                // Loops
                if (m_oDialogData.iLiftinPartPosition == 0)
                {
                    // Positions 0–3 map to the four faces of the top part and 4–7 to the bottom
                    // part. For example, index 6 gives BottomPartRightFace.
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.TopPartTopFace;
                }
                else if (m_oDialogData.iLiftinPartPosition == 1)
                {
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.TopPartBottomFace;

                }
                else if (m_oDialogData.iLiftinPartPosition == 2)
                {
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.TopPartRightFace;

                }
                else if (m_oDialogData.iLiftinPartPosition == 3)
                {
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.TopPartLeftFace;

                }
                else if (m_oDialogData.iLiftinPartPosition == 4)
                {
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.BottomPartTopFace;

                }
                else if (m_oDialogData.iLiftinPartPosition == 5)
                {
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.BottomPartBottomFace;

                }
                else if (m_oDialogData.iLiftinPartPosition == 6)
                {
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.BottomPartRightFace;

                }
                else if (m_oDialogData.iLiftinPartPosition == 7)
                {
                    oModelObjectDreatorData.oLoops.eLiftingPartPosition = LoopData.eLiftingPartPositionEnum.BottomPartLeftFace;

                }



            // The dimension type is copied as an integer, and the three loop distances follow.
            // Distances that were unset arrive as double.MaxValue.
            oModelObjectDreatorData.oLoops.iLoopDimensionType = m_oDialogData.iLiftingLoopDimensionType;

            oModelObjectDreatorData.oLoops.dLoopDistanceFromCenterOfGravity = m_oDialogData.dLoopDistanceFromCenterOfGravity;
            oModelObjectDreatorData.oLoops.dLoopDistanceFromStartOfElement = m_oDialogData.dLoopDistanceFromStartOfElement;
            oModelObjectDreatorData.oLoops.dLoopDistanceFromEndOfElement = m_oDialogData.dLoopDistanceFromEndOfElement;

                // HOrizontal LIfting Loop

                if (m_oDialogData.iHorizontalLiftingLoopOffsetType == 0)
                {
                    // The enum value is stored as an int: 0 gives VerticalDirection and 1 gives
                    // NormalDirection.
                    oModelObjectDreatorData.oLoops.iHorizontalLiftingLoopOffsetType = (int)LoopData.eOffsetTypes.VerticalDirection;
                }
                else if (m_oDialogData.iHorizontalLiftingLoopOffsetType == 1)
                {
                    oModelObjectDreatorData.oLoops.iHorizontalLiftingLoopOffsetType = (int)LoopData.eOffsetTypes.NormalDirection;
                }




                if (m_oDialogData.iHorizontalLiftingLoopCreationType == 0)
                {
                    // Creation type 0 gives AsCustomComponent and 1 gives Element. Other values
                    // leave the field unchanged.
                    oModelObjectDreatorData.oLoops.eLiftingLoopCreationType = eLiftingInsertCreationTypes.AsCustomComponent;
                }

                else if (m_oDialogData.iHorizontalLiftingLoopCreationType == 1)
                {
                    oModelObjectDreatorData.oLoops.eLiftingLoopCreationType = eLiftingInsertCreationTypes.Element;
                }


            // The transverse offset is copied without conversion, and an unset value was defaulted
            // to 0.
            oModelObjectDreatorData.oLoops.dHorizontalLiftingLoopTransverseOffset = m_oDialogData.dHorizontalLiftingLoopTransverseOffset;
                


                

                if (m_oDialogData.iColumnLiftingType == 0)
                {
                    // Column lifting type 0 gives InPlane, 1 gives OutOfPlane and 2 gives
                    // InVisible.
                    oModelObjectDreatorData.oLoops.eVerticalLiftingType = LoopData.eVerticalLiftingTypes.InPlane;
                }
                else if (m_oDialogData.iColumnLiftingType == 1)
                {
                    oModelObjectDreatorData.oLoops.eVerticalLiftingType = LoopData.eVerticalLiftingTypes.OutOfPlane;
                }
                else if (m_oDialogData.iColumnLiftingType == 2)
                {
                    oModelObjectDreatorData.oLoops.eVerticalLiftingType = LoopData.eVerticalLiftingTypes.InVisible;
                }






                // The indices are not checked in the order of the enum names. 4 gives
                // RodReinforcement, 5 gives FlatPlate and 7 gives Reinforcement, so the order in
                // the dialog must match these numbers.
                if (m_oDialogData.iHorizontalLiftingLoopComponentType == 0)
                {
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.LoadBearing;

                }
                else if (m_oDialogData.iHorizontalLiftingLoopComponentType == 1)
                {
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.Montage;

                }
                else if (m_oDialogData.iHorizontalLiftingLoopComponentType == 2)
                {
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.Circle;

                }
                else if (m_oDialogData.iHorizontalLiftingLoopComponentType == 3)
                {
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.Custom;

                }
                else if (m_oDialogData.iHorizontalLiftingLoopComponentType == 5)
                {
                    // Index 5 is handled before index 4, and both still map to the values named
                    // here.
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.FlatPlate;

                }
                else if (m_oDialogData.iHorizontalLiftingLoopComponentType == 4)
                {
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.RodReinforcement;

                }
                else if (m_oDialogData.iHorizontalLiftingLoopComponentType == 6)
                {
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.Dywidag;

                }
                else if (m_oDialogData.iHorizontalLiftingLoopComponentType == 7)
                {
                    oModelObjectDreatorData.oLoops.eHorizontalLiftingLoopComponenType = LoopData.eHorizontalLiftingLoopComponenTypes.Reinforcement;

                }

                // The custom component name and attribute file are used with the loop component,
                // and both had defaults if they were unset.
                oModelObjectDreatorData.oLoops.sHorizontalLiftingLoopCustomComponentName = m_oDialogData.sHorizontalLiftingLoopCustomComponentName;
                oModelObjectDreatorData.oLoops.sHorizontalLiftingLoopStandardFile = m_oDialogData.sHorizontalLiftingLoopStandardFile;

                // The outward offset for a loop built as a custom component, and the inner shell
                // class, are copied without change.
                oModelObjectDreatorData.oLoops.dHorizontalLoopAsCustomComponentOffsetOutsideOfElement = m_oDialogData.dHorizontalLoopAsCustomComponentOffsetOutsideOfElement;
                oModelObjectDreatorData.oLoops.iInnerShellClass = m_oDialogData.iInnerShellClass;


                //Lifting holes


                oModelObjectDreatorData.oLiftingHoles.oGeometry.dLiftingHoleOffsetFromLoopCenterLongitudinalDimension = m_oDialogData.dLiftingHoleOffsetFromLoopCenterLongitudinalDimension;
                // Both hole offsets are copied without change. An unset longitudinal offset
                // arrives as 100000000 from SetInputDefaultValues.
                oModelObjectDreatorData.oLiftingHoles.oGeometry.dLiftingHoleOffsetFromCoGOrCenterLineVerticalDirection = m_oDialogData.dLiftingHoleOffsetFromCoGOrCenterLineVerticalDirection;

                if (m_oDialogData.iLiftingHoleOffsetType == 0)
                {

                    // Offset type 0 measures from the center of gravity and 1 from the center
                    // line.
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleOffsetType = LiftingHoleGeometryData.eOffsetTypes.CenterOfGravity;

                }
                else if (m_oDialogData.iLiftingHoleOffsetType == 1)
                {
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleOffsetType = LiftingHoleGeometryData.eOffsetTypes.CenterLine;
                }


                // The numeric diameter comes from UIData.GetLiftingHoleDiameter, and the enum
                // below is set separately from the same index. Both are filled in.
                oModelObjectDreatorData.oLiftingHoles.oGeometry.dLiftingHoleDiameter = m_oDialogData.GetLiftingHoleDiameter();


                if (m_oDialogData.iLiftingHoleDiameter == 0)
                {
                    // Indices 0–5 map in order to D22, D25, D30, D35, D40 and D50. For example,
                    // index 3 gives D35.
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleDiameter = LiftingHoleGeometryData.eDiameter.D22;

                }
                else if (m_oDialogData.iLiftingHoleDiameter == 1)
                {
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleDiameter = LiftingHoleGeometryData.eDiameter.D25;

                }
                else if (m_oDialogData.iLiftingHoleDiameter == 2)
                {
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleDiameter = LiftingHoleGeometryData.eDiameter.D30;

                }
                else if (m_oDialogData.iLiftingHoleDiameter == 3)
                {
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleDiameter = LiftingHoleGeometryData.eDiameter.D35;

                }
                else if (m_oDialogData.iLiftingHoleDiameter == 4)
                {
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleDiameter = LiftingHoleGeometryData.eDiameter.D40;

                }
                else if (m_oDialogData.iLiftingHoleDiameter == 5)
                {
                    oModelObjectDreatorData.oLiftingHoles.oGeometry.eLiftingHoleDiameter = LiftingHoleGeometryData.eDiameter.D50;

                }



                // The reinforcing flag is read from the CreateLiftingHoleReinforcing member, not
                // from the integer field defaulted earlier.
                oModelObjectDreatorData.oLiftingHoles.CreateLiftingHoleReinforcing = m_oDialogData.CreateLiftingHoleReinforcing;

                if (m_oDialogData.iLiftingHoleReinforcingPipeMaterial == 0)
                {
                    //StainlessSteel
                    oModelObjectDreatorData.oLiftingHoles.oAttributes.eLiftingHoleReinforcingPipeMaterial = eLiftingHolePipeMaterial.StainlessSat;
                }
                else if (m_oDialogData.iLiftingHoleReinforcingPipeMaterial == 1)
                {
                    // Pipe material 0 gives StainlessSat and 1 gives Iron. Other indices leave the
                    // field unchanged.
                    oModelObjectDreatorData.oLiftingHoles.oAttributes.eLiftingHoleReinforcingPipeMaterial = eLiftingHolePipeMaterial.Iron;
                }

                if (this.m_oDialogData.iLiftingStudMaterial ==1)
                {

                    // For stud material, 1 gives Iron and 0 gives StaionParlstap. The branches are
                    // tested in the reverse order of the pipe material.
                    oModelObjectDreatorData.oLiftingHoles.oAttributes.eLiftingStudMaterial = eLiftingPartMaterial.Iron;

                }else if(this.m_oDialogData.iLiftingStudMaterial ==0)
                {
                    oModelObjectDreatorData.oLiftingHoles.oAttributes.eLiftingStudMaterial = eLiftingPartMaterial.StaionParlstap;
                }


                // The pipe class goes into the attribute block next to the two material enums.
                oModelObjectDreatorData.oLiftingHoles.oAttributes.iLiftingHolePipeClass = m_oDialogData.iLiftingHolePipeClass;

                // attributes
                oModelObjectDreatorData.Attributes.StirrupName = this.m_oDialogData.StirrupName;
                // The stirrup attributes are copied without change. StirrupGrade has no default in
                // SetInputDefaultValues, so it arrives exactly as the dialog holds it.
                oModelObjectDreatorData.Attributes.StirrupPrefix = this.m_oDialogData.StirrupPrefix;

                oModelObjectDreatorData.Attributes.StirrupStartNumber = this.m_oDialogData.StirrupStartNumber;
                oModelObjectDreatorData.Attributes.StirrupClass = this.m_oDialogData.StirrupClass;
                oModelObjectDreatorData.Attributes.StirrupGrade = m_oDialogData.StirrupGrade;


                // Lifting anchors for overturning

                oModelObjectDreatorData.oLiftingAnchor.iLiftingAnchorOffsetType = m_oDialogData.iLiftingAnchorOffsetType;

                // The anchor's component name, attribute file and outward offset are copied,
                // together with the offset type copied as an integer just above.
                oModelObjectDreatorData.oLiftingAnchor.sLiftingAnchorCustomComponentName = m_oDialogData.sLiftingAnchorCustomComponentName;
                oModelObjectDreatorData.oLiftingAnchor.sLiftingAnchorAttributeFile = m_oDialogData.sLiftingAnchorAttributeFile;

                oModelObjectDreatorData.oLiftingAnchor.dLiftingAnchorAsCustomComponentOffsetOutOfElement = m_oDialogData.dLiftingAnchorAsCustomComponentOffsetOutsideOfElement;

                // The depth-wise and vertical anchor offsets are copied without change, and both
                // default to 0.
                oModelObjectDreatorData.oLiftingAnchor.dLiftingAnchorDepthWiseOffset =     m_oDialogData.dLiftingAnchorDepthWiseOffset;
                oModelObjectDreatorData.oLiftingAnchor.dLiftingAnchorVerticalOffset =      m_oDialogData.dLiftingAnchorVerticalOffset;







                if (m_oDialogData.iLiftingAnchorCreationType == 0)
                {
                    // This creation type is stored in a field that starts with s, but the value
                    // written is the same eLiftingInsertCreationTypes enum the loops use.
                    oModelObjectDreatorData.oLiftingAnchor.sLiftingAnchorCreationType = eLiftingInsertCreationTypes.AsCustomComponent;
                }

                else if (m_oDialogData.iLiftingAnchorCreationType == 1)
                {
                    oModelObjectDreatorData.oLiftingAnchor.sLiftingAnchorCreationType = eLiftingInsertCreationTypes.Element;
                }



                // Wall gripplings oWallEndLoops gripping position


                if (m_oDialogData.iWallLoopPosition == 0)
                {

                    // Wall loop position 0 gives WholeElement and 1 gives Primary. Other values
                    // leave the field unchanged.
                    oModelObjectDreatorData.oWallEndLoops.eWallLiftingPartPosition = WallEndLoopData.eWallEndLiftingPartPosition.WholeElement;

                }
                else if(m_oDialogData.iWallLoopPosition ==1)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallLiftingPartPosition = WallEndLoopData.eWallEndLiftingPartPosition.Primary;


                }


                // The wall loop dimension type is copied as an integer, the same way as the
                // horizontal loop's.
                oModelObjectDreatorData.oWallEndLoops.iWallLoopDimensionType = m_oDialogData.iWallLoopDimensionType;

                // Different names line up here: the distance to the element top fills
                // dWallLoopDistanceFromStartOfElement, and the distance to the bottom fills
                // dWallLoopDistanceFromEndOfElement.
                oModelObjectDreatorData.oWallEndLoops.dWallLoopDistanceFromCenterOfGravity = m_oDialogData.dWallLoopDistanceToCenterOfGravity;
                oModelObjectDreatorData.oWallEndLoops.dWallLoopDistanceFromStartOfElement = m_oDialogData.dWallLoopDistanceToElementTop;
                oModelObjectDreatorData.oWallEndLoops.dWallLoopDistanceFromEndOfElement = m_oDialogData.dWallLoopDistanceToElementBottom;



                if (m_oDialogData.iWallLoopOffsetType == 0)
                    {
                    // The wall end loops use the LoopData.eOffsetTypes values, stored as an int: 0
                    // gives VerticalDirection and 1 gives NormalDirection.
                    oModelObjectDreatorData.oWallEndLoops.iWallEndLiftingLoopOffsetType = (int)LoopData.eOffsetTypes.VerticalDirection;
                    }
                    else if (m_oDialogData.iWallLoopOffsetType == 1)
                    {
                    oModelObjectDreatorData.oWallEndLoops.iWallEndLiftingLoopOffsetType = (int)LoopData.eOffsetTypes.NormalDirection;

                }
                // The transverse offset of the wall loop is copied without change and defaults to
                // 0.
                oModelObjectDreatorData.oWallEndLoops.dWallEndLiftingLoopTransverseOffset = m_oDialogData.dWallLoopTransverseOffset;



                 // Same numbering as the horizontal loop mapping for 0–6, with 4 giving
                 // RodReinforcement and 5 giving FlatPlate. This chain has no branch for 7.
                 if (m_oDialogData.iWallLoopComponentType == 0)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopComponenType = WallEndLoopData.eWallEndLiftingLoopComponenTypes.LoadBearing;

                }
                else if (m_oDialogData.iWallLoopComponentType == 1)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopComponenType = WallEndLoopData.eWallEndLiftingLoopComponenTypes.Montage;

                }
                else if (m_oDialogData.iWallLoopComponentType == 2)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopComponenType = WallEndLoopData.eWallEndLiftingLoopComponenTypes.Circle;

                }
                else if (m_oDialogData.iWallLoopComponentType == 3)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopComponenType = WallEndLoopData.eWallEndLiftingLoopComponenTypes.Custom;

                }
                else if (m_oDialogData.iWallLoopComponentType == 5)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopComponenType = WallEndLoopData.eWallEndLiftingLoopComponenTypes.FlatPlate;

                }
                else if (m_oDialogData.iWallLoopComponentType == 4)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopComponenType = WallEndLoopData.eWallEndLiftingLoopComponenTypes.RodReinforcement;

                }
                else if (m_oDialogData.iWallLoopComponentType == 6)
                {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopComponenType = WallEndLoopData.eWallEndLiftingLoopComponenTypes.Dywidag;

                }



                // The wall end loop's component name and attribute file come from their own dialog
                // fields, which default to EB_PLA24 and standard.
                oModelObjectDreatorData.oWallEndLoops.sWallEndLiftingLoopCustomComponentName = m_oDialogData.sWallEndLoopCustomComponentName;


                oModelObjectDreatorData.oWallEndLoops.WallEndLiftingLoopStandardFile = m_oDialogData.sWallEndLoopAttributeFile;

                

                // Creation type 0 gives AsCustomComponent and 1 gives Element, the same way as for
                // the loops and anchors.
                if (m_oDialogData.iWallEndLoopCreationType == 0)
                 {
                    oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopCreationType = eLiftingInsertCreationTypes.AsCustomComponent;
                 }

                 else if (m_oDialogData.iWallEndLoopCreationType == 1)
                {
                     oModelObjectDreatorData.oWallEndLoops.eWallEndLiftingLoopCreationType = eLiftingInsertCreationTypes.Element;
                 }


                // The outward offset and rotation weight factor are copied without change. The
                // factor defaults to 2 if it was unset.
                oModelObjectDreatorData.oWallEndLoops.dWallEndLiftingLoopAsCustomComponentOffsetOutsideOfElement = m_oDialogData.dWallEndLoopAsCustomComponentOffsetOutsideOfElement;
                oModelObjectDreatorData.oWallEndLoops.dRotateWeightFactor = m_oDialogData.dRotateWeightFactor;


                // marks

                oModelObjectDreatorData.oCenterOfGravity.iMarkCenterOfGravity = m_oDialogData.MarkCenterOfGravity;

                // The center of gravity mark flag above is read from MarkCenterOfGravity. The part
                // numbering fields copied here and below all had defaults in
                // SetInputDefaultValues.
                oModelObjectDreatorData.oCenterOfGravity.iCenterOfGravityPartStartNumber= m_oDialogData.iCenterOfGravityPartStartNumber;

                oModelObjectDreatorData.oCenterOfGravity.sCenterOfGravityPartName = m_oDialogData.sCenterOfGravityPartName;

                oModelObjectDreatorData.oCenterOfGravity.sCenterOfGravityPartPrefx = m_oDialogData.sCenterOfGravityPartPrefx;




                // Symbol size defaults to 50 if it was unset, and it is the last value copied into
                // the data object.
                oModelObjectDreatorData.oCenterOfGravity.dCenteOfGravitySymbolSize = m_oDialogData.dCenteOfGravitySymbolSize;


            }
            catch
            {
                // Any exception stops the copy. Fields after that point keep their initial values,
                // and the false result makes Run show its error message and skip the creator.
                bSuccess = false;
            }
            return bSuccess;

        }
        #endregion Plugin Methods
    }
}
//end of namespace LiftingInserts_UI_Namespace
