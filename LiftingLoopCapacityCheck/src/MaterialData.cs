/*
 * Bundles the steel and concrete property sets a check reads. The constructor creates both empty
 * so callers can fill them in place. The bundle counts as initialized only when both parts are.
 */
namespace LiftingLoopCapacityCheck
{
	public class MaterialData {
		private SteelData m_oSteel;
		private ConcreteData m_oConcrete;

		public MaterialData() {
			this.m_oSteel = new SteelData();
			this.m_oConcrete = new ConcreteData();
		}
		
		public bool IsInitialized() {
			bool bReturn = false;
			// Concrete is tested only if steel already reports initialized.
			if( this.m_oSteel.IsInitialized() && this.m_oConcrete.IsInitialized() ) {
				bReturn = true;
			}
			return bReturn;
		}
		
		public SteelData oSteel {
		    get {
		        return this.m_oSteel;
		    }
		    set {
		        this.m_oSteel = value;
		    }
		}
		
		public ConcreteData oConcrete {
		    get {
		        return this.m_oConcrete;
		    }
		    set {
		        this.m_oConcrete = value;
		    }
		}		

	}
}
