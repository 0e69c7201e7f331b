/*
 * Holds the geometry inputs for a round-bar lifting-loop check and groups them with material and
 * load parts. Geometry fields start at the sentinel -1.00, and IsInitialized reports whether each
 * one has since been set to something clearly different. The derived branch angles return -1.00
 * while their inputs are unset, and the aggregate counts as initialized only when all three parts
 * do.
 */
using System;

namespace LiftingLoopCapacityCheck
{
    public class RoundBarGeometryData
    {
        double m_dBarDiameter;
        double m_dLiftingAngleInRadiansInLoopCoordinateSystem;
        double m_dNominalConcreteCoverThickness;
        double m_dConcreteCoverTolerance;
        double m_dLoopOpeningAngleInRadians;
        double m_dLoopRotationAngleInRadians;
        double m_dHookRadius;

        /// <summary>
        /// Sets every field to the -1.00 sentinel, so a new instance reports IsInitialized false
        /// until each property has been assigned.
        /// </summary>
        public RoundBarGeometryData()
        {
            m_dBarDiameter = -1.00;
            m_dLiftingAngleInRadiansInLoopCoordinateSystem = -1.00;
            m_dNominalConcreteCoverThickness = -1.00;
            m_dConcreteCoverTolerance = -1.00;
            m_dLoopOpeningAngleInRadians = -1.00;
            m_dLoopRotationAngleInRadians = -1.00;
            m_dHookRadius = -1.00;
        }

        public bool IsInitialized()
        {
            bool bIsInitialized = false;

            // A field counts as set only when it is more than 0.10 away from -1.00. Any value from
            // -1.10 to -0.90 still reads as unset, while 0.0 counts as set, so a zero rotation
            // angle is accepted.
            if (Math.Abs(m_dBarDiameter - (-1.00)) > 0.10 &&
                Math.Abs(m_dLiftingAngleInRadiansInLoopCoordinateSystem - (-1.00)) > 0.10 &&
                Math.Abs(m_dNominalConcreteCoverThickness - (-1.00)) > 0.10 &&
                Math.Abs(m_dConcreteCoverTolerance - (-1.00)) > 0.10 &&
                Math.Abs(m_dLoopOpeningAngleInRadians - (-1.00)) > 0.10 &&
                Math.Abs(m_dLoopRotationAngleInRadians - (-1.00)) > 0.10 &&
                Math.Abs(m_dHookRadius - (-1.00)) > 0.10)
            {
                bIsInitialized = true;
            }

            return bIsInitialized;
        }

        public double dBarDiameter
        {
            get { return m_dBarDiameter; }
            set { m_dBarDiameter = value; }
        }

        /// <summary>
        /// Derived on each read from the current diameter as π(d/2)²; with the sentinel diameter it
        /// gives π/4 ≈ 0.785, not a marker value.
        /// </summary>
        public double dBarCrossSectionArea
        {
            get { return Math.PI * Math.Pow((this.m_dBarDiameter / 2.00), 2.00); }
        }

        /// <summary>
        /// The capacity reduction factor methods double this value to get the spread angle.
        /// </summary>
        public double dLiftingAngleInRadiansInLoopCoordinateSystem
        {
            get { return m_dLiftingAngleInRadiansInLoopCoordinateSystem; }
            set { m_dLiftingAngleInRadiansInLoopCoordinateSystem = value; }
        }

        public double dNominalConcreteCoverThickness
        {
            get { return m_dNominalConcreteCoverThickness; }
            set { m_dNominalConcreteCoverThickness = value; }
        }

        public double dConcreteCoverTolerance
        {
            get { return m_dConcreteCoverTolerance; }
            set { m_dConcreteCoverTolerance = value; }
        }

        public double dLoopOpeningAngleInRadians
        {
            get { return m_dLoopOpeningAngleInRadians; }
            set { m_dLoopOpeningAngleInRadians = value; }
        }

        public double dLoopRotationAngleInRadians
        {
            get { return m_dLoopRotationAngleInRadians; }
            set { m_dLoopRotationAngleInRadians = value; }
        }

        public double dHookRadius
        {
            get { return m_dHookRadius; }
            set { m_dHookRadius = value; }
        }

        /// <summary>
        /// Opening half-angle plus rotation, or -1.00 while opening or rotation is still at the
        /// sentinel. Example: opening 60° and rotation 15° give 45° (about 0.785 rad), and the
        /// right branch gives 15°.
        /// </summary>
        public double dLoopLeftBranchAngleInRadians
        {
            get
            {
                double dLoopLeftBranchAngleInRadians = -1.00;

                if (!(Math.Abs(m_dLoopOpeningAngleInRadians - (-1.00)) < 0.10 || Math.Abs(m_dLoopRotationAngleInRadians - (-1.00)) < 0.10))
                {
                    dLoopLeftBranchAngleInRadians = (m_dLoopOpeningAngleInRadians / 2) + m_dLoopRotationAngleInRadians;
                }

                return dLoopLeftBranchAngleInRadians;
            }
        }

        /// <summary>
        /// Opening half-angle minus rotation, -1.00 while either input is unset; a rotation larger
        /// than the half-opening makes it negative.
        /// </summary>
        public double dLoopRightBranchAngleInRadians
        {
            get
            {
                double dLoopRightBranchAngleInRadians = -1.00;

                if (!(Math.Abs(m_dLoopOpeningAngleInRadians - (-1.00)) < 0.10 || Math.Abs(m_dLoopRotationAngleInRadians - (-1.00)) < 0.10))
                {
                    dLoopRightBranchAngleInRadians = (m_dLoopOpeningAngleInRadians / 2) - m_dLoopRotationAngleInRadians;
                }

                return dLoopRightBranchAngleInRadians;
            }
        }
    }

    public class RoundBarLoopCapacityCheckData
    {
        RoundBarGeometryData m_oGeometry;
        MaterialData m_oMaterial;
        LoadData m_oLoad;

        /// <summary>
        /// Starts with new, unset parts, so IsInitialized is false until each part has been filled.
        /// </summary>
        public RoundBarLoopCapacityCheckData()
        {
            m_oGeometry = new RoundBarGeometryData();
            m_oMaterial = new MaterialData();
            m_oLoad = new LoadData();
        }

        /// <summary>
        /// True only when all three parts report themselves initialized.
        /// </summary>
        public bool IsInitialized()
        {
            bool bIsInitialized = false;

            if (m_oGeometry.IsInitialized() && m_oMaterial.IsInitialized() && m_oLoad.IsInitialized())
            {
                bIsInitialized = true;
            }

            return bIsInitialized;
        }

        /// <summary>
        /// RoundBarGeometryData is a class, so the getter returns the held instance and edits
        /// through it change this check's data; the setter replaces it.
        /// </summary>
        public RoundBarGeometryData oGeometry
        {
            get { return m_oGeometry; }
            set { m_oGeometry = value; }
        }

        public MaterialData oMaterial
        {
            get { return m_oMaterial; }
            set { m_oMaterial = value; }
        }

        public LoadData oLoad
        {
            get { return m_oLoad; }
            set { m_oLoad = value; }
        }
    }
}
