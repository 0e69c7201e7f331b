/*
 * Aggregates the geometry, material and load inputs that StrandLoopCapacityCheck reads. The
 * constructor creates all three empty so callers can fill their properties in place. IsInitialized
 * is true only when each part reports itself initialized, and RunCapacityCheck does not call it.
 */
namespace LiftingLoopCapacityCheck
{
	
	public class StrandLoopCapacityCheckData {

		private StrandGeometryData m_oGeometry;
		private MaterialData m_oMaterial;
		private LoadData m_oLoad;
		
		public StrandLoopCapacityCheckData() {
			this.m_oGeometry = new StrandGeometryData();
			this.m_oMaterial = new MaterialData();
			this.m_oLoad = new LoadData(); 
		}
		
		public bool IsInitialized() {
			bool bReturn = false;
			// Short-circuits left to right, so material and load are tested only if geometry
			// passes.
			if( this.m_oGeometry.IsInitialized() && this.m_oMaterial.IsInitialized() && this.m_oLoad.IsInitialized() ) {
				 bReturn = true;
			}
			return bReturn;
		}
		
		public StrandGeometryData oGeometry {
		    get {
		        return this.m_oGeometry;
		    }
		    set {
		        this.m_oGeometry = value;
		    }
		}

        public MaterialData oMaterial {
	        get {
		        return this.m_oMaterial;
	        }
	        set {
	            this.m_oMaterial = value;
	        }
        }

        public LoadData oLoad {
	        get {
		        return this.m_oLoad;
	        }
	        set {
		        this.m_oLoad = value;
	        }
        }
	}
}
