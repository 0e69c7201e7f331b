/*
 * Checks whether a round bar lifting loop carries its share of a cast unit's weight. Initialize
 * stores the input data and creates the specification object, and RunCapacityCheck reads both, so
 * it must come after. The check derives design bar capacity from area, ultimate strength and
 * partial factor. It then scales that capacity by the specification's reduction factors and
 * resolves it along the two loop branches. Finally it compares the resulting kN resistance with
 * the factored loop load, and any exception yields false.
 */
namespace LiftingLoopCapacityCheck
{
    using System;

	public class RoundBarLoopCapacityCheck {
		private RoundBarLoopCapacityCheckData m_oData;
		private ConcreteElementLiftingLoopsAndAnchors2010 m_oSpecification;
		
		/// <summary>
		/// Returns false only if these assignments throw. oData is stored without an IsInitialized
		/// test, so unset values surface later in RunCapacityCheck.
		/// </summary>
		public bool Initialize( RoundBarLoopCapacityCheckData oData ) {
			bool bReturn = true;
			try {
			    this.m_oData = oData;
                this.m_oSpecification = new ConcreteElementLiftingLoopsAndAnchors2010();
			} catch {
				bReturn = false;
			}
			return bReturn;
		}
		
		/// <summary>
		/// dCastUnitMass is in kilograms. Returns true only when the factored load is strictly
		/// below the design resistance; a null data object or a throwing specification call lands
		/// in the catch and returns false.
		/// </summary>
		public bool RunCapacityCheck( double dCastUnitMass ) {
			bool bReturn = false;
			try {
				
                /////////////////////////////////////////////////////////////////////////////
				// calculate bar capacity depending on cross section area
				//
				double dBarResistance = this.m_oData.oGeometry.dBarCrossSectionArea * this.m_oData.oMaterial.oSteel.dUltimateStrength;
				// The result is multiplied by 0.001 further down to give kN, so it is treated as
				// newtons.
				double dBarCapacity = dBarResistance / this.m_oData.oMaterial.oSteel.dPartialFactor;

                /////////////////////////////////////////////////////////////////////////////
				// get loop capacity reduction factor, depending on loop opening angle, 
				// loop rotation angle and angle between bar center line and find loop center line
				//
                double dLoopCapacityReductionFactor = this.m_oSpecification.CalculateRoundBarLoopCapacityReductionFactor(
                                                                   this.m_oData.oGeometry.dLoopOpeningAngleInRadians,
                                                                   this.m_oData.oGeometry.dLoopRotationAngleInRadians,
                                                                   this.m_oData.oGeometry.dLiftingAngleInRadiansInLoopCoordinateSystem );

                /////////////////////////////////////////////////////////////////////////////
				// get side blowout reduction factor if applicable
				//
                double dSideBlowoutReductionFactor = this.m_oSpecification.CalculateSideBlowoutReductionFactor(
                                                             this.m_oData.oGeometry.dNominalConcreteCoverThickness, 
                                                             this.m_oData.oGeometry.dConcreteCoverTolerance,
					                                         this.m_oData.oMaterial.oSteel.dUltimateStrength,
                                                             this.m_oData.oGeometry.dBarDiameter );

                /////////////////////////////////////////////////////////////////////////////
				// apply side blowout reduction factor if applicable
				//
                double dSideblowoutReducedBarCapacity = dBarCapacity * dSideBlowoutReductionFactor;
                
                // The reduced capacity is used only when the side blowout factor is below 1, so
                // the factor can lower the result but never raise it. For example, capacity 10000
                // with factor 0.8 uses 8000, while factor 1.2 keeps 10000.
                double dFfr = 0.0;
                if( dSideblowoutReducedBarCapacity < dBarCapacity ) {
                    // Each branch contributes capacity times the cosine of its angle. With opening
                    // π/2 and rotation 0, both branch angles are π/4, so dFfr ≈ 1.414 × capacity.
                    dFfr = dSideblowoutReducedBarCapacity * Math.Cos( this.m_oData.oGeometry.dLoopLeftBranchAngleInRadians ) +
                                    dSideblowoutReducedBarCapacity * Math.Cos( this.m_oData.oGeometry.dLoopRightBranchAngleInRadians );
                } else {
                    dFfr = dBarCapacity * Math.Cos( this.m_oData.oGeometry.dLoopLeftBranchAngleInRadians ) +
                                    dBarCapacity * Math.Cos( this.m_oData.oGeometry.dLoopRightBranchAngleInRadians );
                }
               
                // Design resistance in kN after the loop angle reduction.
                double dFrd = dFfr * dLoopCapacityReductionFactor * Constants.ConversionFactors.NEWTON_TO_KILONEWTON;

                // Load in kN: percent × 0.01 × mass × 10 × 0.001, times the specification's
                // combined partial factor. For example, 50 percent of 2000 kg gives 0.5 × 2000 ×
                // 10 × 0.001 = 10 kN before that factor.
                double dLoad = Constants.ConversionFactors.PERCENT_NUMBER_TO_FACTOR * 
                                       this.m_oData.oLoad.dLoopPercentOfElementWeight * dCastUnitMass *
                                       Constants.ConversionFactors.KILOGRAM_TO_NEWTON * Constants.ConversionFactors.NEWTON_TO_KILONEWTON *
                                       this.m_oSpecification.CalculateLoadPartialFactor( this.m_oData.oLoad.dSelfWeightPartialFactor,
                                                                                           this.m_oData.oLoad.dDynamicCoefficient,
                                                                                           this.m_oData.oLoad.dDynamicLoadPartialFactor );

                // Equality fails the check.
                if ( dLoad < dFrd ) {
                    bReturn = true;
                }
                
            } catch {
				bReturn = false;
			}
			return bReturn;
		}
    }
}
