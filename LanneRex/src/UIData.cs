/*
 * Holds the plug-in's dialog values, each field bound by its StructuresField name to the dialog
 * control of the same name. It also turns the stored anchor name and concrete number into enums
 * for ModelObjectsCreatorData.
 */
using Tekla.Structures.Plugins;
using static TorlaRa.Enums;

namespace LanneRex
{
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
        /// <summary>
        /// The dialog and attribute name is PercentOfElemWeight while the code name is
        /// AnchorShareOfElementWeight; only the attribute string links the two.
        /// </summary>
        [StructuresField("PercentOfElemWeight")]
        public double AnchorShareOfElementWeight;

        /// <summary>
        /// Matches AnchorName against enum names exactly, case-sensitive; any unrecognized or null
        /// name falls back to Automatic.
        /// </summary>
        public AnchorSizeEnum LiftingAnchorSize
        {
            get
            {
                // Each branch compares against the member's ToString name, so "AN40" gives AN40
                // while "AN40 " with a trailing space gives Automatic.
                if (this.AnchorName == AnchorSizeEnum.AN25.ToString())
                {
                    return AnchorSizeEnum.AN25;
                }
                else if (this.AnchorName == AnchorSizeEnum.AN40.ToString())
                {
                    return AnchorSizeEnum.AN40;
                }
                else if (this.AnchorName == AnchorSizeEnum.AN60.ToString())
                {
                    return AnchorSizeEnum.AN60;
                }
                else
                {
                    return AnchorSizeEnum.Automatic;
                }
            }
        }

        /// <summary>
        /// Only the exact integer value of _30 selects it; every other stored number,
        /// including 0, gives _20.
        /// </summary>
        public ConcreteStrengthEnum ConcreteMaterialStrength
        {
            get
            {
                if (this.ConcreteStrength == (int)ConcreteStrengthEnum._30)
                {
                    return ConcreteStrengthEnum._30;
                }
                else
                {
                    return ConcreteStrengthEnum._20;
                }
            }
            set
            {
                // Stores the enum's integer value, so setting _30 reads back as _30 and setting
                // _20 reads back as _20.
                this.ConcreteStrength = (int)value;
            }
        }
    }
}
