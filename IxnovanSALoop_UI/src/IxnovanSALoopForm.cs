/*
 * Builds the IxnovanSALoop plug-in dialog, all in its constructor. It sets the window title and
 * icon, then adds one control per attribute name: a list for attributes that hold an index, and a
 * text box for the rest. It then adds the resource pictures and finally the buttons.
 */
using PluginDialogs;

namespace RalvaDex
{
    /// <summary>
    /// The IxnovanSALoop plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), the pictures of the resources, and OK, Apply and Cancel.
    /// </summary>
    public class IxnovanSALoopForm : PluginDialogLayout
    {
        public IxnovanSALoopForm()
        {
            Text = "IxnovanSALoop";
            Icon = Properties.Resources.ts;
            // A list item's position in its call is the index the field holds, so reordering or
            // inserting items here changes which value a stored index stands for.
            AddList("AnchorTopOption", "OPENING_30_ROTATION_0", "OPENING_30_ROTATION_15");
            AddList("AnchorTopLenSelect", "AUTOMATIC", "CUSTOM");
            // AnchorRightSkew and AnchorLeftSkew offer the same three items in the same order, so
            // an index means the same bar shape on either side.
            AddList("AnchorRightSkew", "ANCHOR_STRAIGHT", "ANCHOR_BENDED_FROM_ELEMENT_TOP", "ANCHOR_BENDED_OPENING_INSIDE_ELEMENT");
            AddList("AnchorLeftSkew", "ANCHOR_STRAIGHT", "ANCHOR_BENDED_FROM_ELEMENT_TOP", "ANCHOR_BENDED_OPENING_INSIDE_ELEMENT");
            AddTextBox("AnchorTopLength");
            AddTextBox("AnchorLeftVertLen");
            AddTextBox("ALeftVertLenOpenin");
            AddTextBox("AnchorRightVertLen");
            AddTextBox("ARightVertLenOpen");
            AddTextBox("AnchorHookBRad");
            AddList("AnchorGroutType", "NO_RECESS", "CREATE_RECESS");
            AddTextBox("GroutInclntnWidth");
            AddTextBox("GroutHeight");
            AddTextBox("OffsetFromRebar");
            // AnchorGrade offers a single item, so from this list its field can only hold index 0.
            AddList("AnchorGrade", "INDEX_S235JR");
            // INDEX_SIZE_AUTOMATIC is at index 0, ahead of the ten fixed sizes.
            AddList("AnchorSize", "INDEX_SIZE_AUTOMATIC", "INDEX_SIZE_12", "INDEX_SIZE_16L", "INDEX_SIZE_16", "INDEX_SIZE_20L", "INDEX_SIZE_20", "INDEX_SIZE_25LX", "INDEX_SIZE_25L", "INDEX_SIZE_25", "INDEX_SIZE_32L", "INDEX_SIZE_32");
            AddTextBox("AnchorPrefix");
            AddTextBox("AnchorStartNumber");
            AddTextBox("Description");
            AddTextBox("ProductCode");
            AddTextBox("Finish");
            AddTextBox("ProductUnit");
            AddTextBox("ProductWeight");
            AddTextBox("AngleOfLifting");
            AddTextBox("DynamicCoefficient");
            AddTextBox("PercentOfElemWeight");
            AddList("ConcCoverAutomCstm", "AUTOMATIC", "CUSTOM");
            AddTextBox("ConcreteCover");
            AddTextBox("CoverTolerance");
            AddList("OpenCapacityCalc", "NO", "YES");
            // Fifteen resource images go in one call: the lifting direction, the hook dimensions,
            // the bar shapes for each side and the two recess options.
            AddPictures(Properties.Resources.LiftingDirection, Properties.Resources.LiftingLoop_HookDimensions, Properties.Resources.LiftingLoop_LeftCurvedBarNoAngle, Properties.Resources.LiftingLoop_LeftCurvedBarUserDimensionFromOpening, Properties.Resources.LiftingLoop_LeftCurvedBarWithAngle, Properties.Resources.LiftingLoop_LeftStraightBarNoAngle, Properties.Resources.LiftingLoop_LeftStraightBarWithAngle, Properties.Resources.Liftingloop_Picking, Properties.Resources.LiftingLoop_RightCurvedBarNoAngle, Properties.Resources.LiftingLoop_RightCurvedBarUserDimensionFromOpening, Properties.Resources.LiftingLoop_RightCurvedBarWithAngle, Properties.Resources.LiftingLoop_RightStraightBarNoAngle, Properties.Resources.LiftingLoop_RightStraightBarWithAngle, Properties.Resources.LiftingLoop_WithouthRecess, Properties.Resources.LiftingLoop_WithRecess);
            // The buttons are added last, after every field control and the pictures.
            AddButtons();
        }
    }
}
