namespace LiftingInserts_BL_Namespace
{
    /// <summary>
    /// The loops on an end face of the cast unit, for turning the element: where they go along
    /// the face's height and what is inserted for each.
    /// </summary>
    public class WallEndLoopData
    {
        #region Enums

        /// <summary>
        /// WholeElement: the start face of the whole cast unit; Primary: the end face of its
        /// primary (main) part.
        /// </summary>
        public enum eWallEndLiftingPartPosition
        {
            WholeElement,
            Primary
        }

        /// <summary>
        /// As LoopData.eHorizontalLiftingLoopComponenTypes, without the RaltetixAN anchor: here
        /// FlatPlate is the IxnovanPB loop and Dywidag the IxnovanSA loop.
        /// </summary>
        public enum eWallEndLiftingLoopComponenTypes
        {
            LoadBearing,
            Montage,
            Circle,
            Custom,
            RodReinforcement,
            FlatPlate,
            Dywidag
        }

        #endregion

        #region Fields

        public eWallEndLiftingPartPosition eWallLiftingPartPosition;
        /// <summary>
        /// 0: no wall end loops; 1: two loops at the distance from the centre of gravity; 2: one
        /// loop at the distance from the element's top; 3: two loops, at the distances from the
        /// top and from the bottom.
        /// </summary>
        public int iWallLoopDimensionType;
        /// <summary>
        /// double.MaxValue means not given: the loops are then placed automatically.
        /// </summary>
        public double dWallLoopDistanceFromCenterOfGravity;
        public double dWallLoopDistanceFromStartOfElement;
        public double dWallLoopDistanceFromEndOfElement;
        /// <summary>
        /// A LoopData.eOffsetTypes value.
        /// </summary>
        public int iWallEndLiftingLoopOffsetType;
        public double dWallEndLiftingLoopTransverseOffset;
        public eWallEndLiftingLoopComponenTypes eWallEndLiftingLoopComponenType;
        public string sWallEndLiftingLoopCustomComponentName;
        public string WallEndLiftingLoopStandardFile;
        public eLiftingInsertCreationTypes eWallEndLiftingLoopCreationType;
        public double dWallEndLiftingLoopAsCustomComponentOffsetOutsideOfElement;
        public double dRotateWeightFactor;

        #endregion
    }
}
