/*
 * Joins two parts by inserting a shop weld or by editing the main part's assembly, as chosen by
 * AssemblyCreationType. FormSubAssembly attaches the secondary's whole assembly as a sub-assembly:
 * either a weld with ConnectAssemblies true, or adding the secondary's assembly. FormAssembly
 * makes the secondary a part of the main assembly: either a weld with ConnectAssemblies false, or
 * adding the part itself. Both swallow every exception, so callers get no sign of failure.
 */
namespace Common
{
  using T3D = Tekla.Structures.Geometry3d;
  using TS = Tekla.Structures;
  using TSD = Tekla.Structures.Datatype;
  using TSE = Tekla.Structures.ModelInternal;
  using TSM = Tekla.Structures.Model;

  public static class DefectWorkarounds
  {
    public enum AssemblyCreationType
    {
      Weld,
      Assembly
    }

    /// <summary>
    /// Forms SubPart with different methods to correct some bugs in Tekla
    /// </summary>
    public static void FormSubAssembly(TSM.Part mainObject, TSM.Part secondaryObject, DefectWorkarounds.AssemblyCreationType assemblyCreationType)
    {
      try
      {
        if (assemblyCreationType == DefectWorkarounds.AssemblyCreationType.Weld)
        {
          TSM.Weld weld = new TSM.Weld();
          weld.ShopWeld = true;
          weld.MainObject = mainObject;
          weld.SecondaryObject = secondaryObject;
          weld.ConnectAssemblies = true;
          weld.Insert();
        }
        else if (assemblyCreationType == DefectWorkarounds.AssemblyCreationType.Assembly)
        {
          TSM.Assembly mainObjectAssembly = mainObject.GetAssembly();
          mainObjectAssembly.Add(secondaryObject.GetAssembly());
          // Modify writes the Add into the model; without it the change stays on the local object.
          mainObjectAssembly.Modify();
        }
      }
      catch { }
    }

    /// <summary>
    /// Forms assembly with different methods to correct some bugs in Tekla
    /// </summary>
    public static void FormAssembly(TSM.Part mainObject, TSM.Part secondaryObject, DefectWorkarounds.AssemblyCreationType assemblyCreationType)
    {
      try
      {
        if (assemblyCreationType == DefectWorkarounds.AssemblyCreationType.Weld)
        {
          TSM.Weld weld = new TSM.Weld();
          weld.ShopWeld = true;
          weld.MainObject = mainObject;
          weld.SecondaryObject = secondaryObject;
          weld.ConnectAssemblies = false;
          weld.Insert();
        }
        else if (assemblyCreationType == DefectWorkarounds.AssemblyCreationType.Assembly)
        {
          TSM.Assembly mainObjectAssembly = mainObject.GetAssembly();
          mainObjectAssembly.Add(secondaryObject);
          mainObjectAssembly.Modify();
        }
      }
      catch { }
    }
  }
}
