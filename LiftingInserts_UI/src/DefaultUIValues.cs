/*
 * Holds the fixed default settings for lifting loops, column lifting, lifting holes, stirrups,
 * lifting anchors, wall end loops and center-of-gravity marking, grouped by region. Most values
 * are members of enums from UIData or Variables, and the rest are numbers and strings. Every
 * member is a public const, so its value is copied into any code that reads it when that code is
 * compiled; code in other assemblies sees a change only after it is rebuilt.
 */
using Common;

namespace LiftingInserts_UI_Namespace
{
  /// <summary>
  /// The class has no fields or methods, only constants, which are read through the type name
  /// without creating an instance.
  /// </summary>
  public class DefaultUIValues
  {
    #region Defaults for horizontal lifting loops
    public const UIData.eLiftingPartPositionIndexes LIFTING_PART_POSITION = UIData.eLiftingPartPositionIndexes.AUTOMATIC;
    public const UIData.eLiftingLoopDimensionTypeIndexes LIFTING_LOOP_DIMENSION_TYPE = UIData.eLiftingLoopDimensionTypeIndexes.DIMENSION_FROM_CENTER_OF_GRAVITY;
    /// <summary>
    /// This offset type comes from eLiftingOffsetTypeIndexes, while the lifting hole, anchor and
    /// wall end offsets use eOffsetTypeIndexes, so these defaults cannot be assigned to one
    /// another.
    /// </summary>
    public const UIData.eLiftingOffsetTypeIndexes HORIZONTAL_LIFTING_LOOP_OFFSET_TYPE = UIData.eLiftingOffsetTypeIndexes.OFFSET_FROM_CENTER_OF_GRAVITY;
    public const UIData.eHorizontalLiftingComponentTypeIndexes HORIZONTAL_LIFTING_COMPONENT_TYPE = UIData.eHorizontalLiftingComponentTypeIndexes.LIFTING_LOOP_ROUND_BAR;
    public const double HORIZONTAL_LOOP_TRANVERSE_OFFSET = 0.0;
    public const string HORIZONTAL_LIFTING_LOOP_CUSTOM_COMPONENT_NAME = "LIFTING SOCKET";
    /// <summary>
    /// The value "standard" is repeated in separate constants for lifting anchors and wall end
    /// loops, so changing one default leaves the others as they are.
    /// </summary>
    public const string STANDARD_FILE_FOR_HORIZONTAL_LIFTING_LOOP = "standard";
    public const UIData.eLiftingLoopCreationTypes CREATION_TYPE_MAINTAIN_ATTRIBUTES = UIData.eLiftingLoopCreationTypes.MAINTAIN_ATTRIBUTES;
    public const double HORIZONTAL_LIFTING_LOOP_CUSTOM_COMPONENT_OFFSET_OUT_OFF_ELEMENT = 0.0;
    public const int INNER_SHELL_CLASS = 227;
    #endregion

    /// <summary>
    /// This is the only constant outside a region, and it sets column lifting to NO_LIFTING_PART.
    /// </summary>
    public const UIData.eColumnLiftingTypeIndexes COLUMN_LIFTING_TYPE = UIData.eColumnLiftingTypeIndexes.NO_LIFTING_PART;

    #region Defaults for lifting holes
    public const UIData.eOffsetTypeIndexes LIFTING_HOLE_OFFSET_TYPE = UIData.eOffsetTypeIndexes.FROM_CENTER_OF_GRAVITY;
    public const UIData.eLiftingStudMaterialIndexes LIFTING_HOLE_LIFTING_PART_MATERIAL = UIData.eLiftingStudMaterialIndexes.S355J2;
    public const UIData.eLiftingHoleReinforcingPipeMaterialIndexes LIFTING_HOLE_LIFTING_PIPE_MATERIAL = UIData.eLiftingHoleReinforcingPipeMaterialIndexes.PLASTIC_3_MM;
    public const UIData.eLiftingHoleDiameterIndexes LIFTING_HOLE_DIAMETER = UIData.eLiftingHoleDiameterIndexes.AUTOMATIC;
    public const Variables.YesNoEnum LIFTING_HOLE_REINFORCING_CREATION = Variables.YesNoEnum.Yes;
    /// <summary>
    /// This is the only nonzero offset among the lifting hole defaults; the offset from center of
    /// gravity or center line below stays at 0.0.
    /// </summary>
    public const double LIFTING_HOLE_LONGITUDINAL_OFFSET_FROM_LIFTING_LOOP = 60.0;
    public const double LIFTING_HOLE_OFFSET_FROM_COG_OR_CENTER_LINE = 0.0;
    public const int LIFTING_HOLE_LIFTING_PIPE_CLASS = 101;
    #endregion

    #region Defaults for stirrups
    public const string StirrupName = "Stirrup";
    public const string StirrupPrefix = "";
    public const int StirrupStartNumber = 1;
    public const int StirrupClass = 3;
    /// <summary>
    /// Stirrup constants use mixed-case names, unlike the upper-case names in the other regions.
    /// </summary>
    public const string StirrupMaterial = "A500HW";
    #endregion

    #region Defaults for lifting anchors

    public const UIData.eOffsetTypeIndexes LIFTING_ANCHOR_OFFSET_TYPE = UIData.eOffsetTypeIndexes.FROM_CENTER_OF_GRAVITY;
    public const UIData.eVerticalLiftingComponentTypeIndexes LIFTING_ANCHOR_COMPONENT_TYPE = UIData.eVerticalLiftingComponentTypeIndexes.LIFTING_LOOP_CUSTOM_COMPONENT;
    public const double LIFTING_ANCHOR_OFFSET_DEPTHWISE = 0.0;
    public const double LIFTING_ANCHOR_OFFSET_VERTICAL = 0.0;
    /// <summary>
    /// The wall end loop component name repeats this same string in its own constant, so both must
    /// be edited to keep them equal.
    /// </summary>
    public const string LIFTING_ANCHOR_COMPONENT_NAME = "EB_PLA24";
    public const string LIFTING_ANCHOR_ATTRIBUTE_FILE = "standard";
    public const double LIFTING_ANCHOR_AS_CUSTOM_COMPONENT_OFFSET_OUT_OF_ELEMENT = 0.0;

    #endregion

    #region Defaults for wall end lifting loops
    /// <summary>
    /// Wall end loops default to NO_LIFTING_LOOPS, yet position, component type and offsets still
    /// have their own defaults below.
    /// </summary>
    public const UIData.eWallEndLiftingLoopDimensionTypeIndexes WALL_END_LOOP_DIMENSION_TYPE = UIData.eWallEndLiftingLoopDimensionTypeIndexes.NO_LIFTING_LOOPS;
    public const UIData.eWallEndLiftingPartPositionIndexes WALL_END_LOOP_POSITION_START_END = UIData.eWallEndLiftingPartPositionIndexes.START;
    public const UIData.eWallEndLiftingComponentTypeIndexes WALL_END_LOOP_COMPONENT_TYPE = UIData.eWallEndLiftingComponentTypeIndexes.LIFTING_LOOP_ROUND_BAR;
    public const UIData.eOffsetTypeIndexes WALL_END_LOOP_TRANSEVERSE_OFFSET_TYPE = UIData.eOffsetTypeIndexes.FROM_CENTER_OF_GRAVITY;
    public const double WALL_END_LOOP_TRANSVERSE_OFFSET = 0.0;
    public const string WALL_END_LOOP_COMPONENT_NAME = "EB_PLA24";
    public const string WALL_END_LOOP_ATTRIBUTE_FILE_NAME = "standard";
    public const double WALL_END_LOOP_AS_CUSTOM_COMPONENT_OFFSET_OUT_OF_ELEMENT = 0.0;

    #endregion

    #region COG option
    public const double ROTATE_WEIGHT_FACTOR = 2.0;
    /// <summary>
    /// Center-of-gravity marking is on by default, as is lifting hole reinforcement.
    /// </summary>
    public const Variables.YesNoEnum MARK_CENTER_OF_GRAVITY = Variables.YesNoEnum.Yes;
    public const double CENTER_OF_GRAVITY_SYMBOL_SIZE = 50.0;
    public const string CENTER_OF_GRAVITY_PART_PREFIX = "EB_COG";
    public const int CENTER_OF_GRAVITY_PART_START_NUMBER = 1;
    public const string CENTER_OF_GRAVITY_PART_NAME = "PP";
    #endregion

  }
}
