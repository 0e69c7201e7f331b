/*
 * Maps a loop size and a lifting angle to fixed design values: round bar size, rebar height and
 * allowed lifting force. All the work happens once in the constructor, in an if-else chain over
 * the loop size, and the three values are then exposed read-only. Each loop size has two force
 * values, and the lifting angle only picks between them.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Common;

namespace PelveRel
{
    public class RennoLinDesignGuide
    {
        /// <summary>
        /// Set only in the constructor and given no setter, so an instance never changes after
        /// construction.
        /// </summary>
        double _roundBarSize;
        double _rebarHeight;
        double _allowedLiftingForce;

        public double RoundBarSize { get => _roundBarSize; }
        public double RebarHeight { get => _rebarHeight; }
        public double AllowedLiftingForce { get => _allowedLiftingForce; }

        /// <summary>
        /// The default liftingAngle is the enum's zero value, which gets the higher force unless
        /// that value is _30.
        /// </summary>
        public RennoLinDesignGuide(Common.Variables.LoopSizeEnum loopSize, Common.Variables.LiftingAngleEnum liftingAngle = 0)
        {
            // The round bar size matches the number in each matched enum name. Rebar height
            // differs between the plain and L variants of the same bar, e.g. 810 for _16L against
            // 1050 for _16.
            if (loopSize == Common.Variables.LoopSizeEnum._16L)
            {
                _rebarHeight = 810;
                _roundBarSize = 16;
                // Only _30 selects the lower force, and every other angle value falls to the else
                // branch. For _16L that gives 26 at _30 and 30 otherwise.
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 26;
                }
                else
                {
                    _allowedLiftingForce = 30;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._16)
            {
                _rebarHeight = 1050;
                _roundBarSize = 16;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 32;
                }
                else
                {
                    _allowedLiftingForce = 37;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._20L)
            {
                _rebarHeight = 1040;
                _roundBarSize = 20;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 40.7;
                }
                else
                {
                    _allowedLiftingForce = 47;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._20)
            {
                _rebarHeight = 1390;
                _roundBarSize = 20;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 50.2;
                }
                else
                {
                    _allowedLiftingForce = 58;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._25LX)
            {
                // _25LX has the lowest height of the 25 bar sizes: 1175, against 1375 for _25L and
                // 1675 for _25.
                _rebarHeight = 1175;
                _roundBarSize = 25;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 57.2;
                }
                else
                {
                    _allowedLiftingForce = 66;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._25L)
            {
                _rebarHeight = 1375;
                _roundBarSize = 25;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 65;
                }
                else
                {
                    _allowedLiftingForce = 75;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._25)
            {
                _rebarHeight = 1675;
                _roundBarSize = 25;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 77.9;
                }
                else
                {
                    _allowedLiftingForce = 90;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._32L)
            {
                // For _32L the forces are 97 at _30 and 112 otherwise, the same pattern of a lower
                // value at _30.
                _rebarHeight = 1600;
                _roundBarSize = 32;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 97;
                }
                else
                {
                    _allowedLiftingForce = 112;
                }
            }
            else if (loopSize == Common.Variables.LoopSizeEnum._32)
            {
                _rebarHeight = 2050;
                _roundBarSize = 32;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 128.2;
                }
                else
                {
                    _allowedLiftingForce = 148;
                }
            }
            else
            {
                // Any loop size not matched above, including values outside the enum, gets a 12
                // bar with height 800 and a force of 17.3 or 20.
                _rebarHeight = 800;
                _roundBarSize = 12;
                if (liftingAngle == Common.Variables.LiftingAngleEnum._30)
                {
                    _allowedLiftingForce = 17.3;
                }
                else
                {
                    _allowedLiftingForce = 20;
                }
            }
        }
    }
}
