/*
 * Lists nominal strand sizes in ascending order, with SIZE_UNDEFINED as the last value.
 */
namespace LiftingLoopCapacityCheck
{
	public enum eStrandSizes {
        SIZE_6_4 = 0,
        SIZE_9_3 = 1,
        SIZE_9_6 = 2,
        SIZE_12_5 = 3,
        SIZE_12_9 = 4,
        SIZE_15_2 = 5,
        SIZE_15_7 = 6,
        SIZE_UNDEFINED = 7
	}
}
