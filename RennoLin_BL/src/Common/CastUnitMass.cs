/*
 * Totals the weight report property of a cast unit. It starts with the main part of the given
 * part's assembly, then adds every secondary part and the main part of every direct subassembly,
 * each through AddPartMass. AddPartMass leaves out parts whose material type is STEEL with class
 * 100 or 101. It also swallows its own errors, so one unreadable part adds nothing. The main
 * part's weight is taken without that filter.
 */
using Tekla.Structures.Model;

namespace Common
{
    public class CastUnitMass
    {

        // Strings
        const string REPORT_VALUE_MATERIAL_TYPE = "MATERIAL_TYPE";
        const string REPORT_VALUE_CLASS = "CLASS_ATTR";
        const string REPORT_VALUE_WEIGHT = "WEIGHT";

        const string MATERIAL_TYPE_STEEL = "STEEL";

        const string CLASS_100 = "100";
        const string CLASS_101 = "101";

        // Calculate castunit mass. Add cast-in-situ parts to total mass.
        public static bool CalculateCastUnitMass(Tekla.Structures.Model.Part castUnitMainPart, ref double castUnitMass)
        {
            bool success = true;

            try
            {
                // Reset because the value comes in by ref and may hold a caller's earlier total.
                castUnitMass = 0.0;
                castUnitMainPart.GetAssembly().GetMainPart().GetReportProperty(REPORT_VALUE_WEIGHT, ref castUnitMass);
               
                // Get castunit parts
                System.Collections.ArrayList castUnitParts = new System.Collections.ArrayList();
                castUnitParts = castUnitMainPart.GetAssembly().GetSecondaries();

                // Loop through castunit parts and add in-situ mass to total castunit mass
                for (int i = 0; i < castUnitParts.Count; i++)
                {
                    Tekla.Structures.Model.ModelObject retrievedObject = castUnitParts[i] as Tekla.Structures.Model.ModelObject;
                    Part part = retrievedObject as Part;

                    AddPartMass(ref castUnitMass, part);
                }

                // Get assembly parts
                System.Collections.ArrayList castUnitassemblies = new System.Collections.ArrayList();
                castUnitassemblies = castUnitMainPart.GetAssembly().GetSubAssemblies();

                // Loop through assembly parts and add in-situ mass to total castunit mass
                for (int i = 0; i < castUnitassemblies.Count; i++)
                {
                    Tekla.Structures.Model.ModelObject retrievedObject = castUnitassemblies[i] as Tekla.Structures.Model.ModelObject; 
                    Assembly subassembly = retrievedObject as Assembly;
                    // Only each subassembly's main part is counted, not that subassembly's own
                    // secondaries.
                    Part part = subassembly.GetMainPart() as Part;

                    AddPartMass(ref castUnitMass, part);
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// A null part or a failing read throws inside the try, so that part is skipped without
        /// notice.
        /// </summary>
        private static void AddPartMass(ref double castUnitMass, Part part)
        {
            try
            {
                // Skip steel parameters
                string materialType = string.Empty;
                part.GetReportProperty(REPORT_VALUE_MATERIAL_TYPE, ref materialType);
                string classAttribute = string.Empty;
                part.GetReportProperty(REPORT_VALUE_CLASS, ref classAttribute);
                // Both conditions must hold: steel with any other class, or a non-steel part with
                // class 100, is still added.
                if (materialType == MATERIAL_TYPE_STEEL &&
                    (classAttribute == CLASS_100 || classAttribute == CLASS_101))
                    return;

                // Actual method
                double partMass = 0.0;
                part.GetReportProperty(REPORT_VALUE_WEIGHT, ref partMass);
                castUnitMass += partMass;
            }
            catch
            {
            }
        }
    }
}
