/*
 * Static lookup tables for the SA lifting-loop sizes, keyed by EnumSALoops, giving each size's bar
 * length, product name and allowed straight-lift force. Each lookup is its own if/else chain with
 * a fallback value, so a new size needs a branch in all three methods, or it silently gets the
 * fallbacks.
 */
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Catalogs;
using System.Windows.Forms;


namespace ValneMex
{
    public class IxnovanSABrochure
    {
        
        /// <summary>
        /// UNKNOWN and AUTOMATIC have no branch in any lookup and always yield the fallback values;
        /// AUTOMATIC leaves the size for the model object creator to choose by the element weight.
        /// </summary>
        public enum EnumSALoops
        {
            SA12,
            SA16L,
            SA16,
            SA20L,
            SA20,
            SA25LX,
            SA25L,
            SA25,
            SA32L,
            SA32,
            UNKNOWN,
            AUTOMATIC
        };

        public const double HOOK_BENDING_RADIUS_FACTOR = 2.5;
        public const double LOOP_TOP_BENDING_RADIUS_FACTOR = 2.5;
        /// <summary>
        /// Fallback name returned by GetSALoopName for UNKNOWN, AUTOMATIC or any size without a
        /// branch.
        /// </summary>
        private const string SA_LOOP_DEFAULT_NAME = "IXNOVAN_SA";

        /// <summary>
        /// Returns the bar length for a size, for example 2550 for SA16. Unmatched sizes get
        /// 1000.0. The values do not rise with enum order: SA25LX (2980) is shorter than SA20
        /// (3290).
        /// </summary>
        public static double GetSALoopBarLength(EnumSALoops eLoopType)
        {
            double l_dLoopBarLength = 1000.0;

            if (eLoopType == EnumSALoops.SA12)
                l_dLoopBarLength = 1965;
            else if (eLoopType == EnumSALoops.SA16L)
                l_dLoopBarLength = 2075;
            else if (eLoopType == EnumSALoops.SA16)
                l_dLoopBarLength = 2550;
            else if (eLoopType == EnumSALoops.SA20L)
                l_dLoopBarLength = 2595;
            else if (eLoopType == EnumSALoops.SA20)
                l_dLoopBarLength = 3290;
            else if (eLoopType == EnumSALoops.SA25LX)
                l_dLoopBarLength = 2980;
            else if (eLoopType == EnumSALoops.SA25L)
                l_dLoopBarLength = 3395;
            else if (eLoopType == EnumSALoops.SA25)
                l_dLoopBarLength = 3995;
            else if (eLoopType == EnumSALoops.SA32L)
                l_dLoopBarLength = 4005;
            else if (eLoopType == EnumSALoops.SA32)
                l_dLoopBarLength = 5100;

            return l_dLoopBarLength;
        }

        /// <summary>
        /// Returns the product name for a loop size, falling back to the generic "IXNOVAN_SA" for
        /// sizes without a branch.
        /// </summary>
        public static string GetSALoopName(EnumSALoops eLoopType)
        {
            string l_sLoopName = SA_LOOP_DEFAULT_NAME;

            if (eLoopType == EnumSALoops.SA12)
                l_sLoopName = "IXNOVAN_SA_12";
            else if (eLoopType == EnumSALoops.SA16L)
                l_sLoopName = "IXNOVAN_SA_16_L";
            else if (eLoopType == EnumSALoops.SA16)
                l_sLoopName = "IXNOVAN_SA_16";
            else if (eLoopType == EnumSALoops.SA20L)
                l_sLoopName = "IXNOVAN_SA_20_L";
            else if (eLoopType == EnumSALoops.SA20)
                l_sLoopName = "IXNOVAN_SA_20";
            else if (eLoopType == EnumSALoops.SA25LX)
                l_sLoopName = "IXNOVAN_SA_25_LX";
            else if (eLoopType == EnumSALoops.SA25L)
                l_sLoopName = "IXNOVAN_SA_25_L";
            else if (eLoopType == EnumSALoops.SA25)
                l_sLoopName = "IXNOVAN_SA_25";
            else if (eLoopType == EnumSALoops.SA32L)
                l_sLoopName = "IXNOVAN_SA_32_L";
            else if (eLoopType == EnumSALoops.SA32)
                l_sLoopName = "IXNOVAN_SA_32";

            return l_sLoopName;
        }

        /// <summary>
        /// Returns the allowed straight-lift force in kilonewtons. It rises strictly in enum
        /// declaration order, from 20 for SA12 to 148 for SA32, and each L variant is weaker than
        /// its plain size (SA16L 30 versus SA16 37). UNKNOWN and AUTOMATIC return 0.
        /// </summary>
        public static double GetSALoopAllowedForceInKiloNewtonsInStraightLifting(EnumSALoops eLoopType)
        {
            double l_dAllowedForceInKiloNewtonsInStraightLifting = 0;

            if (eLoopType == EnumSALoops.SA12)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 20;
            else if (eLoopType == EnumSALoops.SA16L)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 30;
            else if (eLoopType == EnumSALoops.SA16)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 37;
            else if (eLoopType == EnumSALoops.SA20L)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 47;
            else if (eLoopType == EnumSALoops.SA20)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 58;
            else if (eLoopType == EnumSALoops.SA25LX)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 66;
            else if (eLoopType == EnumSALoops.SA25L)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 75;
            else if (eLoopType == EnumSALoops.SA25)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 90;
            else if (eLoopType == EnumSALoops.SA32L)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 112;
            else if (eLoopType == EnumSALoops.SA32)
                l_dAllowedForceInKiloNewtonsInStraightLifting = 148;

            return l_dAllowedForceInKiloNewtonsInStraightLifting;
        }


    }
}
