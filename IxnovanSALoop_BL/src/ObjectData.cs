/*
 * Bundles the loop, small part and recess descriptions, each created on construction, and is ready
 * only when all three report ready.
 */
using Tekla.Structures.Model;

namespace ValneMex
{
    public class ObjectData
    {
        private LoopData m_oLoop;
        private SmallPartData m_oSmallPart;
        private RecessData m_oRecess;

        public ObjectData()
        {
            m_oLoop = new LoopData();
            m_oSmallPart = new SmallPartData();
            m_oRecess = new RecessData();

        }

        /// <summary>
        /// SmallPartData always reports ready, so in practice the result depends on the loop and
        /// the recess.
        /// </summary>
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            if (m_oLoop.IsInitialized() == true &&
                m_oSmallPart.IsInitialized() == true &&
                m_oRecess.IsInitialized() == true)
            {
                l_bIsInitialized = true;

            }
            return l_bIsInitialized;
        }

        public LoopData oLoop
        {
            get { return m_oLoop; }
            set { m_oLoop = value; }
        }

        public SmallPartData oSmallPart
        {
            get { return m_oSmallPart; }
            set { m_oSmallPart = value; }
        }

        public RecessData oRecess
        {
            get { return m_oRecess; }
            set { m_oRecess = value; }
        }
    }
}
