/*
 * Builds the whole dialog in its constructor: each AddList or AddTextBox call names one attribute,
 * and for a list the item's position is the value kept, so these orders have to stay in step with
 * the index fields and enums of the business-layer data. The pictures and the buttons are added
 * after every field.
 */
using PluginDialogs;

namespace LiftingInserts_UI_Namespace
{
    /// <summary>
    /// The LiftingInserts plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), the pictures of the resources, and OK, Apply and Cancel.
    /// </summary>
    public class LiftingInsertsForm : PluginDialogLayout
    {
        public LiftingInsertsForm()
        {
            Text = "LiftingInserts";
            AddList("LiftingPartSide", "AUTOMATIC", "TOP_IN_FORM", "FRONT", "TOP", "BACK", "BELOW", "START_END", "FINISH_END");
            // Three items with no "no loops" choice, so DIMENSION_FROM_CENTER_OF_GRAVITY is index
            // 0 here but index 1 in WallDimensionType, and the two lists cannot share one index
            // mapping.
            AddList("LoopDimensionType", "DIMENSION_FROM_CENTER_OF_GRAVITY", "DIMENSION_FROM_END_ONE_LOOP", "DIMENSION_FROM_END_BOTH_LOOPS");
            AddTextBox("LoopDistanceToCoG");
            AddTextBox("LoopDistToStart");
            AddTextBox("LoopDistToEnd");
            // Eight choices; RALTETIX_AN_LIFTING_ANCHOR at index 5 comes before the two Ixnovan
            // loops, which puts IXNOVAN_PB_LOOP at index 6 here but at index 5 in WallLoopComp.
            AddList("LiftingLoopComp", "LIFTING_LOOP_ROUND_BAR", "LIFTING_LOOP_STRAND", "IXNOVAN_SC_LOOP", "TELRARIA_PNLF_LOOP", "LIFTING_LOOP_CUSTOM_COMPONENT", "RALTETIX_AN_LIFTING_ANCHOR", "IXNOVAN_PB_LOOP", "IXNOVAN_SA_LOOP");
            AddTextBox("HorCustomComp");
            AddTextBox("LoopAttributesFile");
            AddList("LiftingLoopCreate", "MAINTAIN_ATTRIBUTES", "RE_CREATE_READING_ATTRIBUTES_FROM_ATTRIBUTE_FILE");
            AddTextBox("LoopCCOutShotOffst");
            // Same two items in the same order as WallLoopOffsetType, whose index WallEndLoopData
            // keeps as a LoopData.eOffsetTypes value. Changing one order without the other gives
            // the same index two meanings.
            AddList("LoopOffsetType", "OFFSET_FROM_CENTER_OF_GRAVITY", "OFFSET_FROM_CENTERLINE");
            AddTextBox("LoopTransverseOff");
            AddTextBox("InnerShellClass");
            AddList("ColumnLiftType", "NO_LIFTING_PART", "LIFTING_HOLE", "LIFTING_ANCHOR");
            AddTextBox("HoleOffsetFromLoop");
            AddList("HoleOffsetType", "FROM_CENTER_OF_GRAVITY", "FROM_CENTER_LINE");
            AddTextBox("LiftHoleOffset");
            AddList("StudMaterial", "S355J2", "IMACRO");
            // Index 0 is the 3 mm plastic pipe and index 1 the 5 mm steel pipe, the order of
            // eLiftingHolePipeMaterial. Swapping these items would swap the stored pipe material.
            AddList("HolePipeMaterial", "PLASTIC_3_MM", "STEEL_5_MM");
            AddTextBox("HolePipeClass");
            AddList("LiftingHoleSize", "AUTOMATIC", "DIAMETER_70", "DIAMETER_80", "DIAMETER_100", "DIAMETER_120", "DIAMETER_140");
            AddList("CreatLiftHoleReinf", "Yes", "No");
            AddTextBox("StirrupName");
            AddTextBox("StirrupPrefix");
            AddTextBox("StirrupStartNumber");
            AddTextBox("StirrupClass");
            AddTextBox("StirrupGrade");
            // Only one item, so the index kept for this list can only be 0.
            AddList("AnchorComponent", "LIFTING_LOOP_CUSTOM_COMPONENT");
            // Index 0 measures the anchor offsets from the centre of gravity and index 1 from the
            // end face's centre line, the meaning that iLiftingAnchorOffsetType gives them.
            AddList("AnchorOffsetType", "OFFSET_FROM_CENTER_OF_GRAVITY", "OFFSET_FROM_CENTERLINE");
            AddTextBox("VertCustomComp");
            AddTextBox("AnchorAttributFile");
            AddList("AnchorCreationType", "MAINTAIN_ATTRIBUTES", "RE_CREATE_READING_ATTRIBUTES_FROM_ATTRIBUTE_FILE");
            AddTextBox("AnchorOutShotOffst");
            AddTextBox("AnchorTransvrseOff");
            AddTextBox("AnchorVertOff");
            AddList("WallLoopPosition", "START", "END");
            // Index 0 turns the wall end loops off. Indexes 1 to 3 match the
            // iWallLoopDimensionType cases: two loops from the centre of gravity, one loop from
            // the top, and loops from both top and bottom.
            AddList("WallDimensionType", "NO_LIFTING_LOOPS", "DIMENSION_FROM_CENTER_OF_GRAVITY", "DIMENSION_FROM_END_ONE_LOOP", "DIMENSION_FROM_END_BOTH_LOOPS");
            AddTextBox("WallLoopDistToCoG");
            AddTextBox("WallLoopDistToTop");
            AddTextBox("WallLoopDistToBttm");
            // Seven items in the order of eWallEndLiftingLoopComponenTypes. Index 5,
            // IXNOVAN_PB_LOOP, is FlatPlate, and index 6, IXNOVAN_SA_LOOP, is Dywidag.
            AddList("WallLoopComp", "LIFTING_LOOP_ROUND_BAR", "LIFTING_LOOP_STRAND", "IXNOVAN_SC_LOOP", "TELRARIA_PNLF_LOOP", "LIFTING_LOOP_CUSTOM_COMPONENT", "IXNOVAN_PB_LOOP", "IXNOVAN_SA_LOOP");
            AddTextBox("WallLoopCustomComp");
            AddList("WallLoopCreationT", "MAINTAIN_ATTRIBUTES", "RE_CREATE_READING_ATTRIBUTES_FROM_ATTRIBUTE_FILE");
            AddTextBox("WallLoopAttribFile");
            AddTextBox("WallCCOutShotOffst");
            AddList("WallLoopOffsetType", "OFFSET_FROM_CENTER_OF_GRAVITY", "OFFSET_FROM_CENTERLINE");
            AddTextBox("WallLoopTransvOff");
            AddTextBox("RotateWeightFactor");
            AddList("MarkCOG", "Yes", "No");
            AddTextBox("CoGSize");
            AddTextBox("COGPartPos");
            AddTextBox("COGPartStartNumber");
            AddTextBox("COGPartName");
            AddPictures(Properties.Resources.Betoni, Properties.Resources.LiftingInserts_ComponentSelectionHierarchyLevel, Properties.Resources.LiftingInserts_ObjectsInComponentsSelection, Properties.Resources.liftingLoop_StraightAnchor, Properties.Resources.LiftingsInserts_ColumnEndOption1, Properties.Resources.LiftingsInserts_ColumnEndOption2, Properties.Resources.LiftingsInserts_ColumnEndOption2_2, Properties.Resources.LiftingsInserts_ColumnEndOption3, Properties.Resources.LiftingsInserts_ColumnEndOption4, Properties.Resources.LiftingsInserts_ColumnEndOption5, Properties.Resources.LiftingsInserts_ColumnEndOption6, Properties.Resources.LiftingsInserts_LiftingAnchorOffsetCenterLine, Properties.Resources.LiftingsInserts_LiftingAnchorOffsetCenterLine_Rotation2, Properties.Resources.LiftingsInserts_LiftingAnchorOffsetCenterOfGravity, Properties.Resources.LiftingsInserts_LiftingAnchorOffsetCenterOfGravity_Rotation2, Properties.Resources.LiftingsInserts_LiftingAnchorRotation1, Properties.Resources.LiftingsInserts_LiftingHoleOffsetCenterLine, Properties.Resources.LiftingsInserts_LiftingHoleOffsetCenterOfGravity, Properties.Resources.LiftingsInserts_LiftingLoopTransverseOffsetCenterLine, Properties.Resources.LiftingsInserts_LiftingLoopTransverseOffsetCenterOfGravity, Properties.Resources.LiftingsInserts_LoopDimensionTypeSelection1, Properties.Resources.LiftingsInserts_LoopDimensionTypeSelection2, Properties.Resources.LiftingsInserts_LoopDimensionTypeSelection3, Properties.Resources.LiftingsInserts_WallLoopDimensionTypeSelection_NoLoops, Properties.Resources.LiftingsInserts_WallLoopDimensionTypeSelection1, Properties.Resources.LiftingsInserts_WallLoopDimensionTypeSelection2, Properties.Resources.LiftingsInserts_WallLoopDimensionTypeSelection3);
            AddButtons();
        }
    }
}
