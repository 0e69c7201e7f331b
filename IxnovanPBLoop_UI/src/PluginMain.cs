/*
 * Runs the IxnovanPBLoop plugin. DefineInput asks the user for one part of a sandwich element cast
 * unit and three points. Run turns those inputs and the dialog values in UIData into a
 * ModelObjectCreatorData, which ModelObjectCreator uses to insert the plugin's objects. Run first
 * fills empty dialog fields from DefaultUIValues, then wraps the inputs in an Inputs object, and
 * then copies both into the creator data. That order matters because InitializePluginData reads
 * both data and pluginInputs. Failures are reported in message boxes rather than thrown.
 */
namespace LordeRa
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.Operations;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;
    using PelviVex;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Plugin constructor
    /// </summary>
    [Plugin("IxnovanPBLoop")]
    [PluginUserInterface("LordeRa.PluginUI")]
    public class PluginMain : PluginBase
    {
        private Model model;
        /// <summary>
        /// Dialog values passed in by the plugin framework; SetInputDefaultValues overwrites fields
        /// left unset before InitializePluginData reads them.
        /// </summary>
        private UIData data = null;
        /// <summary>
        /// Assigned in Run just before InitializePluginData, which reads it; it is null until then.
        /// </summary>
        private Inputs pluginInputs;
        private ModelObjectCreator modelObjectCreator;

        public PluginMain(UIData data)
        {
            model = new Model();
            this.data = data;
            modelObjectCreator = new ModelObjectCreator();
        }
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> inputs = new List<InputDefinition>();

            Picker picker = new Picker();

            ModelObject modelObject = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, "Please pick a part that belongs to the sandwich element cast unit.");
            Point firstPoint = picker.PickPoint();
            Point secondPoint = picker.PickPoint();
            Point thirdPoint = picker.PickPoint();

            // The order of these four entries fixes the indexes that Inputs reads: 0 is the part
            // identifier, and 1 to 3 are the picked points in pick order.
            inputs.Add(new InputDefinition(modelObject.Identifier));
            inputs.Add(new InputDefinition(firstPoint));
            inputs.Add(new InputDefinition(secondPoint));
            inputs.Add(new InputDefinition(thirdPoint));
            return inputs;
        }

        public override bool Run(List<InputDefinition> inputs)
        {
            try
            {
                // Sets the culture to en-US with a dot as decimal separator, so culture-sensitive
                // number formatting and parsing during Run use a dot regardless of the user's
                // regional settings.
                Application.CurrentCulture = new System.Globalization.CultureInfo("en-US") { NumberFormat = { NumberDecimalSeparator = "." } };
                ModelObjectCreatorData modelObjectCreatorData = new ModelObjectCreatorData();
                // A failure here is only reported; Run goes on and builds the creator data from
                // whatever data holds.
                if(!SetInputDefaultValues())
                {
                    MessageBox.Show("Error occured setting default values.");
                }
                pluginInputs = new Inputs(inputs);
                // The || chain short-circuits: if InitializePluginData fails, Initialize is not
                // called, and if Initialize fails, nothing is inserted; one shared message covers
                // all three cases.
                if (!InitializePluginData(ref modelObjectCreatorData) || !modelObjectCreator.Initialize(modelObjectCreatorData) || !modelObjectCreator.InsertObjectsOfPlugin())
                {
                    MessageBox.Show("Error occured in the plugin creation. 'IxnovanPBLoop'");
                }
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.ToString());
            }

            // Returns true in every case, including after a reported error or a caught exception.
            return true;
        }
        private bool InitializePluginData(ref ModelObjectCreatorData modelObjectCreatorData)
        {
            bool initializationSucceeded = true;
            try
            {
                // The typed getters such as LiftingLoopType and PanelLiftingAngle are read here,
                // not the raw index fields that SetInputDefaultValues sets.
                modelObjectCreatorData.LoopInformation.LoopSize = data.LiftingLoopSize;
                modelObjectCreatorData.LoopInformation.LoopType = data.LiftingLoopType;
                modelObjectCreatorData.LoopInformation.LoopShareOfElementWeight = data.AnchorShareOfElementWeight;
                modelObjectCreatorData.LoopInformation.LoopHeight = data.LoopHeight;

                modelObjectCreatorData.Attributes.LiftingAngle = data.PanelLiftingAngle;
                modelObjectCreatorData.Attributes.ConcreteStrength = data.ConcreteMaterialStrength;
                modelObjectCreatorData.Attributes.ProductDescription = data.ProductDescription;
                modelObjectCreatorData.Attributes.ProductCode = data.ProductCode;
                modelObjectCreatorData.Attributes.Finish = data.Finish;
                modelObjectCreatorData.Attributes.StartNumber = data.StartNumber;

                modelObjectCreatorData.Inputs.PanelPart = pluginInputs.PanelPart;
                modelObjectCreatorData.Inputs.FirstPickedPoint = pluginInputs.FirstPickedPoint;
                modelObjectCreatorData.Inputs.SecondPickedPoint = pluginInputs.SecondPickedPoint;
                modelObjectCreatorData.Inputs.ThirdPickedPoint = pluginInputs.ThirdPickedPoint;
            }
            catch
            {
                // Any exception raised while copying values becomes false, which stops the ||
                // chain in Run before ModelObjectCreator is initialized.
                initializationSucceeded = false;
            }
            return initializationSucceeded;
        }
        private bool SetInputDefaultValues()
        {
            bool setInputDefaultsSucceeded = true;
            try
            {
                // IsDefaultValue, inherited from PluginBase, is true for a field the dialog left
                // unset; only those fields get a fallback, so values the user entered are kept.
                if (IsDefaultValue(data.LoopType))
                {
                    // The list index that LiftingLoopType reads: 0 is PBR, 1 the PB loop.
                    data.LoopType = DefaultUIValues.LoopType == Enums.LoopTypeEnum.PBR ? 0 : 1;
                }
                if (IsDefaultValue(data.LoopSize))
                {
                    // The enum value is cast straight to int and stored as the list index that the
                    // getter reads.
                    data.LoopSize = (int)DefaultUIValues.LoopSize;
                }
                if (IsDefaultValue(data.ConcreteStrength))
                {
                    data.ConcreteStrength = (int)DefaultUIValues.ConcreteStrength;
                }
                if (IsDefaultValue(data.AnchorShareOfElementWeight))
                {
                    data.AnchorShareOfElementWeight = DefaultUIValues.LoopShareOfElementWeight;
                }
                if (IsDefaultValue(data.LiftingAngle))
                {
                    // The list index that PanelLiftingAngle reads: 0 is 60 degrees (_30), 1 is 90.
                    data.LiftingAngle = DefaultUIValues.LiftingAngle == Enums.LiftingAngleEnum._30 ? 0 : 1;
                }
                if (IsDefaultValue(data.LoopHeight))
                {
                    data.LoopHeight = DefaultUIValues.LoopLength;
                }

                if (IsDefaultValue(data.ProductDescription))
                {
                    data.ProductDescription = DefaultUIValues.ProductDescription;
                }
                if (IsDefaultValue(data.ProductCode))
                {
                    data.ProductCode = DefaultUIValues.ProductCode;
                }
                if (IsDefaultValue(data.Finish))
                {
                    data.Finish = DefaultUIValues.Finish;
                }
                if (IsDefaultValue(data.StartNumber))
                {
                    data.StartNumber= DefaultUIValues.StartNumber;
                }
            }
            catch
            {
                setInputDefaultsSucceeded = false;
            }
            return setInputDefaultsSucceeded;
        }
    }
}
