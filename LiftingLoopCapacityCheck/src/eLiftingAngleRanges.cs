/*
 * Classifies a lifting angle as recommended or not, with NOT_KNOWN as the zero default.
 */
namespace LiftingLoopCapacityCheck
{
    public enum eLiftingAngleRanges {
		NOT_KNOWN = 0,
		RECOMMENDED = 1,
		NOT_RECOMMENDED = 2
	}
}
