/*
 * Holds the load inputs both capacity checks feed into the load calculation: three partial or
 * dynamic factors and the share of element weight carried by one loop. Each value starts at the
 * -1.0 sentinel, and IsInitialized is true only once all four have been set away from it.
 */
namespace LiftingLoopCapacityCheck
{
	using System;
	
	public class LoadData {
		private double m_dSelfWeightPartialFactor;
		private double m_dDynamicCoefficient;
		private double m_dDynamicLoadPartialFactor;
		/// <summary>
		/// A percent number, not a fraction: both checks multiply it by 0.01, so 25 means the loop
		/// carries a quarter of the cast unit weight.
		/// </summary>
		private double m_dLoopPercentOfElementWeight;
	
		public LoadData() {
			this.m_dSelfWeightPartialFactor = Constants.Double.UNINITIALIZED;
			this.m_dDynamicCoefficient = Constants.Double.UNINITIALIZED;
			this.m_dDynamicLoadPartialFactor = Constants.Double.UNINITIALIZED;
			this.m_dLoopPercentOfElementWeight = Constants.Double.UNINITIALIZED;
		}
		
		/// <summary>
		/// Uses the same 0.1 tolerance as the other data classes, so any value between -1.1 and
		/// -0.9 reads as unset.
		/// </summary>
		public bool IsInitialized() {
			bool bReturn = false;
			if( Math.Abs( this.m_dSelfWeightPartialFactor - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			     Math.Abs( this.m_dDynamicCoefficient - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			     Math.Abs( this.m_dDynamicLoadPartialFactor - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			     Math.Abs( this.m_dLoopPercentOfElementWeight - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE ) {
				 bReturn = true;
			} 
			return bReturn;
		}
		
		public double dSelfWeightPartialFactor {
		    get {
		        return this.m_dSelfWeightPartialFactor;
		    }
		    set {
		        this.m_dSelfWeightPartialFactor = value;
		    }
		}

        public double dDynamicCoefficient {
	        get {
		        return this.m_dDynamicCoefficient;
	        }
	        set {
		        this.m_dDynamicCoefficient = value;
	        }
        }
	
        public double dDynamicLoadPartialFactor {
	        get {
		        return this.m_dDynamicLoadPartialFactor;
	        }
	        set {
		        this.m_dDynamicLoadPartialFactor = value;
	        }
        }
	
        public double dLoopPercentOfElementWeight {
    	    get {
	    	    return this.m_dLoopPercentOfElementWeight;
	        }
	        set {
		        this.m_dLoopPercentOfElementWeight = value;
	        }
        }
    }
}
