/*
 * Holds the input: one model object, an origin point and two direction points. Part returns that
 * object as a Tekla Part, or null when it is not one. GetInputPartAssembly finds the assembly of a
 * beam, polybeam or contour plate by matching the object's runtime type name.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using LiftingLoopCapacityCheck;


using SM = Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;

using TSMUI = Tekla.Structures.Model.UI;
using TSG = Tekla.Structures.Geometry3d;
namespace LiftingLoopStrand_BL_Namespace
{
    public class Inputs
    {

        #region Fields

        private const string PART_TYPE_BEAM = "Beam";
        private const string PART_TYPE_POLYBEAM = "PolyBeam";
        private const string PART_TYPE_CONTOUR_PLATE = "ContourPlate";

        private Point m_oOriginPoint = null;
        private Point m_oDirectionPoint1 = null;
        private Point m_oDirectionPoint2 = null;
        /// <summary>
        /// This stays null until InputPartAsModelObject is set; the three points, by contrast, get
        /// new objects in the constructor.
        /// </summary>
        private ModelObject m_oInputPart = null;
        #endregion

        #region Constructor

        public Inputs()
        {
            m_oOriginPoint = new Point();
            m_oDirectionPoint1 = new Point();
            m_oDirectionPoint2 = new Point();
        }

        #endregion

        #region Properties

        public ModelObject InputPartAsModelObject
        {
            get { return m_oInputPart; }
            set { m_oInputPart = value; }
        }

        public Part Part
        {
            // The as cast gives null for a model object that is not a Part instead of throwing.
            get { return m_oInputPart as Part; }
        }

        public Type InputPartType
        {
            // An input object must be set first; with none, GetType on null throws
            // NullReferenceException. GetInputPartType returns the same result.
            get { return m_oInputPart.GetType(); }
        }

        public Type GetInputPartType()
        {
            return m_oInputPart.GetType();
        }

        public Assembly GetInputPartAssembly()
        {
            try
            {
                Assembly oAssembly = null;

                // Matching uses the short type name, so a subclass whose name differs from these
                // three falls through and the result stays null.
                string sType = m_oInputPart.GetType().Name;
                switch (sType)
                {
                    case PART_TYPE_BEAM:
                        {
                            SM.Beam oBeam = m_oInputPart as SM.Beam;
                            oAssembly = oBeam.GetAssembly();
                            break;
                        }

                    case PART_TYPE_POLYBEAM:
                        {
                            SM.PolyBeam oBeam = m_oInputPart as SM.PolyBeam;
                            oAssembly = oBeam.GetAssembly();
                            break;
                        }

                    case PART_TYPE_CONTOUR_PLATE:
                        {
                            SM.ContourPlate oPlate = m_oInputPart as SM.ContourPlate;
                            oAssembly = oPlate.GetAssembly();
                            break;
                        }
                }

                return oAssembly;
            }
            catch
            {
                // Any exception, including one from a missing input object, also yields null, so
                // callers get the same result for a failure and for an unmatched type.
                return null;
            }
        }

        public Point OriginPoint
        {
            get { return m_oOriginPoint; }
            set { m_oOriginPoint = value; }
        }

        public Point DirectionPoint1
        {
            get { return m_oDirectionPoint1; }
            set { m_oDirectionPoint1 = value; }
        }

        public Point DirectionPoint2
        {
            get { return m_oDirectionPoint2; }
            set { m_oDirectionPoint2 = value; }
        }

        #endregion
    }
}
