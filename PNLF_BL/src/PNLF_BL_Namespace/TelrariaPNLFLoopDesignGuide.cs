/*
 * Turns a loop type, an insulation thickness and an optional lifting spread angle into fixed
 * design values. All of them are chosen once in the constructor and can then only be read through
 * getter-only properties. The loop type selects the reinforcement count, bar length, bar size and
 * horizontal rebar size. The insulation thickness selects the bar weight (split at 200) and the
 * top shell pipe length (split at 239.5), and the spread angle selects the maximum element mass.
 * For example, PNLF2 with thickness 250 and angle _90 yields weight 1.7, pipe length 840 and
 * maximum mass 2500.
 */
using Common;
using System.Windows.Forms;

namespace PNLF_BL_Namespace
{
    public class TelrariaPNLFLoopDesignGuide
    {

        /// <summary>
        /// Reinforcement count by loop type: 1 for PNLF1 to PNLF3, 2 for PNLF4 and PNLF5, and 3 for
        /// PNLF6.
        /// </summary>
        private int _numberOfReinforcement;
        public int NumberOfReinforcement
        {
            get
            {
                return _numberOfReinforcement;
            }
        }

        /// <summary>
        /// Bar size by loop type runs 7, 9, 11, 9, 11 and 11 from PNLF1 to PNLF6, so it does not
        /// grow steadily with the type.
        /// </summary>
        private int _reinforcementBarSize;
        public int ReinforcementBarSize
        {
            get
            {
                return _reinforcementBarSize;
            }
        }

        private double _reinforcingBarLength;
        public double ReinforcingBarLength
        {
            get
            {
                return _reinforcingBarLength;
            }
        }

        private double _reinforcingBarWeight;
        public double ReinforcingBarWeight
        {
            get
            {
                return _reinforcingBarWeight;
            }
        }

        /// <summary>
        /// Only two values occur for each type: 600 below a thickness of 239.5, and otherwise 840
        /// for PNLF1 to PNLF3 or 800 for PNLF4 to PNLF6.
        /// </summary>
        private double _topShellPipeLenght;
        public double TopShellPipeLenght
        {
            get
            {
                return _topShellPipeLenght;
            }
        }


        private int _horizontalRebarSize;
        public int HorizontalRebarSize
        {
            get
            {
                return _horizontalRebarSize;
            }
        }

        /// <summary>
        /// For every loop type the mass falls as the spread angle widens, from the largest value at
        /// _0 down to the smallest at _120.
        /// </summary>
        private double _maximumElementMass;
        public double MaximumElementMass
        {
            get
            {
                return _maximumElementMass;
            }
        }


        /// <summary>
        /// Every field is set only by the branch that matches loopType. A loopType value outside
        /// PNLF1 to PNLF6, such as an integer cast to the enum, matches no branch and leaves all
        /// properties at 0. Leaving out spreadAngle means _0, which reaches the final else and
        /// gives the largest mass for the type.
        /// </summary>
        public TelrariaPNLFLoopDesignGuide(Common.Variables.LoopTypeEnum loopType,double insulationThickness, Common.Variables.SpreadAngleEnum spreadAngle = Common.Variables.SpreadAngleEnum._0)
        {
            if (loopType==Common.Variables.LoopTypeEnum.PNLF1)
            {
                _numberOfReinforcement = 1;
                _reinforcingBarLength =1700;
                _reinforcementBarSize = 7;
                _horizontalRebarSize = 12;


                // A thickness over 200 takes the heavier weight and exactly 200 takes the lighter
                // one; a NaN thickness passes neither test, so the weight stays 0.
                if (insulationThickness > 200)
                {
                    _reinforcingBarWeight = 1.3;
                }
                else if (insulationThickness <= 200)
                {
                    _reinforcingBarWeight = 1;
                }


                // The test is strict, so exactly 239.5 gets the longer 840; a NaN thickness also
                // falls through to 840.
                if (insulationThickness < 239.5)
                {
                    _topShellPipeLenght = 600;
                }
                else
                {
                    _topShellPipeLenght = 840;
                }

                //MaximumElementMass
                if (spreadAngle == Common.Variables.SpreadAngleEnum._45)
                {
                    _maximumElementMass = 2000;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._60)
                {
                    _maximumElementMass = 1900;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._90)
                {
                    _maximumElementMass = 1500;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._120)
                {
                    _maximumElementMass = 1100;
                }
                else
                {
                    // Reached for _0, the default, and for any spreadAngle value outside the four
                    // tested members, giving 2100.
                    _maximumElementMass = 2100;
                }
            }

            else if (loopType == Common.Variables.LoopTypeEnum.PNLF2)
            {
                // Compared with PNLF1 only the bar length, bar size and weights change; the count
                // stays 1 and the horizontal rebar size stays 12.
                _numberOfReinforcement = 1;
                _reinforcingBarLength = 2050;
                _reinforcementBarSize = 9;
                _horizontalRebarSize = 12;


                if (insulationThickness > 200)
                {
                    _reinforcingBarWeight = 1.7;
                }
                else if (insulationThickness <= 200)
                {
                    _reinforcingBarWeight = 1.5;
                }


                if (insulationThickness < 239.5)
                {
                    _topShellPipeLenght = 600;
                }
                else
                {
                    _topShellPipeLenght = 840;
                }

                //MaximumElementMass
                if (spreadAngle == Common.Variables.SpreadAngleEnum._45)
                {
                    _maximumElementMass = 3300;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._60)
                {
                    _maximumElementMass = 3100;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._90)
                {
                    _maximumElementMass = 2500;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._120)
                {
                    _maximumElementMass = 1800;
                }
                else
                {
                    _maximumElementMass = 3500;
                }
            }

            else if (loopType == Common.Variables.LoopTypeEnum.PNLF3)
            {
                _numberOfReinforcement = 1;
                _reinforcingBarLength = 2390;
                _reinforcementBarSize = 11;
                // From PNLF3 on, the horizontal rebar size rises to 16.
                _horizontalRebarSize = 16;


                if (insulationThickness > 200)
                {
                    _reinforcingBarWeight = 2.6;
                }
                else if (insulationThickness <= 200)
                {
                    _reinforcingBarWeight = 2.3;
                }


                if (insulationThickness < 239.5)
                {
                    _topShellPipeLenght = 600;
                }
                else
                {
                    _topShellPipeLenght = 840;
                }

                //MaximumElementMass
                if (spreadAngle == Common.Variables.SpreadAngleEnum._45)
                {
                    _maximumElementMass = 4900;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._60)
                {
                    _maximumElementMass = 4600;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._90)
                {
                    _maximumElementMass = 3700;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._120)
                {
                    _maximumElementMass = 2600;
                }
                else
                {
                    _maximumElementMass = 5300;
                }
            }

            else if (loopType == Common.Variables.LoopTypeEnum.PNLF4)
            {
                // First type with two reinforcements; the bar size drops back to 9 while the bar
                // length still grows to 2440.
                _numberOfReinforcement = 2;
                _reinforcingBarLength = 2440;
                _reinforcementBarSize = 9;
                _horizontalRebarSize = 16;
                
                if (insulationThickness > 200)
                {
                    _reinforcingBarWeight = 3.5;
                }
                else if (insulationThickness <= 200)
                {
                    _reinforcingBarWeight = 3.2;
                }


                if (insulationThickness < 239.5)
                {
                    _topShellPipeLenght = 600;
                }
                else
                {
                    // From PNLF4 on, thick insulation gives 800 rather than the 840 used by PNLF1
                    // to PNLF3.
                    _topShellPipeLenght = 800;
                }

                //MaximumElementMass
                if (spreadAngle == Common.Variables.SpreadAngleEnum._45)
                {
                    _maximumElementMass = 5900;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._60)
                {
                    _maximumElementMass = 5500;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._90)
                {
                    _maximumElementMass = 4500;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._120)
                {
                    _maximumElementMass = 3200;
                }
                else
                {
                    _maximumElementMass = 6400;
                }
            }

            else if (loopType == Common.Variables.LoopTypeEnum.PNLF5)
            {
                _numberOfReinforcement = 2;
                _reinforcingBarLength = 2840;
                _reinforcementBarSize = 11;
                _horizontalRebarSize = 16;


                if (insulationThickness > 200)
                {
                    _reinforcingBarWeight = 5.4;
                }
                else if (insulationThickness <= 200)
                {
                    _reinforcingBarWeight = 5.3;
                }


                if (insulationThickness < 239.5)
                {
                    _topShellPipeLenght = 600;
                }
                else
                {
                    _topShellPipeLenght = 800;
                }

                //MaximumElementMass
                if (spreadAngle == Common.Variables.SpreadAngleEnum._45)
                {
                    _maximumElementMass = 8800;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._60)
                {
                    _maximumElementMass = 8300;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._90)
                {
                    _maximumElementMass = 6700;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._120)
                {
                    _maximumElementMass = 4800;
                }
                else
                {
                    _maximumElementMass = 9500;
                }
            }

            else if (loopType == Common.Variables.LoopTypeEnum.PNLF6)
            {
                // Three reinforcements of size 11 with a horizontal rebar size of 20, the largest
                // values in the table.
                _numberOfReinforcement = 3;
                _reinforcingBarLength = 3300;
                _reinforcementBarSize = 11;
                _horizontalRebarSize = 20;


                // Both thickness branches give 8.7, so for PNLF6 the weight does not depend on
                // insulation, except that a NaN thickness still leaves it at 0.
                if (insulationThickness > 200)
                {
                    _reinforcingBarWeight = 8.7;
                }
                else if (insulationThickness <= 200)
                {
                    _reinforcingBarWeight = 8.7;
                }


                if (insulationThickness < 239.5)
                {
                    _topShellPipeLenght = 600;
                }
                else
                {
                    _topShellPipeLenght = 800;
                }

                //MaximumElementMass
                if (spreadAngle == Common.Variables.SpreadAngleEnum._45)
                {
                    _maximumElementMass = 12500;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._60)
                {
                    _maximumElementMass = 11700;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._90)
                {
                    _maximumElementMass = 9600;
                }
                else if (spreadAngle == Common.Variables.SpreadAngleEnum._120)
                {
                    _maximumElementMass = 6800;
                }
                else
                {
                    // The largest mass in the whole table, reached with the default _0 angle or
                    // any untested angle value.
                    _maximumElementMass = 13500;
                }
            }

        }





    }
}
