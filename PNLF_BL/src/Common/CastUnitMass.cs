/*
 * Works out a cast unit's mass from Tekla WEIGHT report properties. It takes the assembly main
 * part's weight, then adds each secondary part and the main part of each direct sub-assembly
 * through AddPartMass. AddPartMass leaves out steel parts of class 100 or 101. The total comes
 * back through the ref argument and success through the bool result.
 */
namespace Common
{
  using System.Collections;
  using T3D = Tekla.Structures.Geometry3d;
  using TS = Tekla.Structures;
  using TSD = Tekla.Structures.Datatype;
  using TSE = Tekla.Structures.ModelInternal;
  using TSM = Tekla.Structures.Model;

  /// <summary>
  /// Class to calculate the cast unit mass
  /// </summary>
  public class CastUnitMass
  {
    private const string REPORT_VALUE_MATERIAL_TYPE = "MATERIAL_TYPE";
    private const string REPORT_VALUE_CLASS = "CLASS_ATTR";
    private const string REPORT_VALUE_WEIGHT = "WEIGHT";
    private const string MATERIAL_TYPE_STEEL = "STEEL";
    private const string CLASS_100 = "100";
    private const string CLASS_101 = "101";

    /// <summary>
    /// Calculates the cast unit mass of a given cast unit
    /// </summary>
    public static bool CalculateCastUnitMass(TSM.Part castUnitMainPart, ref double castUnitMass)
    {
      bool result = true;
      try
      {
        // Reset so a value passed in by the caller is not kept; the next call then writes the main
        // part weight straight into the total rather than adding to it.
        castUnitMass = 0;

        // Part mass
        castUnitMainPart.GetAssembly().GetMainPart().GetReportProperty(REPORT_VALUE_WEIGHT, ref castUnitMass);

        // Secondary parts mass
        ArrayList secondaries = new ArrayList();
        secondaries = castUnitMainPart.GetAssembly().GetSecondaries();
        for (int i = 0; i < secondaries.Count; i++)
        {
          TSM.ModelObject modelObject = secondaries[i] as TSM.ModelObject;
          // A secondary that is not a Part becomes null here; AddPartMass then throws inside its
          // own try, so that object adds nothing.
          TSM.Part part = modelObject as TSM.Part;
          AddPartMass(ref castUnitMass, part);
        }
        
        // Sub assemblys mass
        ArrayList subAssemblies = new ArrayList();
        subAssemblies = castUnitMainPart.GetAssembly().GetSubAssemblies();
        for (int i = 0; i < subAssemblies.Count; i++)
        {
          TSM.ModelObject modelObject = subAssemblies[i] as TSM.ModelObject;
          // Only each sub-assembly's main part is weighed; its own secondaries and nested
          // sub-assemblies are not counted.
          AddPartMass(ref castUnitMass, (modelObject as TSM.Assembly).GetMainPart() as TSM.Part);
        }
      }
      catch
      {
        // The total may already hold a partial sum when this is reached, so callers should check
        // the result before using it.
        result = false;
      }
      return result;
    }

    private static void AddPartMass(ref double castUnitMass, TSM.Part part)
    {
      try
      {
        string material = string.Empty;
        part.GetReportProperty(REPORT_VALUE_MATERIAL_TYPE, ref material);

        string partClass = string.Empty;
        part.GetReportProperty(REPORT_VALUE_CLASS, ref partClass);

        // Example: main part 1000, a STEEL class 100 secondary of 5 and a concrete secondary of 20
        // give 1000 + 20 = 1020.
        if 
        (
          material == MATERIAL_TYPE_STEEL &&
          (partClass == CLASS_100 || partClass == CLASS_101)
        )
        { }
        else
        {
          double partMass = 0;
          part.GetReportProperty(REPORT_VALUE_WEIGHT, ref partMass);
          castUnitMass = castUnitMass + partMass;
        }
      }
      catch
      { }
    }
  }
}
