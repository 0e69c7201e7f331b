using PluginDialogs;

namespace LiftingLoopStrand_UI_Namespace
{
    /// <summary>
    /// The LiftingLoopStrand plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), the pictures of the resources, and OK, Apply and Cancel.
    /// </summary>
    public class LiftingLoopStrandForm : PluginDialogLayout
    {
        /// <summary>
        /// There are 39 fields: a full column of 20 and 19 rows of the second. One more field still
        /// fits there, and the 41st would open a third column at x = 588.
        /// </summary>
        public LiftingLoopStrandForm()
        {
            Text = "LiftingLoopStrand";
            Icon = Properties.Resources.ts;
            // There are four options, in the order of the last four opening pictures. Index 2 is
            // OPENING_30_ROTATION_15 here but OPENING_45_ROTATION_22_5 in the round-bar dialog.
            AddList("AnchorTopOption", "OPENING_0_ROTATION_0", "OPENING_0_ROTATION_15", "OPENING_30_ROTATION_15", "OPENING_45_ROTATION_22_5");
            AddList("AnchorTopLenSelect", "AUTOMATIC", "CUSTOM");
            AddTextBox("BendingRadius");
            // There are five bend options where the round-bar dialog has three. NOT_BENT stays at
            // 0, and the two opposite-direction options take indexes 3 and 4.
            AddList("AnchorRightSkew", "NOT_BENT", "BENT_FROM_ELEMENT_TOP", "BENT_BEFORE_OPENING_INSIDE_ELEMENT", "BENT_FROM_ELEMENT_TOP_TO_OPPOSITE_DIRECTION", "BENT_BEFORE_OPENING_INSIDE_ELEMENT_TO_OPPOSITE_DIRECTION");
            AddList("AnchorLeftSkew", "NOT_BENT", "BENT_FROM_ELEMENT_TOP", "BENT_BEFORE_OPENING_INSIDE_ELEMENT", "BENT_FROM_ELEMENT_TOP_TO_OPPOSITE_DIRECTION", "BENT_BEFORE_OPENING_INSIDE_ELEMENT_TO_OPPOSITE_DIRECTION");
            AddTextBox("AnchorTopLength");
            AddTextBox("AnchorLeftVertLen");
            AddTextBox("ALeftVertLenOpenin");
            AddTextBox("AnchorRightVertLen");
            AddTextBox("ARightVertLenOpen");
            AddList("AnchorLengthType", "FIXED_BAR_LENGTH", "ANCHORING_LENGTH_GIVEN_BY_USER", "ANCHORING_LENGTH_BY_LIFTING_STRENGTH");
            AddTextBox("AnchorLength");
            AddTextBox("AnchorLength2");
            AddList("AnchorGroutType", "NO_RECESS", "CREATE_RECESS");
            AddTextBox("GroutInclntnWidth");
            AddTextBox("GroutHeight");
            AddTextBox("OffsetFromRebar");
            AddList("GradeAndSize", "GRADE_1570_1770_SIZE_9_3", "GRADE_1570_1770_SIZE_12_5", "GRADE_1630_1860_SIZE_9_6", "GRADE_1630_1860_SIZE_12_5", "GRADE_1630_1860_SIZE_12_9");
            // N_STRANDS_AUTOMATIC is 0, so N_STRANDS_n is stored as n.
            AddList("NumberOfStrands", "N_STRANDS_AUTOMATIC", "N_STRANDS_1", "N_STRANDS_2", "N_STRANDS_3", "N_STRANDS_4");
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
            // This field sits later here than in the round-bar dialog. The call order moves only
            // the field's place on the form, since each control is bound by its attribute name.
            AddList("LiftingStrength", "INDEX_12", "INDEX_16", "INDEX_20", "INDEX_25", "INDEX_30", "INDEX_35", "INDEX_40", "INDEX_45", "INDEX_50");
            AddList("BondConditions", "GOOD", "NOT_GOOD");
            AddTextBox("LiftingDeviceDiam");
            AddList("BentWithinPipe", "NO", "YES");
            AddList("ConcCoverAutomCstm", "AUTOMATIC", "CUSTOM");
            AddTextBox("ConcreteCover");
            AddTextBox("ConcreteCoverBend");
            AddTextBox("CoverTolerance");
            AddList("OpenCapacityCalc", "NO", "YES");
            AddPictures(Properties.Resources.LiftingDirection, Properties.Resources.LiftingLoop_HookDimensions, Properties.Resources.LiftingLoop_LeftCurvedBarNoAngle, Properties.Resources.LiftingLoop_LeftCurvedBarToRightUserDimensionFromOpening, Properties.Resources.LiftingLoop_LeftCurvedBarToRightWithAngle, Properties.Resources.LiftingLoop_LeftCurvedBarUserDimensionFromOpening, Properties.Resources.LiftingLoop_LeftCurvedBarWithAngle, Properties.Resources.LiftingLoop_LeftStraightBarNoAngle, Properties.Resources.LiftingLoop_LeftStraightBarWithAngle, Properties.Resources.Liftingloop_Picking, Properties.Resources.LiftingLoop_RightCurvedBarNoAngle, Properties.Resources.LiftingLoop_RightCurvedBarToLeftUserDimensionFromOpening, Properties.Resources.LiftingLoop_RightCurvedBarToLeftWithAngle, Properties.Resources.LiftingLoop_RightCurvedBarUserDimensionFromOpening, Properties.Resources.LiftingLoop_RightCurvedBarWithAngle, Properties.Resources.LiftingLoop_RightStraightBarNoAngle, Properties.Resources.LiftingLoop_RightStraightBarWithAngle, Properties.Resources.LiftingLoop_WithouthRecess, Properties.Resources.LiftingLoop_WithRecess, Properties.Resources.liftingLoopOpening0Rotation0, Properties.Resources.liftingLoopOpening0Rotation15, Properties.Resources.liftingLoopOpening30Rotation15, Properties.Resources.liftingLoopOpening45Rotation22_5);
            AddButtons();
        }
    }
}
