/*
 * Implements the plugin entry point. DefineInput asks for the inner and outer panels of a sandwich
 * element and two points, and stores them in that order. Run fills unset dialog fields with
 * defaults and wraps the stored inputs in an Inputs object. It then copies the dialog values and
 * inputs into a ModelObjectCreatorData, initializes the ModelObjectCreator and inserts its
 * objects. Failures are reported with message boxes rather than through the return value.
 */
namespace AlleRex
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    using PelveRel;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;

    [PluginUserInterface("AlleRex.PluginUI")]
    [Plugin("RennoLin")]
    public class PluginMain : PluginBase
    {
        #region Fields
        private Model _model;
        private UIData _data;
        private Inputs _inputs;
        private ModelObjectCreator _modelObjectCreator;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// The data object received here is the one that SetInputDefaultValues edits and
        /// InitializePluginData reads during Run.
        /// </summary>
        public PluginMain(UIData data)
        {
            this._model = new Model();
            this._data = data;

            this._modelObjectCreator = new ModelObjectCreator();
        }
        #endregion Constructors

        #region Overrides
        /// <summary>
        /// Only the part identifiers and the two points are stored. Inputs reads them back by
        /// position 0 to 3, so this order must stay in step with that class.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> inputs = new List<InputDefinition>();

            Picker picker = new Picker();
            var part1 = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, "Please pick the sandwich element inner panel.");
            var part2 = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, "Please pick the sandwich element outer panel.");
            var point1 = picker.PickPoint();
            var point2 = picker.PickPoint();

            inputs.Add(new InputDefinition(part1.Identifier));
            inputs.Add(new InputDefinition(part2.Identifier));
            inputs.Add(new InputDefinition(point1));
            inputs.Add(new InputDefinition(point2));

            return inputs;
        }

        public override bool Run(List<InputDefinition> inputs)
        {
            try
            {
                // Sets the culture to en-US, with a dot as decimal separator, for the rest of the
                // run.
                Application.CurrentCulture = new System.Globalization.CultureInfo("en-US") { NumberFormat = { NumberDecimalSeparator = "." } };

                ModelObjectCreatorData modelObjectCreatorData = new ModelObjectCreatorData();
                // A failure here only shows a message, and the run carries on with whatever values
                // the dialog holds.
                if (!this.SetInputDefaultValues())
                {
                    MessageBox.Show("Error occured setting default values.");
                }

                // Must be created before InitializePluginData, which copies the parts and points
                // from it.
                this._inputs = new Inputs(inputs);
                // The checks short-circuit. If copying the data fails, the creator is never
                // initialized, and if initialization fails, nothing is inserted. Any of the three
                // failures shows the same message.
                if (!this.InitializePluginData(ref modelObjectCreatorData) ||
                    !this._modelObjectCreator.Initialize(modelObjectCreatorData) ||
                    !this._modelObjectCreator.InsertObjectsOfPlugin())
                {
                    MessageBox.Show("Error occured in the plugin creation. 'RennoLin'");
                }
            }
            catch
            {
                /* Do nothing.*/
            }

            // True is returned on every path, including after the empty catch swallows an
            // exception.
            return true;
        }

        /// <summary>
        /// Copies each dialog value and each input one to one into the matching member, with
        /// LiftingAngle feeding LoopLiftingAngle. Any exception, such as one from a null
        /// Dimensions, Attributes or Inputs member, yields false.
        /// </summary>
        private bool InitializePluginData(ref ModelObjectCreatorData liftingLoopSandwichData)
        {
            bool success = true;

            try
            {
                liftingLoopSandwichData.Dimensions.RebarOffsetFromTop = this._data.RebarOffsetFromTop;
                liftingLoopSandwichData.Dimensions.LeftCoverThickness = this._data.LeftCoverThickness;
                liftingLoopSandwichData.Dimensions.RightCoverThickness = this._data.RightCoverThickness;
                liftingLoopSandwichData.Dimensions.LoopShareOfElementWeight = this._data.LoopShareOfElementWeight;
                liftingLoopSandwichData.Dimensions.LoopDimensionsType = this._data.LoopDimensionsType;
                liftingLoopSandwichData.Dimensions.LoopType = this._data.LoopType;
                liftingLoopSandwichData.Dimensions.LoopSize = this._data.LoopSize;
                liftingLoopSandwichData.Dimensions.LoopLiftingAngle = this._data.LiftingAngle;
                liftingLoopSandwichData.Attributes.Finish = this._data.Finish;
                liftingLoopSandwichData.Attributes.ProductCode = this._data.ProductCode;
                liftingLoopSandwichData.Attributes.ProductDescription = this._data.ProductDescription;
                liftingLoopSandwichData.Attributes.StartNumber = this._data.StartNumber;

                // FirstPanelPart and SecondPanelPart are null when the picked objects are not
                // Parts, and they are passed on as they are.
                liftingLoopSandwichData.Inputs.FirstPanelPart = this._inputs.FirstPanelPart;
                liftingLoopSandwichData.Inputs.SecondPanelPart = this._inputs.SecondPanelPart;
                liftingLoopSandwichData.Inputs.FirstPickedPoint = this._inputs.FirstPickedPoint;
                liftingLoopSandwichData.Inputs.SecondPickedPoint = this._inputs.SecondPickedPoint;
                liftingLoopSandwichData.Inputs.ThirdPickedPoint = this._inputs.ThirdPickedPoint;
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Only fields that IsDefaultValue reports as unset are overwritten, so values entered in
        /// the dialog survive. The fallbacks match the constants in DefaultUIValues. Returns false
        /// if any check throws.
        /// </summary>
        private Boolean SetInputDefaultValues()
        {
            Boolean success = true;

            try
            {
                if (this.IsDefaultValue(this._data.RebarOffsetFromTop))
                    this._data.RebarOffsetFromTop = 0.0;

                if (this.IsDefaultValue(this._data.LeftCoverThickness))
                    this._data.LeftCoverThickness = 40.0;

                if (this.IsDefaultValue(this._data.RightCoverThickness))
                    this._data.RightCoverThickness = 40.0;

                if (this.IsDefaultValue(this._data.LoopShareOfElementWeight))
                    this._data.LoopShareOfElementWeight = 50.0;

                // For the four loop settings, the underscored index fields are tested and reset,
                // not the LoopType-style members that InitializePluginData reads.
                if (this.IsDefaultValue(this._data._loopDimensionsTypeIndex))
                    this._data._loopDimensionsTypeIndex = 0;

                if (this.IsDefaultValue(this._data._loopTypeIndex))
                    this._data._loopTypeIndex = 0;

                if (this.IsDefaultValue(this._data._loopSizeIndex))
                    this._data._loopSizeIndex = 0;

                if (this.IsDefaultValue(this._data._liftingAngleIndex))
                    this._data._liftingAngleIndex = 0;

                // The three text attributes fall back to empty strings.
                if (this.IsDefaultValue(this._data.ProductDescription))
                    this._data.ProductDescription = "";

                if (this.IsDefaultValue(this._data.ProductCode))
                    this._data.ProductCode = "";

                if (this.IsDefaultValue(this._data.Finish))
                    this._data.Finish = "";

                // StartNumber falls back to 1, the only non-zero integer default here.
                if (this.IsDefaultValue(this._data.StartNumber))
                    this._data.StartNumber = 1;
            }
            catch
            {
                success = false;
            }

            return success;
        }
        #endregion Overrides
    }
}
