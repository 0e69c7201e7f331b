using PluginDialogs;

namespace AlleRex
{
    /// <summary>
    /// The RennoLin plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), the pictures of the resources, and OK, Apply and Cancel.
    /// </summary>
    public class PluginUI : PluginDialogLayout
    {
        public PluginUI()
        {
            Text = "RennoLin";
            Icon = Properties.Resources.ts;
            AddTextBox("RebarOffsetFromTop");
            AddTextBox("RebarHeight");
            AddTextBox("LeftCoverThickness");
            AddTextBox("RightCoverThickness");
            AddTextBox("PercentOfElemWeight");
            AddList("LoopDimensionsType", "Automatic", "Custom");
            AddList("LoopType", "SC", "SCR");
            AddList("LoopSize", "12", "16L", "16 (SCR 20L)", "20L (SCR 25LX)", "20", "25LX", "25L", "25", "32L", "32");
            AddList("LiftingAngle", "0", "30");
            AddTextBox("ProductDescription");
            AddTextBox("ProductCode");
            AddTextBox("Finish");
            AddTextBox("StartNumber");
            AddPictures(Properties.Resources.IxnovanCopyright, Properties.Resources.RennoLin_LiftingAngle0, Properties.Resources.RennoLin_LiftingAngle30, Properties.Resources.RennoLin_PickingOrder, Properties.Resources.RennoLin_PickingOrder1, Properties.Resources.RennoLin_RebarSideView, Properties.Resources.RennoLin_WallSideView);
            AddButtons();
        }
    }
}
