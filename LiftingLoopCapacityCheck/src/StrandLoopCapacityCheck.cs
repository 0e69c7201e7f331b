/*
 * Checks whether a strand lifting loop carries its share of a cast unit's weight. Initialize
 * stores the data and creates the specification object, and RunCapacityCheck then reads both. The
 * check first requires enough concrete cover on the straight part and, for bent strands, at the
 * bend; failing either returns false without computing capacity. Otherwise, strand capacity is
 * built from area, strength, count and the specification's reduction factors. That capacity is
 * resolved along both loop branches and compared in kN with the factored loop load.
 */
namespace LiftingLoopCapacityCheck
{
	using System;

	public class StrandLoopCapacityCheck {

		private StrandLoopCapacityCheckData m_oData;
		private ConcreteElementLiftingLoopsAndAnchors2010 m_oSpecification;
		
		/// <summary>
		/// Returns false only if these assignments throw. The data is stored without an
		/// IsInitialized test.
		/// </summary>
		public bool Initialize( StrandLoopCapacityCheckData oData ) {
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
		/// dCastUnitMass is in kilograms. Any exception, including null data, returns false.
		/// </summary>
		public bool RunCapacityCheck( double dCastUnitMass ) {
			bool bReturn = false;
			try {
				/////////////////////////////////////////////////////////////////////////////
				// check minimum cover thickness requirements
				//
                bool bIsMinCoverOnStraightSectionSatisfied = false;  
                bool bIsMinCoverAtBendingSatisfied = false;	 
			    
                // Cover minus tolerance must reach strand diameter times the specification's
                // ratio. For example, if that ratio were 2, cover 40 with tolerance 5 and diameter
                // 12.5 gives 35 ≥ 25, which passes.
                if( m_oData.oGeometry.dConcreteCoverThicknessOnStraightPart - m_oData.oGeometry.dConcreteCoverTolerance >= 
                          m_oData.oGeometry.dStrandDiameter * m_oSpecification.GetMinimumConcreteCoverToStrandDiameterRatio( false ) ) { 
                    
                    bIsMinCoverOnStraightSectionSatisfied = true;   
		        }
                
                // Unbent strands have no bend cover to check, so that condition counts as met.
                if( m_oData.oGeometry.bIsStrandBent ) { 
                    
                    if( m_oData.oGeometry.dConcreteCoverThicknessAtBending - m_oData.oGeometry.dConcreteCoverTolerance >= 
                             m_oData.oGeometry.dStrandDiameter * m_oSpecification.GetMinimumConcreteCoverToStrandDiameterRatio( true ) ) {
                    
                        bIsMinCoverAtBendingSatisfied = true;
		            }
                } else {
                    bIsMinCoverAtBendingSatisfied = true;
                }
                
                /////////////////////////////////////////////////////////////////////////////
				// minimum cover thickness suffices, check loop capacity
				//
                if( bIsMinCoverOnStraightSectionSatisfied && bIsMinCoverAtBendingSatisfied ) {

                    // Resistance of one strand: area looked up from the diameter, times ultimate
                    // strength.
                    double dStrandResistance = m_oSpecification.GetStrandCrossSectionArea( m_oData.oGeometry.dStrandDiameter ) *
                                                     m_oData.oMaterial.oSteel.dUltimateStrength;

                    // Count × lifting device factor × bundle factor × single strand resistance,
                    // divided by the steel partial factor. For example, 2 strands with factors 0.9
                    // and 0.8 and partial factor 1.2 give 2 × 0.9 × 0.8 / 1.2 = 1.2 times one
                    // strand's resistance.
                    double dStrandCapacity = ( m_oData.oGeometry.iNumberOfStrands * m_oSpecification.GetModifiedLiftingDeviceReductionFactor(
                                                     m_oData.oGeometry.dLiftingDeviceDiameter, m_oData.oGeometry.bIsBentInsideSleeve,
                                                     m_oData.oGeometry.iNumberOfStrands ) *
                                                     m_oSpecification.GetStrandBundleReductionFactor( m_oData.oGeometry.iNumberOfStrands ) *
                                                     dStrandResistance ) / m_oData.oMaterial.oSteel.dPartialFactor;
                    
                    double dLoopCapacityReductionFactor = m_oSpecification.CalculateStrandLoopCapacityReductionFactor( m_oData.oGeometry.dLoopOpeningAngleInRadians,
                                                                                                              m_oData.oGeometry.dLoopRotationAngleInRadians,
                                                                                                              m_oData.oGeometry.dLiftingAngleInRadiansInLoopCoordinateSystem );

                    // Unlike the round bar check, no side blowout factor is applied here; cover is
                    // handled by the gate above.
                    double dFfr = dStrandCapacity * Math.Cos( m_oData.oGeometry.dLoopLeftBranchAngleInRadians ) +
                                     dStrandCapacity * Math.Cos( m_oData.oGeometry.dLoopRightBranchAngleInRadians );

                    double dFrd = dFfr * dLoopCapacityReductionFactor * Constants.ConversionFactors.NEWTON_TO_KILONEWTON;

                    // Same load formula as the round bar check: percent × 0.01 × kg × 10 × 0.001
                    // gives kN, times the combined partial factor.
                    double dLoad = m_oData.oLoad.dLoopPercentOfElementWeight * Constants.ConversionFactors.PERCENT_NUMBER_TO_FACTOR *
                                   dCastUnitMass * Constants.ConversionFactors.KILOGRAM_TO_NEWTON * Constants.ConversionFactors.NEWTON_TO_KILONEWTON *
                                   m_oSpecification.CalculateLoadPartialFactor( m_oData.oLoad.dSelfWeightPartialFactor,
                                                                                     m_oData.oLoad.dDynamicCoefficient,
                                                                                     m_oData.oLoad.dDynamicLoadPartialFactor );
                
                    // Strictly below; a load equal to the resistance fails.
                    if ( dLoad < dFrd ) {
                        bReturn = true;
                    }
                }
            } catch {
				bReturn = false;
			}
			return bReturn;
		}
	}
}
