/*
 * Holds the concrete partial factor and lifting strength for a capacity check. Both start at the
 * -1.0 sentinel, and IsInitialized reports whether each has since been set away from it.
 */
namespace LiftingLoopCapacityCheck
{
    using System;
    
	public class ConcreteData {
		private double m_dPartialFactor;
		private double m_dLiftingStrength;
		
		public ConcreteData() {
			this.m_dPartialFactor = Constants.Double.UNINITIALIZED;
		    this.m_dLiftingStrength = Constants.Double.UNINITIALIZED;
		}
		
		/// <summary>
		/// A value counts as set only when it differs from -1.0 by more than 0.1. For example,
		/// -0.95 differs by 0.05, so it still reads as uninitialized.
		/// </summary>
		public bool IsInitialized() {
			bool bReturn = false;
			if( Math.Abs( this.m_dPartialFactor - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			    Math.Abs( this.m_dLiftingStrength - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE ) {
				bReturn = true;
			}
			return bReturn;
		}
		
		public double dPartialFactor {
		    get {
		        return this.m_dPartialFactor;
		    }
		    set {
		        this.m_dPartialFactor = value;
		    }
		}
		
		public double dLiftingStrength {
		    get {
		        return this.m_dLiftingStrength;
		    }
		    set {
		        this.m_dLiftingStrength = value;
		    }
		}
	}
}
