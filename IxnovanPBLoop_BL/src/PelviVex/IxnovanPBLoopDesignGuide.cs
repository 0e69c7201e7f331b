/*
 * Looks up design values for one lifting loop when constructed. The loop size sets bar size and
 * loop height, and the panel thickness band and concrete strength pick the allowed lifting force.
 * The loop type sets the name prefix, and a 30 degree lifting angle reduces the force. Results are
 * read afterwards through get-only properties, so each combination needs a new instance. A size
 * matching no branch keeps the general defaults.
 */
using Common;

namespace PelviVex
{
    public class IxnovanPBLoopDesignGuide
    {
        const string UndefinedRoundBar = "Undefined_round_bar";
        /// <summary>
        /// This value serves twice: as the default anchor distance from the panel and as the first
        /// panel thickness threshold, so changing it shifts both.
        /// </summary>
        const double AnchorOutsideFromPanelTop = 100.0;
        /// <summary>
        /// Default loop height, kept only when the loop size matches none of the branches below.
        /// </summary>
        const double LiftingLoopHeight = 400.0;

        #region Fields
        /// <summary>
        /// Defaults to 6.0 and is set to the number of the loop size in each branch, e.g. 16.0 for
        /// _16.
        /// </summary>
        private double roundBarSize;
        public double RoundBarSize
        {
            get { return this.roundBarSize; }
        }

        /// <summary>
        /// Loop height rises with size, from 700.0 for _10 to 1850.0 for _25.
        /// </summary>
        private double loopHeight;
        public double LoopHeight
        {
            get { return this.loopHeight; }
        }

        /// <summary>
        /// Stays 0.0 when the loop size matches no branch. Otherwise it comes from the tables below
        /// and may be divided for inclined lifting.
        /// </summary>
        private double allowedLiftingForce;
        public double AllowedLiftingForce
        {
            get { return this.allowedLiftingForce; }
        }

        private string loopMaterial;
        public string LoopMaterial
        {
            get { return this.loopMaterial; }
        }

        private string loopNameWithoutLoopHeight;
        public string LoopNameWithoutLoopHeight
        {
            get { return this.loopNameWithoutLoopHeight; }
        }

        /// <summary>
        /// Set only from AnchorOutsideFromPanelTop in the constructor.
        /// </summary>
        private double anchorOutsideFromPanel;
        public double AnchorOutsideFromPanel
        {
            get { return this.anchorOutsideFromPanel; }
        }
        #endregion

        /// <summary>
        /// Only loopSize is required. With the defaults, panelThickness 0.0 falls in the thinnest
        /// band and a NotDefined strength takes the higher, non-_15 values, so size _10 alone gives
        /// 18.0.
        /// </summary>
        public IxnovanPBLoopDesignGuide
            (
                Enums.LoopSizeEnum loopSize, 
                Enums.LoopTypeEnum loopType = Enums.LoopTypeEnum.NotDefined,
                double panelThickness = 0.0,
                Enums.LiftingAngleEnum liftingAngle = Enums.LiftingAngleEnum.NotDefined,
                Enums.ConcreteStrengthEnum concreteStrength = Enums.ConcreteStrengthEnum.NotDefined
            )
        {
            //----------------- General Default values
            this.roundBarSize = 6.0;
            this.loopHeight = LiftingLoopHeight;
            this.allowedLiftingForce = 0.0;
            this.loopMaterial = UndefinedRoundBar;
            this.loopNameWithoutLoopHeight = "Undefined";
            this.anchorOutsideFromPanel = AnchorOutsideFromPanelTop;

            //----------------- Constants
            double InclinedLiftingFromVerticalForceMultiplier = 1.155;

            //----------------- Loop values based on the given Loop type
            if(loopSize == Enums.LoopSizeEnum._10)
            {
                this.loopHeight = 700.0;
                this.roundBarSize = 10.0;

                // Bands have exclusive upper limits: below 100 uses the first values, 100 up to
                // but not including 140 the second, and 140 or more the third. Exactly 140 with
                // strength _15 therefore gives 16.0.
                if(panelThickness < AnchorOutsideFromPanelTop)
                {
                    // Only strength _15 takes the lower value; every other strength, including
                    // NotDefined, takes the higher one.
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 13.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 18.0;
                    }
                }
                else if(panelThickness < 140.0)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 15.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 20.0;
                    }
                }
                else
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 16.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 20.0;
                    }
                }
            }
            else if(loopSize == Enums.LoopSizeEnum._12)
            {
                // Same banding as size _10; for example, 120 thick with a non-_15 strength gives
                // 28.0.
                this.loopHeight = 900.0;
                this.roundBarSize = 12.0;

                if(panelThickness < AnchorOutsideFromPanelTop)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 20.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 26.0;
                    }
                }
                else if(panelThickness < 140.0)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 23.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 28.0;
                    }
                }
                else
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 24.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 28.0;
                    }
                }
            }
            else if(loopSize == Enums.LoopSizeEnum._14)
            {
                // Same banding again; 90 thick with strength _15 gives 29.0.
                this.loopHeight = 1100.0;
                this.roundBarSize = 14.0;

                if(panelThickness < AnchorOutsideFromPanelTop)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 29.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 37.0;
                    }
                }
                else if(panelThickness < 140.0)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 31.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 39.0;
                    }
                }
                else
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 33.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 39.0;
                    }
                }
            }
            else if(loopSize == Enums.LoopSizeEnum._16)
            {
                // Size _16 adds a fourth band at 180. Thicknesses of 180 or more differ from the
                // 140 to 180 band only for strength _15 (43.0 versus 42.0).
                this.loopHeight = 1250.0;
                this.roundBarSize = 16.0;

                if(panelThickness < AnchorOutsideFromPanelTop)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 37.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 47.0;
                    }
                }
                else if(panelThickness < 140.0)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 40.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 50.0;
                    }
                }
                else if(panelThickness < 180.0)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 42.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 50.0;
                    }
                }
                else
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 43.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 50.0;
                    }
                }
            }
            else if(loopSize == Enums.LoopSizeEnum._20)
            {
                // Same four bands as size _16; for example, 150 thick with strength _15 gives
                // 64.0.
                this.loopHeight = 1600.0;
                this.roundBarSize = 20.0;            

                if(panelThickness < AnchorOutsideFromPanelTop)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 59.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 73.0;
                    }
                }
                else if(panelThickness < 140.0)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 62.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 78.0;
                    }
                }
                else if(panelThickness < 180.0)
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 64.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 79.0;
                    }
                }
                else
                {
                    if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                    {
                        this.allowedLiftingForce = 66.0;
                    }
                    else
                    {
                        this.allowedLiftingForce = 79.0;
                    }
                }
            }
            else if(loopSize == Enums.LoopSizeEnum._25)
            {
                this.loopHeight = 1850.0;
                this.roundBarSize = 25.0;

                // Size _25 starts from 88.0 and lowers it only for strength _15 on panels thinner
                // than 140. So 120 thick gives 87.0, while 200 thick stays at 88.0, as do all
                // other strengths.
                this.allowedLiftingForce = 88.0;
                if(concreteStrength == Enums.ConcreteStrengthEnum._15)
                {
                    if(panelThickness < AnchorOutsideFromPanelTop)
                    {
                        this.allowedLiftingForce = 83.0;
                    }
                    else if(panelThickness < 140.0)
                    {
                        this.allowedLiftingForce = 87.0;
                    }
                }
            }

            //----------------- Name of the loop
            if(loopType == Enums.LoopTypeEnum.PBKAndPB)
            {
                // Only PBKAndPB uses PB or PBK; any other loop type, including NotDefined, gets
                // PBR. ToString gives the enum member name, so size _10 of type PBKAndPB yields
                // PBK_10.
                if(loopSize == Enums.LoopSizeEnum._25)
                {
                    this.loopNameWithoutLoopHeight = "PB" + loopSize.ToString();
                }
                else
                {
                    this.loopNameWithoutLoopHeight = "PBK" + loopSize.ToString();
                }
            }
            else
            {
                this.loopNameWithoutLoopHeight = "PBR" + loopSize.ToString();
            }

            //----------------- Allowable tensile load from the lifting angle
            if(liftingAngle == Enums.LiftingAngleEnum._30)
            {
                // 1.155 is about 1 / cos 30° = 1.1547. The division runs after the table lookup
                // for any size, and only _30 triggers it, e.g. 28.0 / 1.155 ≈ 24.24.
                this.allowedLiftingForce /= InclinedLiftingFromVerticalForceMultiplier;
            }
        }
    }
}
