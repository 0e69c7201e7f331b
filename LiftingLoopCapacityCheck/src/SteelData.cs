/*
 * Holds the steel ultimate strength and partial factor that both capacity checks read. Both start
 * at the -1.0 sentinel until set.
 */
namespace LiftingLoopCapacityCheck
{
    using System;
    
	public class SteelData {
		/// <summary>
		/// Multiplied by the bar or strand cross section area to give resistance.
		/// </summary>
		private double m_dUltimateStrength;
		/// <summary>
		/// Both checks divide resistance by this value to get design capacity.
		/// </summary>
		private double m_dPartialFactor;
		
		public SteelData() {
			this.m_dUltimateStrength = Constants.Double.UNINITIALIZED;
		    this.m_dPartialFactor = Constants.Double.UNINITIALIZED;
		}
		
		/// <summary>
		/// Both values must differ from -1.0 by more than 0.1.
		/// </summary>
		public bool IsInitialized() {
			bool bReturn = false;
			if( Math.Abs( this.m_dUltimateStrength - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE &&
			    Math.Abs( this.m_dPartialFactor - Constants.Double.UNINITIALIZED ) > Constants.Epsilon.DOUBLE ) {
				bReturn = true;
			}
			return bReturn;
		}
		
		public double dUltimateStrength {
		    get {
		        return this.m_dUltimateStrength;
		    }
		    set {
		        this.m_dUltimateStrength = value;
		    }
		}
		
		public double dPartialFactor {
		    get {
		        return this.m_dPartialFactor;
		    }
		    set {
		        this.m_dPartialFactor = value;
		    }
		}
	}
}
