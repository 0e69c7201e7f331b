/*
 * Lists structural, stainless and strand steel grades, with UNDEFINED_GRADE as the last value.
 */
namespace LiftingLoopCapacityCheck
{
	public enum eSteelGrades {
		STRUCTURAL_S235 = 0,
		STRUCTURAL_S355 = 1,
		STAINLESS_1_4301 = 2,
		ACID_PROOF_1_4404 = 3,
		STRAND_ST1470_1670 = 4,
		STRAND_ST1570_1770 = 5,
		STRAND_ST1630_1860 = 6,
		UNDEFINED_GRADE = 7
	}
}
