// Stand-in for the Tekla Structures Open API, namespace Tekla.Structures.Catalogs: the rebar
// catalog, read from data/rebars.txt beside this assembly, and the material catalog
// (data/materials.txt) that the part report properties use. Only the members that the suite
// calls are public.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Tekla.Structures.Catalogs
{
    internal static class CatalogFile
    {
        /// <summary>
        /// The tab-separated rows of a catalog file in the data folder beside this assembly;
        /// empty lines and lines starting with # are left out.
        /// </summary>
        internal static IEnumerable<string[]> Rows(string fileName)
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(CatalogFile).Assembly.CodeBase).LocalPath);
            string path = Path.Combine(Path.Combine(folder, "data"), fileName);
            return File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t').Select(c => c.Trim()).ToArray());
        }

        internal static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A material of the material catalog: its name, type (CONCRETE, STEEL, ...) and density in
    /// kg/m3.
    /// </summary>
    internal class MaterialItem
    {
        internal const double SteelDensity = 7850;

        internal string Name;
        internal string Type;
        internal double Density;

        internal static MaterialItem Find(string name)
        {
            return CatalogFile.Rows("materials.txt").Where(r => r[0] == name)
                .Select(r => new MaterialItem { Name = r[0], Type = r[1], Density = CatalogFile.Number(r[2]) }).FirstOrDefault();
        }
    }

    public class RebarItem
    {
        public string Grade;
        public string Size;
        public string Usage;
        public double ActualDiameter;
        public double BendRadius;

        internal static List<RebarItem> All()
        {
            return CatalogFile.Rows("rebars.txt").Select(r => new RebarItem
            {
                Grade = r[0],
                Size = r[1],
                Usage = r[2],
                ActualDiameter = CatalogFile.Number(r[3]),
                BendRadius = CatalogFile.Number(r[4])
            }).ToList();
        }
    }

    public class RebarItemEnumerator
    {
        private readonly List<RebarItem> items;
        private int index = -1;

        internal RebarItemEnumerator(List<RebarItem> items)
        {
            this.items = items;
        }

        public bool MoveNext()
        {
            return ++index < items.Count;
        }

        public RebarItem Current
        {
            get { return items[index]; }
        }
    }

    public class CatalogHandler
    {
        public RebarItemEnumerator GetRebarItems()
        {
            return new RebarItemEnumerator(RebarItem.All());
        }
    }
}
