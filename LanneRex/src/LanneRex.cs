using PluginDialogs;

namespace LanneRex
{
    /// <summary>
    /// The RaltetixAN plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), and OK, Apply and Cancel.
    /// </summary>
    public class LanneRex : PluginDialogLayout
    {
        public LanneRex()
        {
            Text = "RaltetixAN";
            AddTextBox("AnchorName");
            AddTextBox("AnchorAttrFile");
            AddList("ConcreteStrength", "20", "30");
            AddTextBox("RebarPrefix");
            AddTextBox("RebarStartNumber");
            AddTextBox("RebarClass");
            AddTextBox("PercentOfElemWeight");
            AddButtons();
        }
    }
}
