/*
 * Joins two parts under one assembly, either by inserting a shop weld between them or by adding to
 * the main part's assembly directly, as chosen by AssemblyCreationType. Both methods return
 * nothing and catch every exception, so a failed insert or modify gives the caller no signal.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace Common
{
public static class DefectWorkarounds
{
public enum AssemblyCreationType
{
Weld = 0,
Assembly = 1
}
public static void FormSubAssembly(Part mainObject, Part secondaryObject, AssemblyCreationType assemblyCreationType)
{
try
{
if (assemblyCreationType == AssemblyCreationType.Weld)
{
Weld weld = new Weld();
weld.ShopWeld = true;
weld.MainObject = mainObject;
weld.SecondaryObject = secondaryObject;
weld.ConnectAssemblies = true;

weld.Insert();
}
else if (assemblyCreationType == AssemblyCreationType.Assembly)
{
Tekla.Structures.Model.Assembly mainAssembly = mainObject.GetAssembly();
// Adds the secondary part's whole assembly rather than the part, so it stays nested as its own
// assembly; FormAssembly adds the bare part instead.
mainAssembly.Add(secondaryObject.GetAssembly());
mainAssembly.Modify();
}
}
catch
{

}
}

public static void FormAssembly(Part mainObject, Part secondaryObject, AssemblyCreationType assemblyCreationType)
{
try
{
if (assemblyCreationType == AssemblyCreationType.Weld)
{
Weld weld = new Weld();
weld.ShopWeld = true;
weld.MainObject = mainObject;
weld.SecondaryObject = secondaryObject;
weld.ConnectAssemblies = false;

weld.Insert();
}
else if (assemblyCreationType == AssemblyCreationType.Assembly)
{
Tekla.Structures.Model.Assembly mainAssembly = mainObject.GetAssembly();
mainAssembly.Add(secondaryObject);
mainAssembly.Modify();
}
}
catch
{

}
}
}
}
