/*
 * Lays out the round-bar lifting loop dialog in its constructor. Text boxes hold typed values, and
 * for each list the position of the chosen item is the value kept. Pictures and buttons are added
 * last. The left and right skew lists hold the same items in the same order, so one index means
 * the same bar shape on either side.
 */
using PluginDialogs;

namespace LiftingLoopRoundBar_UI_Namespace
{
    /// <summary>
    /// The LiftingLoopRoundBar plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), the pictures of the resources, and OK, Apply and Cancel.
    /// </summary>
    public class LiftingLoopRoundBarForm : PluginDialogLayout
    {
        public LiftingLoopRoundBarForm()
        {
            Text = "LiftingLoopRoundBar";
            Icon = Properties.Resources.ts;
            // Five combinations of opening and rotation, starting with no opening and no rotation
            // at index 0. Each item has a liftingLoopOpening picture of the same name in
            // AddPictures below.
            AddList("AnchorTopOption", "OPENING_0_ROTATION_0", "OPENING_0_ROTATION_15", "OPENING_45_ROTATION_22_5", "OPENING_60_ROTATION_0", "OPENING_60_ROTATION_15");
            AddList("AnchorTopLenSelect", "AUTOMATIC", "CUSTOM");
            AddList("AnchorRightSkew", "ANCHOR_STRAIGHT", "ANCHOR_BENDED_FROM_ELEMENT_TOP", "ANCHOR_BENDED_OPENING_INSIDE_ELEMENT");
            AddList("AnchorLeftSkew", "ANCHOR_STRAIGHT", "ANCHOR_BENDED_FROM_ELEMENT_TOP", "ANCHOR_BENDED_OPENING_INSIDE_ELEMENT");
            AddTextBox("AnchorTopLength");
            AddTextBox("AnchorLeftVertLen");
            AddTextBox("ALeftVertLenOpenin");
            AddTextBox("AnchorRightVertLen");
            AddTextBox("ARightVertLenOpen");
            AddList("AnchorLengthType", "FIXED_BAR_LENGTH", "ANCHORING_LENGTH_GIVEN_BY_USER", "ANCHORING_LENGTH_BY_LIFTING_STRENGTH");
            AddTextBox("AnchorLength");
            // Nine entries, from INDEX_12 to INDEX_50. The value kept is the position, 0 to 8, not
            // the number in the name: INDEX_25 is kept as 3.
            AddList("LiftingStrength", "INDEX_12", "INDEX_16", "INDEX_20", "INDEX_25", "INDEX_30", "INDEX_35", "INDEX_40", "INDEX_45", "INDEX_50");
            AddList("AnchorHookBRad", "BAR_DIAMETER_TIMES_2_5", "BAR_DIAMETER_TIMES_5_0");
            AddList("AnchorGroutType", "NO_RECESS", "CREATE_RECESS");
            AddTextBox("GroutInclntnWidth");
            AddTextBox("GroutHeight");
            AddTextBox("OffsetFromRebar");
            AddList("AnchorGrade", "INDEX_S235J2N", "INDEX_S355J2N", "INDEX_14301", "INDEX_14404");
            // Index 0 is automatic sizing, which moves each fixed size one place later:
            // INDEX_SIZE_10 is 1 and INDEX_SIZE_32 is 6.
            AddList("AnchorSize", "INDEX_SIZE_AUTOMATIC", "INDEX_SIZE_10", "INDEX_SIZE_12", "INDEX_SIZE_16", "INDEX_SIZE_20", "INDEX_SIZE_25", "INDEX_SIZE_32");
            AddTextBox("AnchorPrefix");
            AddTextBox("AnchorStartNumber");
            AddTextBox("ProductName");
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
            // NO is index 0 and YES index 1. This is the reverse of the "Yes", "No" order of the
            // LiftingInserts dialog's lists, so the two dialogs' yes/no indexes cannot be read the
            // same way.
            AddList("OpenCapacityCalc", "NO", "YES");
            AddPictures(Properties.Resources.LiftingDirection, Properties.Resources.LiftingLoop_HookDimensions, Properties.Resources.LiftingLoop_LeftCurvedBarNoAngle, Properties.Resources.LiftingLoop_LeftCurvedBarUserDimensionFromOpening, Properties.Resources.LiftingLoop_LeftCurvedBarWithAngle, Properties.Resources.LiftingLoop_LeftStraightBarNoAngle, Properties.Resources.LiftingLoop_LeftStraightBarWithAngle, Properties.Resources.Liftingloop_Picking, Properties.Resources.LiftingLoop_RightCurvedBarNoAngle, Properties.Resources.LiftingLoop_RightCurvedBarUserDimensionFromOpening, Properties.Resources.LiftingLoop_RightCurvedBarWithAngle, Properties.Resources.LiftingLoop_RightStraightBarNoAngle, Properties.Resources.LiftingLoop_RightStraightBarWithAngle, Properties.Resources.LiftingLoop_WithouthRecess, Properties.Resources.LiftingLoop_WithRecess, Properties.Resources.liftingLoopOpening0Rotation0, Properties.Resources.liftingLoopOpening0Rotation15, Properties.Resources.liftingLoopOpening45Rotation22_5, Properties.Resources.liftingLoopOpening60Rotation0, Properties.Resources.liftingLoopOpening60Rotation15);
            AddButtons();
        }
    }
}
