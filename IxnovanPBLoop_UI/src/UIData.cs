/*
 * Holds the plugin's dialog values, each field bound to a dialog attribute name by a
 * StructuresField attribute, and turns the stored list-box indexes into PelviVex enums.
 * LiftingLoopType, LiftingLoopSize, PanelLiftingAngle and the ConcreteMaterialStrength getter only
 * read the plain int fields, so those fields must be filled before the enum properties are used.
 * Any index without a match falls back to a default enum value.
 */
using System;
using Tekla.Structures.Plugins;
using PelviVex;
using static PelviVex.Enums;


namespace LordeRa
{
    /*
     * 
     * 
     * ENUM VALUES FOR UI LISTBOXES
     * 
     * */
    
    
    public class UIData
    {

        /// <summary>
        /// Index values of the loop-size list, matching LoopSize values 0 to 5 as LiftingLoopSize
        /// translates them; 0 means automatic sizing.
        /// </summary>
        public const int PBRLoopSizeAutomaticIndex = 0;
        public const int PBRLoopSize10Index = 1;
        public const int PBRLoopSize12Index = 2;
        public const int PBRLoopSize14Index = 3;
        public const int PBRLoopSize16Index = 4;
        public const int PBRLoopSize20Index = 5;


        // Types of pickup loops
        // item allocation defined like the defines in BL dll
        [StructuresField("LoopSize")]
        public int LoopSize;
        [StructuresField("LoopType")]
        public int LoopType;
        [StructuresField("ConcreteStrength")]
        public int ConcreteStrength;
        [StructuresField("PercentOfElemWeight")]
        public double AnchorShareOfElementWeight;
        [StructuresField("LiftingAngle")]
        public int LiftingAngle;
        /// <summary>
        /// Bound to the dialog attribute LoopLength although the field is called LoopHeight.
        /// </summary>
        [StructuresField("LoopLength")]
        public double LoopHeight;
        [StructuresField("ProductDescription")]
        public string ProductDescription;
        [StructuresField("ProductCode")]
        public string ProductCode;
        [StructuresField("Finish")]
        public string Finish;
        [StructuresField("StartNumber")]
        public Int32 StartNumber;



        public LoopTypeEnum LiftingLoopType 
        {
            get 
            {
                // Only 0 selects PBR; any other value, negatives included, gives PBKAndPB.
                if (this.LoopType == 0) return LoopTypeEnum.PBR;
                else return LoopTypeEnum.PBKAndPB;
            }
        }
        public LoopSizeEnum LiftingLoopSize
        {
            get
            {
                // The branches differ only at index 6: with LoopType 0 it gives size 25, otherwise
                // it falls to Automatic; 0 and unlisted indexes give Automatic in both.
                if (LoopType == 0)
                {
                    if (LoopSize == 1) return LoopSizeEnum._10;
                    else if (LoopSize == 2) return LoopSizeEnum._12;
                    else if (LoopSize == 3) return LoopSizeEnum._14;
                    else if (LoopSize == 4) return LoopSizeEnum._16;
                    else if (LoopSize == 5) return LoopSizeEnum._20;
                    else if (LoopSize == 6) return LoopSizeEnum._25;
                    else return LoopSizeEnum.Automatic;
                }
                else
                {
                    if (LoopSize == 1) return LoopSizeEnum._10;
                    else if (LoopSize == 2) return LoopSizeEnum._12;
                    else if (LoopSize == 3) return LoopSizeEnum._14;
                    else if (LoopSize == 4) return LoopSizeEnum._16;
                    else if (LoopSize == 5) return LoopSizeEnum._20;
                    else return LoopSizeEnum.Automatic;
                }
            }
        }
        public ConcreteStrengthEnum ConcreteMaterialStrength
        {
            get
            {
                // Only index 1 gives _20; 0 or any other value gives _15.
                if (ConcreteStrength == 1) return ConcreteStrengthEnum._20;   
                else return  ConcreteStrengthEnum._15;
            }
            set
            {
                // Stores the enum's underlying integer value directly in the bound field.
                ConcreteStrength = (int)value;
            }
        }
        public LiftingAngleEnum PanelLiftingAngle
        {
            get
            {
                 // Index 0 maps to _30, every other index to _0.
                 if (LiftingAngle == 0) return LiftingAngleEnum._30;
                 else return LiftingAngleEnum._0;
            }
        }
        
        public UIData()
        {

        }
    }
}
