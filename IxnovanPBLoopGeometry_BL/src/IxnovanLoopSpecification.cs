/*
 * Looks up a weld overlap length from a rebar size rounded to a whole number, through a fixed
 * table of size bands.
 */
using System;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Geometry3d.UI;
using Tekla.Structures.Filtering.Categories;

namespace VellaVia
{
    public class IxnovanLoopSpecification
    {
        public static bool GetWeldOverlapLength(double rebarSize, ref double weldOverlapLength)
        {
            bool everythingOk = true;

            try
            {
                // Math.Round uses round-half-to-even, so 10.5 counts as 10 and 12.5 as 12. Rounded
                // sizes that match no branch (11, 13, 15, 17 to 19, 21 to 24) leave the ref
                // argument unchanged, and the method still returns true.
                if (Math.Round(rebarSize, 0) <= 10)
                {
                    weldOverlapLength = 53;
                }
                else if (Math.Round(rebarSize, 0) == 12)
                {
                    weldOverlapLength = 58;
                }
                else if (Math.Round(rebarSize, 0) == 14)
                {
                    weldOverlapLength = 77;
                }
                else if (Math.Round(rebarSize, 0) == 16)
                {
                    weldOverlapLength = 81;
                }
                else if (Math.Round(rebarSize, 0) == 20)
                {
                    weldOverlapLength = 105;
                }
                else if (Math.Round(rebarSize, 0) >= 25)
                {
                    weldOverlapLength = 159;
                }
            }
            catch
            {
                everythingOk = false;
            }

            return everythingOk;
        }
    }
}
