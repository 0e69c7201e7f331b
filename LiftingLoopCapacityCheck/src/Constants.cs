/*
 * Groups the shared numeric constants: comparison tolerances, the -1.0 sentinel the data classes
 * use for unset values, unit conversion factors, and side blowout force factors.
 */
namespace LiftingLoopCapacityCheck
{
    internal class Constants {
        public class Epsilon {
            public const double DOUBLE = 0.1;
            public const double RADIAN_ANGLE = 0.01;
        }
        
        public class Double {
            public const double UNINITIALIZED = -1.0;
        }
        
        public class ConversionFactors {
            /// <summary>
            /// Combined with NEWTON_TO_KILONEWTON, a mass in kilograms becomes kN: 1000 kg × 10 ×
            /// 0.001 = 10 kN.
            /// </summary>
            public const double KILOGRAM_TO_NEWTON = 10.0;
            public const double NEWTON_TO_KILONEWTON = 0.001;
            public const double PERCENT_NUMBER_TO_FACTOR = 0.01;
        }
        
        public class Design {
            public const double S235_SIDE_BLOWOUT_FORCE_FACTOR = 3.2;
            public const double S344_1_4301_SIDE_BLOWOUT_FORCE_FACTOR = 4.5;
        }
    }
}
