using PluginDialogs;

namespace LordeRa
{
    /// <summary>
    /// The IxnovanPBLoop plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), and OK, Apply and Cancel.
    /// </summary>
    public class PluginUI : PluginDialogLayout
    {
        public PluginUI()
        {
            Text = "IxnovanPBLoop";
            AddList("LoopSize", "Automatic", "10", "12", "14", "16", "20", "25");
            AddList("LoopType", "PBR", "PBKAndPB");
            AddList("ConcreteStrength", "15", "20");
            AddTextBox("PercentOfElemWeight");
            AddList("LiftingAngle", "30", "0");
            AddTextBox("LoopLength");
            AddTextBox("ProductDescription");
            AddTextBox("ProductCode");
            AddTextBox("Finish");
            AddTextBox("StartNumber");
            AddButtons();
        }
    }
}
