/*
 * Tekla Structures plug-in that asks for three parts of a sandwich wall element and two points,
 * then passes them with the dialog settings to ModelObjectsCreator. DefineInput returns the picks
 * as five input definitions in a fixed order, and Run reads them back by index. Run fills unset
 * UIData fields with defaults, copies UIData into a ModelObjectsCreatorData, then calls the
 * creator's Initialize and InsertObjectsOfPlugin in turn. Failures appear only as message boxes.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using System.Collections.Generic;
using System.Windows.Forms;
using TorlaRa;
using static TorlaRa.Enums;

namespace LanneRex
{
    [Plugin("RaltetixAN")]
    [PluginUserInterface("LanneRex.LanneRex")]
    public class RaltetixANLiftingAnchor : PluginBase
    {
        private Model model;
        private UIData data;
        private ModelObjectsCreator modelObjectsCreator;

        public RaltetixANLiftingAnchor(UIData data_)
        {
            this.model = new Model();
            this.data = data_;
            this.modelObjectsCreator = new ModelObjectsCreator();
        }

        public override List<PluginBase.InputDefinition> DefineInput()
        {
            List<PluginBase.InputDefinition> inputDefinitions = new List<PluginBase.InputDefinition>();

            //Selection of input parts with Picker
            Picker picker = new Picker();
            // The prompts fix what each slot means: the inner wall first, then the outer wall,
            // then the insulation.
            ModelObject partInput1 = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, "Please pick the sandwich element inner wall.");
            ModelObject partInput2 = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, "Please pick the sandwich element outer wall.");
            ModelObject partInput3 = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, "Please pick the sandwich element insulation.");

            //Picking of insert point with Picker
            Point pointInput1 = picker.PickPoint();
            Point pointInput2 = picker.PickPoint();

            // The order of these Add calls must match the indices that InitializePluginData reads:
            // 0 to 2 are part identifiers, and 3 and 4 are points.
            inputDefinitions.Add(new PluginBase.InputDefinition(partInput1.Identifier));
            inputDefinitions.Add(new PluginBase.InputDefinition(partInput2.Identifier));
            inputDefinitions.Add(new PluginBase.InputDefinition(partInput3.Identifier));
            inputDefinitions.Add(new PluginBase.InputDefinition(pointInput1));
            inputDefinitions.Add(new PluginBase.InputDefinition(pointInput2));
            return inputDefinitions;
        }

        public override Boolean Run(List<PluginBase.InputDefinition> inputs)
        {
            try
            {
                // Sets the thread's culture to en-US with a dot as the decimal separator, so
                // numbers formatted or parsed later in this run use a dot.
                Application.CurrentCulture = new System.Globalization.CultureInfo("en-US") { NumberFormat = { NumberDecimalSeparator = "." } };

                ModelObjectsCreatorData modelObjectsCreatorData = new ModelObjectsCreatorData();
                // A failure here only shows a message, and the run still goes on to
                // InitializePluginData with whatever values were set.
                if (!SetInputDefaultValues())
                {
                    MessageBox.Show("Error_Occured_Setting_Default_Values", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (!InitializePluginData(inputs, ref modelObjectsCreatorData))
                {
                    MessageBox.Show("Error_Occured_In_The_Plugin_Creation", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!this.modelObjectsCreator.Initialize(modelObjectsCreatorData) || !this.modelObjectsCreator.InsertObjectsOfPlugin())
                {
                    // Reached when Initialize or InsertObjectsOfPlugin returns false. The ||
                    // short-circuits, so objects are inserted only after Initialize succeeds.
                    MessageBox.Show("Error_Occured_In_The_Plugin_Creation: Todo_set_plugin_name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown during the steps above ends the run and shows its full text
                // in a message box.
                MessageBox.Show(ex.ToString());
            }
            // True is returned on every path, including after an error message or a caught
            // exception.
            return true;
        }

        private bool InitializePluginData(List<PluginBase.InputDefinition> inputs, ref ModelObjectsCreatorData modelObjectsCreatorData)
        {
            // Any exception in the copying below is swallowed and reported as false, for example
            // an inputs list with fewer than five entries.
            Boolean success = true;
            try
            {
                modelObjectsCreatorData.AnchorInformation.AnchorSize = data.LiftingAnchorSize;
                modelObjectsCreatorData.AnchorInformation.AnchorShareOfElementWeight = data.AnchorShareOfElementWeight;

                // Only the exact text "No Attribute Files Found" is replaced by "standard"; any
                // other value, including null, passes through unchanged.
                if ("No Attribute Files Found".CompareTo(data.AnchorAttributeFile) == 0)
                {
                    modelObjectsCreatorData.AnchorInformation.AnchorComponentAttributeFileName = "standard";
                }
                else
                {
                    modelObjectsCreatorData.AnchorInformation.AnchorComponentAttributeFileName = data.AnchorAttributeFile;
                }

                modelObjectsCreatorData.Attributes.ConcreteStrength = data.ConcreteMaterialStrength;
                modelObjectsCreatorData.Attributes.RebarPrefix = data.RebarPrefix;
                modelObjectsCreatorData.Attributes.RebarStartNumber = data.RebarStartNumber;
                modelObjectsCreatorData.Attributes.RebarClass = data.RebarClass;

                // The as casts give null rather than an exception when the selected object is not
                // a Part.
                modelObjectsCreatorData.Inputs.InputPart1 = this.model.SelectModelObject(inputs[0].GetInput() as Identifier) as Part;
                modelObjectsCreatorData.Inputs.InputPart2 = this.model.SelectModelObject(inputs[1].GetInput() as Identifier) as Part;
                modelObjectsCreatorData.Inputs.InputPart3 = this.model.SelectModelObject(inputs[2].GetInput() as Identifier) as Part;
                modelObjectsCreatorData.Inputs.InputPoint1 = new Point(inputs[3].GetInput() as Point);
                modelObjectsCreatorData.Inputs.InputPoint2 = new Point(inputs[4].GetInput() as Point);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        private Boolean SetInputDefaultValues()
        {
            // Each field that IsDefaultValue reports as still unset gets a fixed value, and any
            // field the user filled in is left alone.
            Boolean success = true;
            try
            {
                // Storing the enum's name means LiftingAnchorSize later maps this default back to
                // Automatic.
                if (IsDefaultValue(data.AnchorName))
                    data.AnchorName = AnchorSizeEnum.Automatic.ToString();
                if (IsDefaultValue(data.AnchorAttributeFile))
                    data.AnchorAttributeFile = "standard";
                // 0 is stored as-is, and ConcreteMaterialStrength maps any value other than
                // _30 to _20.
                if (IsDefaultValue(data.ConcreteStrength))
                    data.ConcreteStrength = 0;
                if (IsDefaultValue(data.AnchorShareOfElementWeight))
                    data.AnchorShareOfElementWeight = 50.0;
                if (IsDefaultValue(data.RebarPrefix))
                    data.RebarPrefix = "";
                if (IsDefaultValue(data.RebarStartNumber))
                    data.RebarStartNumber = 1;
                if (IsDefaultValue(data.RebarClass))
                    data.RebarClass = 501;
            }
            catch
            {
                success = false;
            }
            return success;
        }
    }
}
