/*
 * Enum choices for bending, hooks, rebar side and top eccentricity; no member has an explicit
 * value, so numbering follows declaration order from zero.
 */
namespace Common
{
    public static class Variables
    {
        public enum BendingDimensionTypeEnum
        {
            None, FromSlabTop, FromSlabBottom
        }

        public enum EndHookTypeEnum
        {
            StraightLeg, BentLeg
        }

        public enum HookBendingRadiusFactorEnum
        {
            TwoAndHalfTimes, FiveTimes
        }

        public enum RebarSideEnum
        {
            Left, Right
        }

        public enum TopEccentricityTypeEnum
        {
            UserGiven, CenterOfGravity
        }
    }
}
