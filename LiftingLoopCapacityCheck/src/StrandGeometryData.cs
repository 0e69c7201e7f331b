/*
 * Describes a strand lifting loop's geometry: strand size and count, lifting device, cover
 * thicknesses and tolerance, and the loop's opening, rotation and lifting angles. Numeric inputs
 * start at the -1.0 sentinel and the strand count at zero, and IsInitialized checks that each
 * required value has been set. The two branch angle properties derive each loop leg's angle from
 * the opening and rotation angles. The strand check resolves capacity along those legs.
 */
namespace LiftingLoopCapacityCheck
{
	using System;
	
	public class StrandGeometryData {
		private double m_dStrandDiameter;
		/// <summary>
		/// Must be above zero for IsInitialized. The check multiplies strand capacity by this count
		/// and passes it to both bundle-related factor lookups.
		/// </summary>
		private int m_iNumberOfStrands;
		private double m_dLiftingDeviceDiameter;
		/// <summary>
		/// Passed, together with the device diameter and strand count, to the specification's
		/// lifting device reduction factor lookup.
		/// </summary>
		private bool m_bIsBentInsideSleeve;
        private double m_dLiftingAngleInRadiansInLoopCoordinateSystem;
		private double m_dConcreteCoverThicknessOnStraightPart;
		private bool m_bIsStrandBent;
		/// <summary>
		/// Read by the check only when bIsStrandBent is true, which is why IsInitialized does not
		/// require it.
		/// </summary>
		private double m_dConcreteCoverThicknessAtBending;
        /// <summary>
        /// Subtracted from both cover thicknesses before they are compared with the specification's
        /// minimum.
        /// </summary>
        private double m_dConcreteCoverTolerance;
        private double m_dLoopOpeningAngleInRadians;
	    private double m_dLoopRotationAngleInRadians;
		
		public StrandGeometryData() {
			this.m_dStrandDiameter = Constants.Double.UNINITIALIZED;
			// Zero rather than the sentinel, since this is an int and IsInitialized tests it with
			// > 0.
			this.m_iNumberOfStrands = 0;
			this.m_bIsBentInsideSleeve = false;
			this.m_dLiftingDeviceDiameter = Constants.Double.UNINITIALIZED;
            this.m_dLiftingAngleInRadiansInLoopCoordinateSystem = Constants.Double.UNINITIALIZED;
		    this.m_dConcreteCoverThicknessOnStraightPart = Constants.Double.UNINITIALIZED;
		    this.m_bIsStrandBent = false;
		    this.m_dConcreteCoverThicknessAtBending = Constants.Double.UNINITIALIZED;
		    this.m_dConcreteCoverTolerance = Constants.Double.UNINITIALIZED;
		    this.m_dLoopOpeningAngleInRadians = Constants.Double.UNINITIALIZED;
		    this.m_dLoopRotationAngleInRadians = Constants.Double.UNINITIALIZED;
		}
		
		/// <summary>
		/// The two flags and the cover at bending are not tested. False is a meaningful flag value,
		/// and the bending cover is read only for bent strands.
		/// </summary>
		public bool IsInitialized() {
			bool bReturn = false;
			if( Math.Abs( this.m_dStrandDiameter - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
                 this.m_iNumberOfStrands > 0 &&
                 Math.Abs( this.m_dLiftingDeviceDiameter - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
                 Math.Abs( this.m_dLiftingAngleInRadiansInLoopCoordinateSystem - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			     Math.Abs( this.m_dConcreteCoverThicknessOnStraightPart - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			     Math.Abs( this.m_dConcreteCoverTolerance - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			     Math.Abs( this.m_dLoopOpeningAngleInRadians - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			     Math.Abs( this.m_dLoopRotationAngleInRadians - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE ) {
				bReturn = true;
			}
			return bReturn;
		}

        public double dStrandDiameter {
	        get {
		        return this.m_dStrandDiameter;
	        }
	        set {
		        this.m_dStrandDiameter = value;
	        }
        }

        public int iNumberOfStrands {
    	    get {
	    	    return this.m_iNumberOfStrands;
	        }
	        set {
		        this.m_iNumberOfStrands = value;
	        }
        }

        public double dLiftingDeviceDiameter {
	        get {
		        return this.m_dLiftingDeviceDiameter;
	        }
	        set {
		        this.m_dLiftingDeviceDiameter = value;
	        }
        }
        
        public bool bIsBentInsideSleeve {
	        get {
		        return this.m_bIsBentInsideSleeve;
	        }
	        set {
		        this.m_bIsBentInsideSleeve = value;
	        }
        }

        public double dLiftingAngleInRadiansInLoopCoordinateSystem {
	        get {
		        return this.m_dLiftingAngleInRadiansInLoopCoordinateSystem;
	        }
	        set {
		        this.m_dLiftingAngleInRadiansInLoopCoordinateSystem = value;
	        }
        }

        public double dConcreteCoverThicknessOnStraightPart {
	        get {
		        return this.m_dConcreteCoverThicknessOnStraightPart;
	        }
	        set {
		        this.m_dConcreteCoverThicknessOnStraightPart = value;
	        }
        }

        public bool bIsStrandBent {
	        get {
		        return this.m_bIsStrandBent;
	        }
	        set {
		        this.m_bIsStrandBent = value;
	        }
        }

        public double dConcreteCoverThicknessAtBending {
	        get {
		        return this.m_dConcreteCoverThicknessAtBending;
	        }
	        set {
		        this.m_dConcreteCoverThicknessAtBending = value;
	        }
        }

        public double dConcreteCoverTolerance {
	        get {
		        return this.m_dConcreteCoverTolerance;
	        }
	        set {
		        this.m_dConcreteCoverTolerance = value;
	        }
        }
	
        public double dLoopOpeningAngleInRadians {
	        get {
		        return this.m_dLoopOpeningAngleInRadians;
	        }
	        set {
		        this.m_dLoopOpeningAngleInRadians = value;
	        }
        }

        public double dLoopRotationAngleInRadians {
	        get {
		        return this.m_dLoopRotationAngleInRadians;
	        }
	        set {
		        this.m_dLoopRotationAngleInRadians = value;
	        }
        }

        /// <summary>
        /// Half the opening plus the rotation, or -1.0 if either input is within 0.1 of the
        /// sentinel. For example, opening 1.2 and rotation 0.2 give 0.8 here and 0.4 for the right
        /// branch.
        /// </summary>
        public double dLoopLeftBranchAngleInRadians {
	        get {
		        double dReturn = Constants.Double.UNINITIALIZED;
		        if( Math.Abs( this.m_dLoopOpeningAngleInRadians - Constants.Double.UNINITIALIZED ) >= Constants.Epsilon.DOUBLE &&
		             Math.Abs( this.m_dLoopRotationAngleInRadians - Constants.Double.UNINITIALIZED ) >= Constants.Epsilon.DOUBLE ) { 
		            dReturn = this.m_dLoopOpeningAngleInRadians / 2.0 + this.m_dLoopRotationAngleInRadians;
		        }
		        return dReturn;
	        }
        }
        
        /// <summary>
        /// Half the opening minus the rotation, so when both inputs are set the two branch angles
        /// always sum to the opening angle. With rotation 0, both legs sit at half the opening.
        /// </summary>
        public double dLoopRightBranchAngleInRadians {
	        get {
		        double dReturn = Constants.Double.UNINITIALIZED;
		        if( Math.Abs( this.m_dLoopOpeningAngleInRadians - Constants.Double.UNINITIALIZED ) >= Constants.Epsilon.DOUBLE &&
		             Math.Abs( this.m_dLoopRotationAngleInRadians - Constants.Double.UNINITIALIZED ) >= Constants.Epsilon.DOUBLE ) { 
		            dReturn = this.m_dLoopOpeningAngleInRadians / 2.0 - this.m_dLoopRotationAngleInRadians;
		        }
		        return dReturn;
	        }
        }
	}
}
