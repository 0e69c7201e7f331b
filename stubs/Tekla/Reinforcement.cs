// Stand-in for the Tekla Structures Open API, namespace Tekla.Structures.Model: reinforcement
// (single bars and bar groups) with their length and weight computed from the bar polygons and
// the rebar catalog. Only the members that the suite calls are public.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Reinforcement : ModelObject
    {
        public enum RebarOffsetTypeEnum { OFFSET_TYPE_COVER_THICKNESS, OFFSET_TYPE_LEG_LENGTH }

        public ModelObject Father;
        public string Name = string.Empty;
        public int Class;
        public string Size = string.Empty;
        public string Grade = string.Empty;
        public NumberingSeries NumberingSeries = new NumberingSeries();
        public ArrayList OnPlaneOffsets = new ArrayList();
        public ArrayList RadiusValues = new ArrayList();

        internal override bool CanInsert()
        {
            return Father != null && Father.IsInModel;
        }

        /// <summary>
        /// The polygons of the bars, in global coordinates.
        /// </summary>
        internal abstract IEnumerable<List<Point>> GlobalBarPolygons();

        internal abstract int NumberOfBars();

        private double PolygonLength()
        {
            return GlobalBarPolygons().Sum(p => Enumerable.Range(0, Math.Max(p.Count - 1, 0)).Sum(i => Distance.PointToPoint(p[i], p[i + 1])));
        }

        /// <summary>
        /// The actual diameter of the first catalog bar of this grade and size.
        /// </summary>
        internal double Diameter()
        {
            RebarItem item = RebarItem.All().FirstOrDefault(r => r.Grade == Grade && r.Size == Size);
            return item == null ? 0 : item.ActualDiameter;
        }

        internal override double? ReportDouble(string name)
        {
            double barLength = PolygonLength() / Math.Max(GlobalBarPolygons().Count(), 1);
            switch (name)
            {
                case "LENGTH": return barLength;
                case "WEIGHT": return barLength * NumberOfBars() * Math.PI * Diameter() * Diameter() / 4 * MaterialItem.SteelDensity * 1e-9;
                default: return base.ReportDouble(name);
            }
        }
    }

    public class RebarHookData
    {
        public enum RebarHookShapeEnum { NO_HOOK }

        public RebarHookShapeEnum Shape;
    }

    public class SingleRebar : Reinforcement
    {
        public Polygon Polygon = new Polygon();
        public RebarHookData StartHook = new RebarHookData();
        public RebarHookData EndHook = new RebarHookData();

        internal override IEnumerable<List<Point>> GlobalBarPolygons()
        {
            yield return Polygon.Points.Cast<Point>().Select(p => ToGlobal(p)).ToList();
        }

        internal override int NumberOfBars()
        {
            return 1;
        }

        internal override bool CanInsert()
        {
            return base.CanInsert() && Polygon.Points.Count >= 2;
        }
    }

    public abstract class BaseRebarGroup : Reinforcement
    {
        public enum RebarGroupSpacingTypeEnum { SPACING_TYPE_EXACT_NUMBER }
        public enum ExcludeTypeEnum { EXCLUDE_TYPE_NONE }
    }

    /// <summary>
    /// Bars of the polygon's shape spread from StartPoint to EndPoint; with the exact-number
    /// spacing the first value of Spacings is the number of bars.
    /// </summary>
    public class RebarGroup : BaseRebarGroup
    {
        public ArrayList Polygons = new ArrayList();
        public Point StartPoint = new Point();
        public Point EndPoint = new Point();
        public RebarGroupSpacingTypeEnum SpacingType;
        public ArrayList Spacings = new ArrayList();
        public ExcludeTypeEnum ExcludeType;
        public RebarOffsetTypeEnum StartPointOffsetType;
        public RebarOffsetTypeEnum EndPointOffsetType;
        public double StartPointOffsetValue;
        public double EndPointOffsetValue;
        public double FromPlaneOffset;

        internal override IEnumerable<List<Point>> GlobalBarPolygons()
        {
            return Polygons.Cast<Polygon>().Select(p => p.Points.Cast<Point>().Select(q => ToGlobal(q)).ToList());
        }

        internal override int NumberOfBars()
        {
            return Spacings.Count > 0 ? Math.Max(Convert.ToInt32(Spacings[0]), 1) : 1;
        }

        internal override bool CanInsert()
        {
            return base.CanInsert() && Polygons.Count > 0;
        }
    }
}
