using System;
using Tekla.Structures.Catalogs;

namespace Common
{
    /// <summary>
    /// Looks up rebar data in the model's rebar catalogue by grade, size and usage together.
    /// </summary>
    public class CatalogHandler
    {
        public enum RebarUsages
        {
            Stirrup,
            MainBar,
        }

        /// <summary>
        /// Usage strings as they appear in the catalogue; a rebar item matches only when its Usage
        /// equals one of these exactly.
        /// </summary>
        private const string StringRebarStirrup = "tie/stirrup";
        private const string StringRebarMainBar = "main";

        /// <summary>
        /// Static function for finding out a real bar diameter based on 
        /// catalog selection - used for accurate calculation of bond length
        /// </summary>
        /// <param name="actualDiameter">Actual real diameter of the selected bar</param>
        /// <param name="grade">Grade of the rebar (for example, B400B)</param>
        /// <param name="size">Size of the rebar (for example, Ø20)</param>
        /// <param name="usage">How are the rebars used</param>
        /// <returns>True if a bar was found in the base model rebar catalog, false otherwise</returns>
        public static bool GetRebarActualDiameter(ref double actualDiameter, string grade, string size, RebarUsages usage)
        {
            // Stays false when no catalogue item matches, and actualDiameter is then left as the
            // caller passed it.
            bool foundActual = false;

            // Any exception while reading the catalogue is reported as not found rather than
            // thrown.
            try
            {
                string usageString = MapUsageToUsageString(usage);

                // iterate through bar size catalog
                Tekla.Structures.Catalogs.CatalogHandler catalog = new Tekla.Structures.Catalogs.CatalogHandler();
                RebarItemEnumerator rebarItemEnumeratorEnumerator = catalog.GetRebarItems();

                while (rebarItemEnumeratorEnumerator.MoveNext())
                {
                    RebarItem ri = rebarItemEnumeratorEnumerator.Current;

                    if (ri.Grade == grade && ri.Size == size && ri.Usage == usageString)
                    {
                        actualDiameter = ri.ActualDiameter;
                        foundActual = true;
                        // The first match wins; later items with the same grade, size and usage
                        // are ignored.
                        break;
                    }
                }
            }
            catch (Exception)
            {
                foundActual = false;
            }

            return foundActual;
        }

        /// <summary>
        /// Returns 0 when no item matches, so a 0 result cannot be told apart from a missing entry.
        /// Unlike GetRebarActualDiameter, this does not catch exceptions.
        /// </summary>
        public static double GetRebarBendingRadius(string grade, string size, RebarUsages rebarUsage)
        {
            double bendingRadius = 0; ;
            string usageString = MapUsageToUsageString(rebarUsage);

            Tekla.Structures.Catalogs.CatalogHandler catalog = new Tekla.Structures.Catalogs.CatalogHandler();
            RebarItemEnumerator rebarItemEnumeratorEnumerator = catalog.GetRebarItems();

            while (rebarItemEnumeratorEnumerator.MoveNext())
            {
                RebarItem ri = rebarItemEnumeratorEnumerator.Current;

                if (ri.Grade == grade && ri.Size == size && ri.Usage == usageString)
                {
                    bendingRadius = ri.BendRadius;
                    break;
                }
            }

            return bendingRadius;
        }

        private static string MapUsageToUsageString(RebarUsages usage)
        {
            // Any other usage maps to an empty string.
            string usageString = string.Empty;

            if (usage == RebarUsages.Stirrup)
            {
                usageString = StringRebarStirrup;
            }
            else if (usage == RebarUsages.MainBar)
            {
                usageString = StringRebarMainBar;
            }

            return usageString;
        }
    }
}
