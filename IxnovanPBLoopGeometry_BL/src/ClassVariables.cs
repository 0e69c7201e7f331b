namespace VellaVia
{
    /// <summary>
    /// Class that will handle all those variables
    /// </summary>
    public static class ClassVariables
    {
        #region Public_Enums

        /// <summary>
        /// Enum that gives if the geoemtry gets the straight, only one bend, 2 bends
        /// </summary>
        public enum RebarGeometryTypeEnum
        {
            /// <summary>
            /// Invalid marks a geometry that fits none of the bend layouts, so callers can reject
            /// it rather than treat it as straight.
            /// </summary>
            Straight,
            TwoAdditionalBending,
            OneAdditionalBending,
            Invalid
        }

        /// <summary>
        /// Enum that indicated the rebar direction
        /// </summary>
        public enum RebarSideEnum
        {
            Left,
            Right
        }

        /// <summary>
        /// Map the bending radius factor to the number of times the bars gets
        /// </summary>
        public enum HookBendingRadiusFactorEnum
        {
            /// <summary>
            /// Each member names the bend radius as a multiple of the bar size, so 2.5 times a 20
            /// mm bar gives a 50 mm radius.
            /// </summary>
            TwoAndHalfTimes,
            FiveTimes
        }

        #endregion
    } 
}
