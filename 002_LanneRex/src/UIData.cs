using Tekla.Structures.Plugins;
using TorlaRa.Enums;

namespace LanneRex
{
    /// <summary>
    /// Fields tagged with StructuresField are filled from the plugin dialog by attribute name, so
    /// renaming an attribute string detaches the field from saved dialog values.
    /// </summary>
    public class UIData
    {
        [StructuresField("AnchorName")]
        public string AnchorName;
        [StructuresField("AnchorAttrFile")]
        public string AnchorAttributeFile;
        [StructuresField("ConcreteStrength")]
        public int ConcreteStrength;
        [StructuresField("RebarPrefix")]
        public string RebarPrefix;
        [StructuresField("RebarStartNumber")]
        public int RebarStartNumber;
        [StructuresField("RebarClass")]
        public int RebarClass;
        [StructuresField("PercentOfElemWeight")]
        public double AnchorShareOfElementWeight;

        /// <summary>
        /// Matches AnchorName against enum names exactly, case-sensitive; any unrecognized or null
        /// name falls back to S12.
        /// </summary>
        public AnchorSizeEnum LiftingAnchorSize
        {
            get
            {
                if (this.AnchorName == AnchorSizeEnum.S14.ToString())
                {
                    return AnchorSizeEnum.S14;
                }
                else if (this.AnchorName == AnchorSizeEnum.S16.ToString())
                {
                    return AnchorSizeEnum.S16;
                }
                else if (this.AnchorName == AnchorSizeEnum.S20.ToString())
                {
                    return AnchorSizeEnum.S20;
                }
                else
                {
                    return AnchorSizeEnum.S12;
                }
            }
        }

        /// <summary>
        /// Only the exact integer value of B45_s500 selects it; every other stored number,
        /// including 0, gives B25_s500.
        /// </summary>
        public ConcreteStrengthEnum ConcreteMaterialStrength
        {
            get
            {
                if (this.ConcreteStrength == (int)ConcreteStrengthEnum.B45_s500)
                {
                    return ConcreteStrengthEnum.B45_s500;
                }
                else
                {
                    return ConcreteStrengthEnum.B25_s500;
                }
            }
            set
            {
                this.ConcreteStrength = (int)value;
            }
        }
    }
}
