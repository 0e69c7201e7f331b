using Tekla.Structures.Model;

namespace LiftingInserts_BL_Namespace
{
    /// <summary>
    /// The plug-in's input: the picked cast unit, as a part of it or as the assembly itself.
    /// </summary>
    public class Inputs
    {
        #region Fields

        private ModelObject m_oInputPart = null;

        #endregion

        #region Properties

        public ModelObject InputPartAsModelObject
        {
            get { return m_oInputPart; }
            set { m_oInputPart = value; }
        }

        /// <summary>
        /// The cast unit of the input: the assembly of a picked part, or the picked assembly.
        /// Null for any other object.
        /// </summary>
        public Assembly GetInputCastUnit()
        {
            if (m_oInputPart is Part)
                return (m_oInputPart as Part).GetAssembly();
            return m_oInputPart as Assembly;
        }

        #endregion
    }
}
