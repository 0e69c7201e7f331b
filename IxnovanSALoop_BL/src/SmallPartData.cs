/*
 * Wraps the small part attributes, created on construction, and passes their readiness through,
 * which makes this part always ready.
 */
using Tekla.Structures.Model;


namespace ValneMex
{
    public class SmallPartData
    {
        private SmallPartAttributeData m_oAttributes;

        public SmallPartData()
        {
            m_oAttributes = new SmallPartAttributeData();

        }
        /// <summary>
        /// Mirrors SmallPartAttributeData.IsInitialized, which always returns true. An attribute
        /// object replaced with null through the setter throws here instead.
        /// </summary>
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            if (m_oAttributes.IsInitialized() == true)
            {
                l_bIsInitialized = true;
            }
            return l_bIsInitialized;
        }

        public SmallPartAttributeData oAttributes
        {
            get { return m_oAttributes; }
            set { m_oAttributes = value; }
        }
    }
}
