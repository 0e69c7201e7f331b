/*
 * Prepares a sandwich-wall lifting loop run: it fills unset dialog fields with defaults, copies
 * the dialog values and the picked objects into the business layer's data, then initializes the
 * creator and asks it to insert the loop objects. DefineInput collects two parts and two points,
 * and the host later passes them back to Run, which wraps them in AlleRex.Inputs before any data
 * is copied. Each step reports failure as a bool, and Run turns a failure into a message box
 * instead of an exception.
 */
namespace PNLF_UI_Namespace
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Common;
    using PNLF_BL_Namespace;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The PNLF lifting loop plugin: picks the inner and outer wall of a sandwich element and two
    /// points, fills unset fields from DefaultUIValues and passes everything to the PNLF business
    /// layer, which inserts the top shell, its horizontal bar and the vertical bars.
    /// </summary>
    [Plugin("PNLF")]
    [PluginUserInterface("PNLF_UI_Namespace.PluginUI")]
    public class PluginMain : PluginBase
    {
        #region Fields
        private Model _model;
        private UIData _data;
        /// <summary>
        /// Assigned in Run and then read by InitializePluginData, so it only holds the current
        /// run's inputs after Run has wrapped them.
        /// </summary>
        private AlleRex.Inputs _inputs;
        /// <summary>
        /// Created once per plugin instance, and every Run call goes through the same creator.
        /// </summary>
        private ModelObjectCreator _modelObjectCreator;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// The data argument holds the dialog values bound through the StructuresField attributes
        /// of UIData.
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
        /// Picking order matters: Inputs reads index 0 as the inner wall, 1 as the outer wall and
        /// 2 and 3 as the two points.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> inputs = new List<InputDefinition>();

            Picker picker = new Picker();
            var part1 = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, Constants.MessagesToTheUser.PickSandwichFirstPanelPart);
            var part2 = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, Constants.MessagesToTheUser.PickSandwichSecondPanelPart);
            var point1 = picker.PickPoint();
            var point2 = picker.PickPoint();

            // Parts are stored by Identifier, and points are stored as the picked coordinates.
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
                // Numbers in the profile strings are written with a dot whatever the regional
                // settings are.
                Application.CurrentCulture = new System.Globalization.CultureInfo(Constants.String.USCultureInfo) { NumberFormat = { NumberDecimalSeparator = Constants.String.Dot } };

                // Starts empty and is filled field by field through the ref parameter of
                // InitializePluginData.
                ModelObjectCreatorData modelObjectCreatorData = new ModelObjectCreatorData();
                // A failure here only warns, and the run continues with whatever fields were
                // already set.
                if (!this.SetInputDefaultValues())
                {
                    MessageBox.Show(Constants.ErrorMessages.ErrorInDefaultCreation);
                }

                // This has to come before InitializePluginData, which reads the parts and points
                // from _inputs.
                this._inputs = new AlleRex.Inputs(inputs);
                // Short-circuit order: Initialize runs only if the copy succeeded, and insertion
                // runs only if Initialize succeeded. A failure at any of the three steps shows the
                // same single message.
                if (!this.InitializePluginData(ref modelObjectCreatorData) ||
                    !this._modelObjectCreator.Initialize(modelObjectCreatorData) ||
                    !this._modelObjectCreator.InsertObjectsOfPlugin())
                {
                    MessageBox.Show(Constants.ErrorMessages.ErrorInPluginCreation);
                }
            }
            catch
            {
                /* Do nothing.*/
            }

            // Reached whether insertion succeeded, failed or threw, so the host always sees
            // success and problems surface only as message boxes.
            return true;
        }
        #endregion Overrides

        #region Private methods
        /// <summary>
        /// Copies the dialog values and the inputs into the business layer's data.
        /// </summary>
        private bool InitializePluginData(ref ModelObjectCreatorData pnlfData)
        {
            bool success = true;

            try
            {
                // Assumes Dimensions, Attributes and Inputs already exist on pnlfData. A null one
                // throws here, and the catch turns that into false.
                pnlfData.Dimensions.RebarOffsetFromTop = this._data.RebarOffsetFromTop;
                pnlfData.Dimensions.LoopShareOfElementWeight = this._data.LoopShareOfElementWeight;
                pnlfData.Dimensions.DimensionBeforeBending = this._data.DimensionBeforeBending;
                // These four read the UIData properties that map stored list indices to enums, so
                // an unknown index arrives as that property's fallback value, such as Automatic or
                // PNLF1.
                pnlfData.Dimensions.LoopDimensionsType = this._data.LoopDimensionsType;
                pnlfData.Dimensions.LoopType = this._data.LoopType;
                pnlfData.Dimensions.LiftingSpreadAngle = this._data.LiftingAngle;
                pnlfData.Dimensions.CreateBending = this._data.CreateBending;
                pnlfData.Attributes.ProductDescription = this._data.ProductDescription;
                pnlfData.Attributes.ProductCode = this._data.ProductCode;
                pnlfData.Attributes.Finish = this._data.Finish;
                pnlfData.Attributes.StartNumber = this._data.StartNumber;

                // If any of these reads throws, all the values copied above stay in pnlfData but
                // the method returns false.
                pnlfData.Inputs.FirstPanelPart = this._inputs.FirstPanelPart;
                pnlfData.Inputs.SecondPanelPart = this._inputs.SecondPanelPart;
                pnlfData.Inputs.FirstPickedPoint = this._inputs.FirstPickedPoint;
                pnlfData.Inputs.SecondPickedPoint = this._inputs.SecondPickedPoint;
                pnlfData.Inputs.ThirdPickedPoint = this._inputs.ThirdPickedPoint;
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Fields still unset take the values of DefaultUIValues.
        /// </summary>
        private Boolean SetInputDefaultValues()
        {
            Boolean success = true;

            try
            {
                // IsDefaultValue comes from PluginBase and tests whether the field still holds the
                // value the dialog leaves when nothing was entered.
                if (this.IsDefaultValue(this._data.RebarOffsetFromTop))
                    this._data.RebarOffsetFromTop = DefaultUIValues.RebarOffsetFromTop;

                if (this.IsDefaultValue(this._data.LoopShareOfElementWeight))
                    this._data.LoopShareOfElementWeight = DefaultUIValues.LoopShareOfElementWeight;

                if (this.IsDefaultValue(this._data.DimensionBeforeBending))
                    this._data.DimensionBeforeBending = DefaultUIValues.DimensionBeforeBending;

                // The index fields are written directly instead of through the enum properties, so
                // each default is a list position. For example, a spread angle default of 1 later
                // reads as _45 through LiftingAngle.
                if (this.IsDefaultValue(this._data._loopDimensionsTypeIndex))
                    this._data._loopDimensionsTypeIndex = DefaultUIValues.LoopDimensionsType;

                if (this.IsDefaultValue(this._data._loopTypeIndex))
                    this._data._loopTypeIndex = DefaultUIValues.LoopType;

                if (this.IsDefaultValue(this._data._spreadAngleIndex))
                    this._data._spreadAngleIndex = DefaultUIValues.LoopLiftingAngle;

                if (this.IsDefaultValue(this._data._createBendingIndex))
                    this._data._createBendingIndex = DefaultUIValues.CreateBending;

                if (this.IsDefaultValue(this._data.ProductDescription))
                    this._data.ProductDescription = DefaultUIValues.ProductDescription;

                if (this.IsDefaultValue(this._data.ProductCode))
                    this._data.ProductCode = DefaultUIValues.ProductCode;

                if (this.IsDefaultValue(this._data.Finish))
                    this._data.Finish = DefaultUIValues.Finish;

                if (this.IsDefaultValue(this._data.StartNumber))
                    this._data.StartNumber = DefaultUIValues.StartNumber;
            }
            catch
            {
                // An exception stops the remaining checks, but the defaults assigned before it
                // stay in _data.
                success = false;
            }

            return success;
        }
        #endregion Private methods
    }
}
