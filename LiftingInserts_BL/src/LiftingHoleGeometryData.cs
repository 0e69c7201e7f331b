namespace LiftingInserts_BL_Namespace
{
    /// <summary>
    /// Where the lifting hole goes through the element and how wide it is.
    /// </summary>
    public class LiftingHoleGeometryData
    {
        #region Enums

        /// <summary>
        /// What the vertical offset of the hole is measured from.
        /// </summary>
        public enum eOffsetTypes
        {
            CenterOfGravity,
            CenterLine
        }

        /// <summary>
        /// The lifting stud put through the hole.
        /// </summary>
        public enum eDiameter
        {
            D22,
            D25,
            D30,
            D35,
            D40,
            D50
        }

        #endregion

        #region Fields

        /// <summary>
        /// Along the element, from the loop nearest the element's end towards that end. The hole
        /// keeps at least one hole diameter from the end face, so a very large offset puts it
        /// there.
        /// </summary>
        public double dLiftingHoleOffsetFromLoopCenterLongitudinalDimension;
        public double dLiftingHoleOffsetFromCoGOrCenterLineVerticalDirection;
        public eOffsetTypes eLiftingHoleOffsetType;
        /// <summary>
        /// In mm; 0 is automatic (the smallest hole, ModelObjectCreator.AUTOMATIC_LIFTING_HOLE_DIAMETER).
        /// </summary>
        public double dLiftingHoleDiameter;
        public eDiameter eLiftingHoleDiameter;

        #endregion
    }
}
