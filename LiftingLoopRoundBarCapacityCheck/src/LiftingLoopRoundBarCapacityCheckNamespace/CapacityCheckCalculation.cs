/*
 * Builds a capacity-check report for a round-bar lifting loop as an ordered list of rows. Each row
 * pairs translated description and label text with an input or computed value and a unit symbol.
 * The public method walks through the input data and looks up translated text for each row. It
 * asks the specification object for strengths, partial factors, areas, reduction factors and the
 * lifting-angle range, then appends the rows in a fixed order. Later values reuse earlier ones
 * (fu, Gamma_q, Rd, Kb, Fd, Flift, Kv), so the order of the steps matters. A private helper turns
 * the grade string into the specification's grade enumeration whenever a grade-dependent value is
 * needed.
 */
namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    using LiftingLoopCapacityCheck;

    /// <summary>
    /// Holds one specification instance, created in the constructor and shared by every report this
    /// object fills.
    /// </summary>
    public class CapacityCheckCalculation
	{
		private const string GRADE_PREFIX_S235 = "S235";
		private const string GRADE_PREFIX_S355 = "S355";
		/// <summary>
		/// The two stainless grades are compared with ==, an ordinal and case-sensitive comparison,
		/// so the input must equal these strings exactly with no surrounding spaces.
		/// </summary>
		private const string GRADE_STAINLESS = "1.4301";
		private const string GRADE_ACID_PROOF = "1.4404";

		/// <summary>
		/// Supplies every material value, partial factor and formula used in the report. No code
		/// shown here reassigns it after construction.
		/// </summary>
		private LiftingLoopCapacityCheck.ConcreteElementLiftingLoopsAndAnchors2010 _specification;

		public CapacityCheckCalculation()
		{
			// The report method calls into this object on almost every row, so it must exist
			// before FillCapacityCheckReportList is called.
			_specification = new ConcreteElementLiftingLoopsAndAnchors2010();
		}

		/// <summary>
		/// The S235 and S355 grades match by prefix, so subgrades such as "S235JR" map to the base
		/// grade. The stainless grades must match exactly. Anything else maps to UNDEFINED_GRADE.
		/// </summary>
		private eSteelGrades MapToGrade(string sGrade)
		{
			// Stays UNDEFINED_GRADE when no branch matches, and that value is handed to the
			// specification unchanged.
			eSteelGrades eGrade = eSteelGrades.UNDEFINED_GRADE;
			// StartsWith(string) is case-sensitive, so "s235" falls through to UNDEFINED_GRADE. A
			// null grade throws here, and inside the report method that exception ends the report
			// early.
			if (sGrade.StartsWith(GRADE_PREFIX_S235))
				eGrade = eSteelGrades.STRUCTURAL_S235;
			else if (sGrade.StartsWith(GRADE_PREFIX_S355))
				eGrade = eSteelGrades.STRUCTURAL_S355;
			else if (sGrade == GRADE_STAINLESS)
				eGrade = eSteelGrades.STAINLESS_1_4301;
			else if (sGrade == GRADE_ACID_PROOF)
				eGrade = eSteelGrades.ACID_PROOF_1_4404;
			return eGrade;
		}

		/// <summary>
		/// Only Add is used on the list, so rows already in it are kept and new rows go after them.
		/// If any step throws, the empty catch at the end keeps the rows added so far, drops the
		/// rest, and tells the caller nothing.
		/// </summary>
		public void FillCapacityCheckReportList(RoundBarLoopInputData roundBarLoopInputData, UITranslator.Language language, ref System.Collections.Generic.List<RowInCapacityCheckCalculation> capacityCheckReport)
		{
			try
			{
				// Both strings are reused for every row, and each GetTranslatedDataGridText call
				// overwrites them by ref before the next row is built.
				string description = string.Empty;
				string label = string.Empty;

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ReportName, ref description, ref label);
				// The two-argument constructor makes a section heading. The parameterless one two
				// lines below makes a blank separator row.
				RowInCapacityCheckCalculation row = new RowInCapacityCheckCalculation(description, "ReportName");
				capacityCheckReport.Add(row);
				row = new RowInCapacityCheckCalculation();
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingLoopInformation, ref description, ref label);
				row = new RowInCapacityCheckCalculation(description, "LiftingLoopInformation");
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.OpeningAngleAndRotation, ref description, ref label);
				// Shows both angles in one cell, joined by a slash: an opening angle of 60 and a
				// rotation of 10 give "60/10".
				string value = roundBarLoopInputData.OpeningAngleInDegrees + "/" + roundBarLoopInputData.RotationAngleInDegrees;
				string symbol = "°";
				row = new RowInCapacityCheckCalculation(description, "OpeningAndRotationAngleDescription", label, value, "OpeningAndRotationAngle", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BarDiameter, ref description, ref label);
				value = roundBarLoopInputData.BarDiameter.ToString();
				symbol = "mm";
				row = new RowInCapacityCheckCalculation(description, "BarDiameterDecription", label, value, "Diameter", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BarGrade, ref description, ref label);
				value = roundBarLoopInputData.BarGrade.ToString();
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "BarGradeDescription", label, value, "Grade", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SteelUltimateStrength, ref description, ref label);
				// fu is kept for the tensile resistance further down, so the grade lookup is not
				// repeated there.
				double fu = _specification.GetCharacteristicUltimateStrenght(MapToGrade(roundBarLoopInputData.BarGrade));
				value = fu.ToString();
				symbol = "N/mm²";
				row = new RowInCapacityCheckCalculation(description, "SteelUltimateStrengthDescription", label, value, "SteelCaracteristicUltimateStrength", symbol);
				capacityCheckReport.Add(row);

				row = new RowInCapacityCheckCalculation();
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.PartialFactors, ref description, ref label);
				row = new RowInCapacityCheckCalculation(description, "PartialFactors");
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.PartialFactorForSelfWeight, ref description, ref label);
				value = _specification.GetSelfWeightPartialFactor().ToString();
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "PartialFactorForSelfWeightDescription", label, value, "SelfWeightPartialFactor", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.PartialFactorForLiveLoad, ref description, ref label);
				value = _specification.GetDynamicLoadPartialFactor().ToString();
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "PartialFactorForLiveLoadDescription", label, value, "LiveLoadPartialFactor", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.DynamicCoefficient, ref description, ref label);
				value = roundBarLoopInputData.DynamicCoefficient.ToString();
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "DynamicCoefficientDescription", label, value, "DynamicCoefficient", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoadFactor, ref description, ref label);
				// Gamma_q combines the self-weight factor, the input dynamic coefficient and the
				// dynamic-load factor. It is kept because it is the divisor in the maximum element
				// weight at the end.
				double Gamma_q = _specification.CalculateLoadPartialFactor(_specification.GetSelfWeightPartialFactor(), roundBarLoopInputData.DynamicCoefficient, _specification.GetDynamicLoadPartialFactor());
				value = Gamma_q.ToString();
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "LoadFactorDescription", label, value, "LoadPartialFactor", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SteelPartialFactor, ref description, ref label);
				// Only the displayed text is rounded to one decimal. The resistance calculation
				// below fetches the factor again at full precision.
				value = _specification.GetSteelPartialFactor(MapToGrade(roundBarLoopInputData.BarGrade)).ToString("F1");
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "SteelPartialFactorDescription", label, value, "SteelPartialFactor", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcretePartialFactor, ref description, ref label);
				value = _specification.GetConcretePartialFactor().ToString();
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "ConcretePartialFactorDescription", label, value, "ConcretePartialFactor", symbol);
				capacityCheckReport.Add(row);

				row = new RowInCapacityCheckCalculation();
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BarTensileResistanceCheck, ref description, ref label);
				row = new RowInCapacityCheckCalculation(description, "BarTensileResistanceCheck");
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BarCrossSectionArea, ref description, ref label);
				double BarCrossSectionArea = _specification.CalculateBarCrossSectionArea(roundBarLoopInputData.BarDiameter);
				// The "F1" format affects only the display. Rd receives the unrounded area.
				value = BarCrossSectionArea.ToString("F1");
				symbol = "mm²";
				row = new RowInCapacityCheckCalculation(description, "BarCrossSectionAreaDescription", label, value, "BarCrossSectionArea", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BarTensileResistance, ref description, ref label);
				// Resistance is computed from area, ultimate strength and the steel partial
				// factor. It is multiplied by 0.001 so that it matches the kN symbol on this row,
				// for example 20000 becomes 20.0.
				double Rd = 0.001 * _specification.CalculateSteelTensileResistanceDimensioningValue(BarCrossSectionArea, fu, _specification.GetSteelPartialFactor(MapToGrade(roundBarLoopInputData.BarGrade)));
				value = Rd.ToString("F1");
				symbol = "kN";
				row = new RowInCapacityCheckCalculation(description, "BarTensileForceCapacityDescription", label, value, "BarTensionCapacity", symbol);
				capacityCheckReport.Add(row);


				row = new RowInCapacityCheckCalculation();
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SideBlowoutForceCheck, ref description, ref label);
				row = new RowInCapacityCheckCalculation(description, "SideBlowoutForceCheck");
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteNominalCover, ref description, ref label);
				value = roundBarLoopInputData.ConcreteCoverNominal.ToString();
				symbol = "mm";
				row = new RowInCapacityCheckCalculation(description, "ConcreteNominalCoverDescription", label, value, "NominalCover", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverTolerance, ref description, ref label);
				value = roundBarLoopInputData.ConcreteCoverTolerance.ToString();
				symbol = "mm";
				row = new RowInCapacityCheckCalculation(description, "ConcreteCoverToleranceDescription", label, value, "CoverTolerance", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverMinimumValue, ref description, ref label);
				// Minimum cover is nominal minus tolerance, for example 30 − 5 = 25 mm.
				double CoverMinimum = roundBarLoopInputData.ConcreteCoverNominal - roundBarLoopInputData.ConcreteCoverTolerance;
				value = CoverMinimum.ToString();
				symbol = "mm";
				row = new RowInCapacityCheckCalculation(description, "ConcreteCoverMinimumDescription", label, value, "ConcreteCoverMinimum", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverPerDiameter, ref description, ref label);
				// This is floating-point division, so a zero diameter gives Infinity or NaN
				// instead of throwing. With 25 mm cover and a 12 mm bar the ratio is 2.08. The
				// ratio is only displayed: Kb below works from the raw inputs.
				double a_cover = CoverMinimum / roundBarLoopInputData.BarDiameter;
				value = a_cover.ToString("F2");
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "ConcreteCoverPerDiameterDescription", label, value, "CoverDividedByDiameterRatio", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SideBlowoutReductionFactor, ref description, ref label);
				// The specification receives nominal cover and tolerance separately, plus the
				// grade's ultimate strength looked up again and the diameter, and it derives the
				// factor itself.
				double Kb = _specification.CalculateSideBlowoutReductionFactor(roundBarLoopInputData.ConcreteCoverNominal, roundBarLoopInputData.ConcreteCoverTolerance, _specification.GetCharacteristicUltimateStrenght(MapToGrade(roundBarLoopInputData.BarGrade)), roundBarLoopInputData.BarDiameter);
				value = Kb.ToString("F2");
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "SideBlowoutReductionFactorDescription", label, value, "SideBlowoutReductionFactor", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ReducedForce, ref description, ref label);
				// The reduced force scales the tensile resistance by the side-blowout factor, for
				// example Rd 20.0 kN × Kb 0.80 = 16.0 kN.
				double FxRed = Rd * Kb;
				value = FxRed.ToString("F1");
				symbol = "kN";
				row = new RowInCapacityCheckCalculation(description, "ReducedForceDescription", label, value, "ReducedForceForce", symbol);
				capacityCheckReport.Add(row);


				row = new RowInCapacityCheckCalculation();
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopLiftingForce, ref description, ref label);
				row = new RowInCapacityCheckCalculation(description, "LoopLiftingForce");
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BarTensileResistanceMaximum, ref description, ref label);
				// The design force is the smaller of the bar capacity and the reduced force.
				// Whenever Kb is at least 1, Rd governs; with 20.0 and 16.0 it is 16.0 kN.
				double Fd = System.Math.Min(Rd, FxRed);
				value = Fd.ToString("F1");
				symbol = "kN";
				row = new RowInCapacityCheckCalculation(description, "BarTensileForceMaximumDescription", label, value, "BarTensionDimensioningForce", symbol);
				capacityCheckReport.Add(row);


				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopBranchRelativeAngles, ref description, ref label);
				row = new RowInCapacityCheckCalculation(description, "LoopBranchRelativeAngles");
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.RelativeAngleLeft, ref description, ref label);
				// Each branch sits at half the opening angle, shifted by the rotation. With
				// opening 60° and rotation 10° the left branch is at 40°.
				double AngleLeft = 0.5 * roundBarLoopInputData.OpeningAngleInDegrees + roundBarLoopInputData.RotationAngleInDegrees;
				value = AngleLeft.ToString();
				symbol = "°";
				row = new RowInCapacityCheckCalculation(description, "RelativeAngleLeftDescription", label, value, "LeftBranchLiftingAngle", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.RelativeAngleRight, ref description, ref label);
				// The rotation is subtracted for this branch, so the same example gives 20°. A
				// rotation larger than half the opening makes this angle negative.
				double AngleRight = 0.5 * roundBarLoopInputData.OpeningAngleInDegrees - roundBarLoopInputData.RotationAngleInDegrees;
				value = AngleRight.ToString();
				symbol = "°";
				row = new RowInCapacityCheckCalculation(description, "RelativeAngleRightDescription", label, value, "RightBranchLiftingAngle", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopBranchLiftingForces, ref description, ref label);
				row = new RowInCapacityCheckCalculation(description, "LoopBranchLiftingForces");
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingForceLeftBranch, ref description, ref label);
				// Takes the component of the design force along the lift direction. For 16 kN at
				// 40°, cos ≈ 0.766, which gives 12.3 kN.
				double FliftLeft = Fd * System.Math.Cos(Conversions.ConvertToRadians(AngleLeft));
				value = FliftLeft.ToString("F1");
				symbol = "kN";
				row = new RowInCapacityCheckCalculation(description, "LiftingForceLeftBranchDescription", label, value, "LeftBranchLiftingForce", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingForceRightBranch, ref description, ref label);
				// The same example at 20° gives cos ≈ 0.940, so 15.0 kN.
				double FliftRight = Fd * System.Math.Cos(Conversions.ConvertToRadians(AngleRight));
				value = FliftRight.ToString("F1");
				symbol = "kN";
				row = new RowInCapacityCheckCalculation(description, "LiftingForceRightBranchDescription", label, value, "RightBranchLiftingForce", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingForceWholeLoop, ref description, ref label);
				// Adds the unrounded branch forces, so 12.256 + 15.035 gives 27.3 kN.
				double Flift = FliftLeft + FliftRight;
				value = Flift.ToString("F1");
				symbol = "kN";
				row = new RowInCapacityCheckCalculation(description, "LiftingForceWholeLoopDescription", label, value, "LiftingForce", symbol);
				capacityCheckReport.Add(row);


				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopLiftingAngleToVerticalDirection, ref description, ref label);
				value = roundBarLoopInputData.LiftingAngleInDegrees.ToString();
				symbol = "°";
				row = new RowInCapacityCheckCalculation(description, "LoopLiftingAngleToVerticalDirectionDescription", label, value, "LiftingAngle", symbol);
				capacityCheckReport.Add(row);


				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.CorrespondingSpreadAngle, ref description, ref label);
				// The spread angle is twice the lifting angle and is used only for display. Kv
				// below receives the lifting angle itself.
				double SpreadAngle = 2 * roundBarLoopInputData.LiftingAngleInDegrees;
				value = SpreadAngle.ToString();
				symbol = "°";
				row = new RowInCapacityCheckCalculation(description, "CorrespondingSpreadAngleDescription", label, value, "SpreadAngle", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ReductionFactorBySpreadAngle, ref description, ref label);
				// All three angles are converted from degrees to radians before the call. The
				// reduction factor comes entirely from the specification.
				double Kv = _specification.CalculateRoundBarLoopCapacityReductionFactor(Conversions.ConvertToRadians(roundBarLoopInputData.OpeningAngleInDegrees), Conversions.ConvertToRadians(roundBarLoopInputData.RotationAngleInDegrees), Conversions.ConvertToRadians(roundBarLoopInputData.LiftingAngleInDegrees));
				value = Kv.ToString("F2");
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "ReductionFactorBySpreadAngleDescription", label, value, "ReductionFactor", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRange, ref description, ref label);
				// The range is classified from the same three radian angles as Kv.
				eLiftingAngleRanges range = _specification.CheckRoundBarLoopLiftingAngleRange(Conversions.ConvertToRadians(roundBarLoopInputData.OpeningAngleInDegrees), Conversions.ConvertToRadians(roundBarLoopInputData.RotationAngleInDegrees), Conversions.ConvertToRadians(roundBarLoopInputData.LiftingAngleInDegrees));
				// The helper overwrites value, and also label through its parameter named symbol,
				// with the translated text for the range. The description looked up above stays
				// unchanged.
				ConvertLiftingAngleRangeToValueAndSymbol(language, range, ref value, ref label);
				symbol = string.Empty;
				row = new RowInCapacityCheckCalculation(description, "SpreadAngleRangeDescription", label, value, "AngleRangeDescription", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.OneLoopShareOfElementWeight, ref description, ref label);
				value = roundBarLoopInputData.LoopPercentOfElementWeight.ToString();
				symbol = "%";
				row = new RowInCapacityCheckCalculation(description, "OneLoopShareOfElementWeightDescription", label, value, "OneLoopShareOfElementWeight", symbol);
				capacityCheckReport.Add(row);

				UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.CorrespondingElementMaximumWeight, ref description, ref label);
				// Maximum element weight is Flift × Kv divided by (Gamma_q × share / 100). For
				// example, 27.3 × 0.9 / (1.5 × 0.25) ≈ 65.5 kN. A share of 0 gives Infinity or NaN
				// instead of an exception.
				double CorrespondingElementWeight = Flift * Kv / (Gamma_q * 0.01 * roundBarLoopInputData.LoopPercentOfElementWeight);
				value = CorrespondingElementWeight.ToString("F1");
				symbol = "kN";
				row = new RowInCapacityCheckCalculation(description, "CorrespondingElementMaximumWeightDescription", label, value, "CorrespondingElementMaximumWeight", symbol);
				capacityCheckReport.Add(row);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Turns a range value into translated text for the value and label cells. It always
		/// returns true, and the report method ignores the result.
		/// </summary>
		private bool ConvertLiftingAngleRangeToValueAndSymbol(UITranslator.Language language, eLiftingAngleRanges eRange, ref string value, ref string symbol)
		{
			// Clearing both strings first means a range value outside the three cases leaves the
			// cells empty instead of keeping the previous row's text.
			value = string.Empty;
			symbol = string.Empty;
			switch (eRange)
			{
				case eLiftingAngleRanges.RECOMMENDED:
					UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRangeOK, ref value, ref symbol);
					break;
				case eLiftingAngleRanges.NOT_RECOMMENDED:
					UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRangeNotRecommended, ref value, ref symbol);
					break;
				case eLiftingAngleRanges.NOT_KNOWN:
					UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRangeUnknown, ref value, ref symbol);
					break;
			}
			return true;
		}

	}
}
