/*
 * Marks a strand's anchoring condition as good or not good; GOOD is the zero default.
 */
namespace LiftingLoopCapacityCheck
{
	public enum eStrandAnchoringConditions {
		GOOD = 0,
		NOT_GOOD = 1
	}
}
