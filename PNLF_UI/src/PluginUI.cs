using PluginDialogs;

namespace PNLF_UI_Namespace
{
    /// <summary>
    /// The PNLF plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), and OK, Apply and Cancel.
    /// </summary>
    public class PluginUI : PluginDialogLayout
    {
        public PluginUI()
        {
            Text = "PNLF";
            AddTextBox("RebarOffsetFromTop");
            AddTextBox("PercentOfElemWeight");
            AddTextBox("DimBeforeBend");
            AddList("LoopDimensionsType", "Automatic", "Custom");
            AddList("LoopType", "PNLF1", "PNLF2", "PNLF3", "PNLF4", "PNLF5", "PNLF6");
            AddList("SpreadAngle", "0", "45", "60", "90", "120");
            AddList("CreateBending", "No", "Yes");
            AddTextBox("ProductDescription");
            AddTextBox("ProductCode");
            AddTextBox("Finish");
            AddTextBox("StartNumber");
            AddButtons();
        }
    }
}
