namespace LiftingInserts_BL_Namespace
{
    /// <summary>
    /// The lifting loops on a face of the cast unit: where they go, how they are dimensioned
    /// along the element and what is inserted for each.
    /// </summary>
    public class LoopData
    {
        #region Enums

        /// <summary>
        /// The part of the cast unit (the top part reaches highest, the bottom part lowest in the
        /// element's height direction) and its face: top and bottom across the height, right and
        /// left across the width.
        /// </summary>
        public enum eLiftingPartPositionEnum
        {
            TopPartTopFace,
            TopPartBottomFace,
            TopPartRightFace,
            TopPartLeftFace,
            BottomPartTopFace,
            BottomPartBottomFace,
            BottomPartRightFace,
            BottomPartLeftFace
        }

        /// <summary>
        /// Where the transverse offset is measured from: VerticalDirection from the centre of
        /// gravity, NormalDirection from the centre line of the face.
        /// </summary>
        public enum eOffsetTypes
        {
            VerticalDirection,
            NormalDirection
        }

        /// <summary>
        /// The part for lifting the element upright: InPlane none, OutOfPlane a lifting hole,
        /// InVisible a lifting anchor.
        /// </summary>
        public enum eVerticalLiftingTypes
        {
            InPlane,
            OutOfPlane,
            InVisible
        }

        /// <summary>
        /// The loop inserted: each but RodReinforcement is one of the suite's loop and anchor
        /// plug-ins (see ModelObjectCreator.GetComponentName); RodReinforcement is the custom
        /// component named in the dialog.
        /// </summary>
        public enum eHorizontalLiftingLoopComponenTypes
        {
            LoadBearing,
            Montage,
            Circle,
            Custom,
            RodReinforcement,
            FlatPlate,
            Dywidag,
            Reinforcement
        }

        #endregion

        #region Fields

        public eLiftingPartPositionEnum eLiftingPartPosition;
        /// <summary>
        /// 0: two loops at the distance from the centre of gravity; 1: one loop at the distance
        /// from the start of the element; 2: two loops, at the distances from the start and from
        /// the end.
        /// </summary>
        public int iLoopDimensionType;
        /// <summary>
        /// double.MaxValue means not given: the loops are then placed automatically.
        /// </summary>
        public double dLoopDistanceFromCenterOfGravity;
        public double dLoopDistanceFromStartOfElement;
        public double dLoopDistanceFromEndOfElement;
        /// <summary>
        /// An eOffsetTypes value.
        /// </summary>
        public int iHorizontalLiftingLoopOffsetType;
        public double dHorizontalLiftingLoopTransverseOffset;
        public eLiftingInsertCreationTypes eLiftingLoopCreationType;
        public eVerticalLiftingTypes eVerticalLiftingType;
        public eHorizontalLiftingLoopComponenTypes eHorizontalLiftingLoopComponenType;
        public string sHorizontalLiftingLoopCustomComponentName;
        public string sHorizontalLiftingLoopStandardFile;
        public double dHorizontalLoopAsCustomComponentOffsetOutsideOfElement;
        public int iInnerShellClass;

        #endregion
    }
}
