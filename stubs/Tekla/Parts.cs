// Stand-in for the Tekla Structures Open API, namespace Tekla.Structures.Model: parts, their
// solids and report properties, assemblies, cuts, fittings, welds and components, computed from
// the geometry, profile and material that the parts are given. Only the members that the suite
// calls are public.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Profile
    {
        public string ProfileString = string.Empty;

        /// <summary>
        /// Cross-section of the profile: "H*W" is a rectangle of height H and width W, "PLT" a
        /// plate of thickness T ("PLT*W": thickness T, width W), "DD" a round bar of diameter D,
        /// "PDD*T" a tube of diameter D and wall T. Other profiles have no size here.
        /// </summary>
        internal void GetDimensions(out double height, out double width, out bool round)
        {
            height = width = 0;
            round = false;
            string profile = ProfileString.Trim().ToUpperInvariant();
            bool plate = profile.StartsWith("PL");
            if (plate)
                profile = profile.Substring(2);
            else if (profile.StartsWith("D") || profile.StartsWith("PD"))
            {
                round = true;
                profile = profile.Substring(profile.IndexOf('D') + 1).Split('*')[0];
            }
            // Only plain size strings parse here. A catalog profile name such as an I-section
            // yields no number, so its height and width are 0. The part then has no cross-section,
            // volume, weight or width. Tekla, by contrast, takes the cross-section from its
            // profile catalog.
            double[] numbers = profile.Split('*').Select(n => double.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0).ToArray();
            if (round || numbers.Length == 1)
            {
                height = width = numbers[0];
            }
            else if (numbers.Length == 2)
            {
                height = plate ? numbers[1] : numbers[0];
                width = plate ? numbers[0] : numbers[1];
            }
        }
    }

    public class Material
    {
        public string MaterialString = string.Empty;
    }

    public class NumberingSeries
    {
        public string Prefix;
        public int StartNumber;

        internal NumberingSeries() : this(string.Empty, 1) { }

        public NumberingSeries(string prefix, int startNumber)
        {
            Prefix = prefix;
            StartNumber = startNumber;
        }
    }

    public class Position
    {
        /// <summary>
        /// Depth and Plane have only MIDDLE here, and the parts' solids are always centred on their
        /// axis. Rotation has only FRONT and TOP. Tekla also offers FRONT and BEHIND for depth,
        /// LEFT and RIGHT for plane, and BACK and BELOW for rotation, each with an offset.
        /// </summary>
        public enum DepthEnum { MIDDLE }
        public enum PlaneEnum { MIDDLE }
        /// <summary>
        /// FRONT keeps the profile height along the part's local y axis (upwards for a part that
        /// is not vertical); TOP turns the profile a quarter round about the part axis.
        /// </summary>
        public enum RotationEnum { FRONT, TOP }

        public DepthEnum Depth;
        public PlaneEnum Plane;
        public RotationEnum Rotation;
    }

    public class Chamfer
    {
        public enum ChamferTypeEnum { CHAMFER_ROUNDING }

        internal readonly double X;
        internal readonly double Y;
        internal readonly ChamferTypeEnum Type;

        /// <summary>
        /// The chamfer is only stored. Neither PolyBeam nor ContourPlate applies it to a solid,
        /// length, area or centre of gravity, whose corners stay sharp. In Tekla, a rounding
        /// chamfer rounds that corner of the part.
        /// </summary>
        public Chamfer(double x, double y, ChamferTypeEnum type)
        {
            X = x;
            Y = y;
            Type = type;
        }
    }

    public class ContourPoint : Point
    {
        internal readonly Chamfer Chamfer;

        public ContourPoint(Point point, Chamfer chamfer) : base(point)
        {
            Chamfer = chamfer;
        }
    }

    public class Contour
    {
        internal readonly List<ContourPoint> ContourPoints = new List<ContourPoint>();

        public void AddContourPoint(ContourPoint point)
        {
            ContourPoints.Add(point);
        }
    }

    public class Polygon
    {
        public ArrayList Points = new ArrayList();
    }

    /// <summary>
    /// The solid of a part as it was when asked for: planar faces in global coordinates, read in
    /// the work plane that was current then.
    /// </summary>
    public class Solid
    {
        private readonly List<Point[]> faces;
        private readonly TransformationPlane plane;

        internal Solid(List<Point[]> globalFaces)
        {
            faces = globalFaces;
            plane = ModelStore.CurrentPlane;
        }

        private IEnumerable<Point> LocalVertices()
        {
            return faces.SelectMany(f => f).Select(p => plane.TransformationMatrixToLocal.Transform(p));
        }

        public Point MinimumPoint
        {
            get
            {
                List<Point> vertices = LocalVertices().ToList();
                return vertices.Count == 0 ? new Point() : new Point(vertices.Min(p => p.X), vertices.Min(p => p.Y), vertices.Min(p => p.Z));
            }
        }

        public Point MaximumPoint
        {
            get
            {
                List<Point> vertices = LocalVertices().ToList();
                return vertices.Count == 0 ? new Point() : new Point(vertices.Max(p => p.X), vertices.Max(p => p.Y), vertices.Max(p => p.Z));
            }
        }

        /// <summary>
        /// The points where the segment passes through the faces, ordered from its first point.
        /// </summary>
        public ArrayList Intersect(LineSegment segment)
        {
            Point start = plane.TransformationMatrixToGlobal.Transform(segment.Point1);
            Vector direction = new Vector(plane.TransformationMatrixToGlobal.Transform(segment.Point2) - start);
            List<double> hits = new List<double>();
            foreach (Point[] face in faces)
            {
                Vector normal = Geometry.Normal(face);
                double denominator = Point.Dot(normal, direction);
                if (Math.Abs(denominator) < 1e-12)
                    continue;
                double t = Point.Dot(normal, face[0] - start) / denominator;
                if (t < -1e-9 || t > 1 + 1e-9 || !Geometry.IsInside(face, normal, start + direction.Scaled(t)))
                    continue;
                if (!hits.Any(h => Math.Abs(h - t) * direction.Length() < 1e-6))
                    hits.Add(t);
            }
            hits.Sort();
            ArrayList points = new ArrayList();
            foreach (double t in hits)
                points.Add(plane.TransformationMatrixToLocal.Transform(start + direction.Scaled(t)));
            return points;
        }
    }

    internal static class Geometry
    {
        /// <summary>
        /// Newell's normal of a planar polygon, of unit length.
        /// </summary>
        internal static Vector Normal(IList<Point> polygon)
        {
            Vector normal = new Vector();
            for (int i = 0; i < polygon.Count; i++)
            {
                Point a = polygon[i], b = polygon[(i + 1) % polygon.Count];
                normal.X += (a.Y - b.Y) * (a.Z + b.Z);
                normal.Y += (a.Z - b.Z) * (a.X + b.X);
                normal.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return normal.Unit();
        }

        internal static double Area(IList<Point> polygon)
        {
            Vector sum = new Vector();
            for (int i = 0; i < polygon.Count; i++)
                sum = new Vector(sum + new Vector(polygon[i]).Cross(new Vector(polygon[(i + 1) % polygon.Count])));
            return sum.Length() / 2;
        }

        /// <summary>
        /// Area centroid of a planar polygon, from a fan of triangles.
        /// </summary>
        internal static Point Centroid(IList<Point> polygon)
        {
            Vector normal = Normal(polygon);
            Point sum = new Point();
            double total = 0;
            for (int i = 1; i + 1 < polygon.Count; i++)
            {
                double area = Point.Dot(new Vector(polygon[i] - polygon[0]).Cross(new Vector(polygon[i + 1] - polygon[0])), normal) / 2;
                sum = sum + (polygon[0] + polygon[i] + polygon[i + 1]).Scaled(area / 3);
                total += area;
            }
            return total == 0 ? new Point(polygon[0]) : sum.Scaled(1 / total);
        }

        /// <summary>
        /// Whether a point of the polygon's plane lies inside it (even-odd rule in the projection
        /// along the normal's largest component).
        /// </summary>
        internal static bool IsInside(Point[] polygon, Vector normal, Point p)
        {
            Func<Point, double[]> project = Math.Abs(normal.Z) >= Math.Abs(normal.X) && Math.Abs(normal.Z) >= Math.Abs(normal.Y)
                ? (Func<Point, double[]>)(q => new[] { q.X, q.Y })
                : Math.Abs(normal.Y) >= Math.Abs(normal.X) ? (q => new[] { q.X, q.Z }) : (Func<Point, double[]>)(q => new[] { q.Y, q.Z });
            double[] point = project(p);
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                double[] a = project(polygon[i]), b = project(polygon[j]);
                if (OnSegment(a, b, point))
                    return true;
                if ((a[1] > point[1]) != (b[1] > point[1]) && point[0] < (b[0] - a[0]) * (point[1] - a[1]) / (b[1] - a[1]) + a[0])
                    inside = !inside;
            }
            return inside;
        }

        private static bool OnSegment(double[] a, double[] b, double[] p)
        {
            double cross = (b[0] - a[0]) * (p[1] - a[1]) - (b[1] - a[1]) * (p[0] - a[0]);
            double length = Math.Sqrt((b[0] - a[0]) * (b[0] - a[0]) + (b[1] - a[1]) * (b[1] - a[1]));
            return Math.Abs(cross) <= 1e-6 * Math.Max(length, 1) && p[0] >= Math.Min(a[0], b[0]) - 1e-6 && p[0] <= Math.Max(a[0], b[0]) + 1e-6
                && p[1] >= Math.Min(a[1], b[1]) - 1e-6 && p[1] <= Math.Max(a[1], b[1]) + 1e-6;
        }

        /// <summary>
        /// The six faces of a box with the given corner and edges.
        /// </summary>
        internal static List<Point[]> Box(Point corner, Point a, Point b, Point c)
        {
            Point[] v = new Point[8];
            for (int i = 0; i < 8; i++)
                v[i] = corner + ((i & 1) != 0 ? a : new Point()) + ((i & 2) != 0 ? b : new Point()) + ((i & 4) != 0 ? c : new Point());
            int[][] faces = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            return faces.Select(f => f.Select(i => v[i]).ToArray()).ToList();
        }

        /// <summary>
        /// The faces of a polygon extruded by the thickness, centred on its plane.
        /// </summary>
        internal static List<Point[]> Prism(IList<Point> polygon, double thickness)
        {
            Vector half = Normal(polygon) * (thickness / 2);
            Point[] front = polygon.Select(p => p + half).ToArray();
            Point[] back = polygon.Select(p => p - half).Reverse().ToArray();
            List<Point[]> faces = new List<Point[]> { front, back };
            for (int i = 0; i < polygon.Count; i++)
            {
                int j = (i + 1) % polygon.Count;
                faces.Add(new[] { polygon[i] - half, polygon[j] - half, polygon[j] + half, polygon[i] + half });
            }
            return faces;
        }
    }

    public abstract class Part : ModelObject
    {
        public string Name = string.Empty;
        public string Class = string.Empty;
        public string Finish = string.Empty;
        public Profile Profile = new Profile();
        public Material Material = new Material();
        public Position Position = new Position();
        public NumberingSeries PartNumber = new NumberingSeries();
        public NumberingSeries AssemblyNumber = new NumberingSeries();

        internal Assembly OwnerAssembly;

        public Assembly GetAssembly()
        {
            return OwnerAssembly;
        }

        /// <summary>
        /// The solid is the part's shape before any cut. BooleanPart and Fitting objects whose
        /// Father is this part change neither it nor the reported weight. In Tekla, both the part's
        /// solid and its weight reflect the cuts and fittings made to it.
        /// </summary>
        public Solid GetSolid()
        {
            return new Solid(GlobalFaces());
        }

        /// <summary>
        /// Every part starts as the main part of an assembly of its own.
        /// </summary>
        internal override void OnInserted()
        {
            OwnerAssembly = new Assembly();
            OwnerAssembly.MainPart = this;
            OwnerAssembly.Register();
        }

        internal abstract List<Point[]> GlobalFaces();

        internal abstract double Volume();

        internal abstract Point GlobalCenterOfGravity();

        internal abstract double Length();

        internal double Width()
        {
            double height, width;
            bool round;
            Profile.GetDimensions(out height, out width, out round);
            return width;
        }

        internal double Density()
        {
            MaterialItem item = MaterialItem.Find(Material.MaterialString);
            return item == null ? 0 : item.Density;
        }

        internal override double? ReportDouble(string name)
        {
            Point cog = GlobalCenterOfGravity();
            switch (name)
            {
                case "WEIGHT": return Volume() * Density() * 1e-9;
                case "LENGTH": return Length();
                case "WIDTH": return Width();
                case "COG_X": return cog.X;
                case "COG_Y": return cog.Y;
                case "COG_Z": return cog.Z;
                default: return base.ReportDouble(name);
            }
        }

        internal override string ReportString(string name)
        {
            MaterialItem item = MaterialItem.Find(Material.MaterialString);
            switch (name)
            {
                case "MATERIAL": return Material.MaterialString;
                case "MATERIAL_TYPE": return item == null ? null : item.Type;
                case "CLASS_ATTR": return Class;
                default: return base.ReportString(name);
            }
        }

        /// <summary>
        /// The axes of a straight part from start to end: x along it, y the profile height
        /// direction (upwards unless the part is vertical), z the width direction.
        /// </summary>
        internal void AxesOfStraightPart(Point globalStart, Point globalEnd, out Vector x, out Vector y, out Vector z)
        {
            x = new Vector(globalEnd - globalStart).Unit();
            Vector up = Math.Abs(x.Z) > 0.999 ? new Vector(-1, 0, 0) : new Vector(0, 0, 1);
            y = new Vector(up - x.Scaled(Point.Dot(up, x))).Unit();
            z = x.Cross(y);
            if (Position.Rotation == Position.RotationEnum.TOP)
            {
                Vector turned = z;
                z = y * -1;
                y = turned;
            }
        }

        internal List<Point[]> StraightPartFaces(Point globalStart, Point globalEnd)
        {
            Vector x, y, z;
            AxesOfStraightPart(globalStart, globalEnd, out x, out y, out z);
            double height, width;
            bool round;
            Profile.GetDimensions(out height, out width, out round);
            Point corner = globalStart - y.Scaled(height / 2) - z.Scaled(width / 2);
            return Geometry.Box(corner, globalEnd - globalStart, y.Scaled(height), z.Scaled(width));
        }

        internal double CrossSectionArea()
        {
            double height, width;
            bool round;
            Profile.GetDimensions(out height, out width, out round);
            string[] tube = Profile.ProfileString.Trim().ToUpperInvariant().Split('*');
            double bore = tube.Length == 2 && tube[0].StartsWith("PD") ? height - 2 * double.Parse(tube[1], CultureInfo.InvariantCulture) : 0;
            return round ? Math.PI * (height * height - bore * bore) / 4 : height * width;
        }
    }

    public class Beam : Part
    {
        public Point StartPoint = new Point();
        public Point EndPoint = new Point();

        public Beam() { }

        public Beam(Point startPoint, Point endPoint)
        {
            StartPoint = new Point(startPoint);
            EndPoint = new Point(endPoint);
        }

        internal override List<Point[]> GlobalFaces()
        {
            return StraightPartFaces(ToGlobal(StartPoint), ToGlobal(EndPoint));
        }

        internal override double Volume()
        {
            return CrossSectionArea() * Length();
        }

        internal override double Length()
        {
            return Distance.PointToPoint(StartPoint, EndPoint);
        }

        internal override Point GlobalCenterOfGravity()
        {
            return (ToGlobal(StartPoint) + ToGlobal(EndPoint)).Scaled(0.5);
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            Vector x, y, z;
            Point start = ToGlobal(StartPoint);
            AxesOfStraightPart(start, ToGlobal(EndPoint), out x, out y, out z);
            return new TransformationPlane().InCurrentPlane(new CoordinateSystem(start, x, y));
        }
    }

    public class PolyBeam : Part
    {
        public enum PolyBeamTypeEnum { BEAM }

        public Contour Contour = new Contour();
        internal readonly PolyBeamTypeEnum Type;

        public PolyBeam() { }

        public PolyBeam(PolyBeamTypeEnum type)
        {
            Type = type;
        }

        private IEnumerable<KeyValuePair<Point, Point>> GlobalSegments()
        {
            List<ContourPoint> points = Contour.ContourPoints;
            for (int i = 0; i + 1 < points.Count; i++)
                yield return new KeyValuePair<Point, Point>(ToGlobal(points[i]), ToGlobal(points[i + 1]));
        }

        internal override List<Point[]> GlobalFaces()
        {
            return GlobalSegments().SelectMany(s => StraightPartFaces(s.Key, s.Value)).ToList();
        }

        internal override double Volume()
        {
            return CrossSectionArea() * Length();
        }

        internal override double Length()
        {
            return GlobalSegments().Sum(s => Distance.PointToPoint(s.Key, s.Value));
        }

        internal override Point GlobalCenterOfGravity()
        {
            double length = Length();
            Point sum = new Point();
            foreach (KeyValuePair<Point, Point> s in GlobalSegments())
                sum = sum + (s.Key + s.Value).Scaled(Distance.PointToPoint(s.Key, s.Value) / 2);
            return length == 0 ? sum : sum.Scaled(1 / length);
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            List<KeyValuePair<Point, Point>> segments = GlobalSegments().ToList();
            if (segments.Count == 0)
                return base.GetCoordinateSystem();
            Vector x, y, z;
            AxesOfStraightPart(segments[0].Key, segments[0].Value, out x, out y, out z);
            return new TransformationPlane().InCurrentPlane(new CoordinateSystem(segments[0].Key, x, y));
        }
    }

    public class ContourPlate : Part
    {
        internal readonly Contour Contour = new Contour();

        public void AddContourPoint(ContourPoint point)
        {
            Contour.AddContourPoint(point);
        }

        private List<Point> GlobalContour()
        {
            return Contour.ContourPoints.Select(p => ToGlobal(p)).ToList();
        }

        private double Thickness()
        {
            double height, width;
            bool round;
            Profile.GetDimensions(out height, out width, out round);
            return Math.Min(height, width);
        }

        internal override List<Point[]> GlobalFaces()
        {
            List<Point> contour = GlobalContour();
            return contour.Count < 3 ? new List<Point[]>() : Geometry.Prism(contour, Thickness());
        }

        internal override double Volume()
        {
            List<Point> contour = GlobalContour();
            return contour.Count < 3 ? 0 : Geometry.Area(contour) * Thickness();
        }

        /// <summary>
        /// The longest side of the plate's extent in its own plane.
        /// </summary>
        internal override double Length()
        {
            CoordinateSystem system = OwnSystem();
            if (system == null)
                return 0;
            Matrix toPlate = new TransformationPlane(system).TransformationMatrixToLocal;
            List<Point> local = GlobalContour().Select(p => toPlate.Transform(p)).ToList();
            return Math.Max(local.Max(p => p.X) - local.Min(p => p.X), local.Max(p => p.Y) - local.Min(p => p.Y));
        }

        internal override Point GlobalCenterOfGravity()
        {
            List<Point> contour = GlobalContour();
            return contour.Count < 3 ? new Point() : Geometry.Centroid(contour);
        }

        /// <summary>
        /// Origin at the first contour point, x towards the second, z along the plate normal.
        /// </summary>
        private CoordinateSystem OwnSystem()
        {
            List<Point> contour = GlobalContour();
            if (contour.Count < 3)
                return null;
            Vector x = new Vector(contour[1] - contour[0]);
            return new CoordinateSystem(contour[0], x, Geometry.Normal(contour).Cross(x));
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            CoordinateSystem system = OwnSystem();
            return system == null ? base.GetCoordinateSystem() : new TransformationPlane().InCurrentPlane(system);
        }
    }

    public class CustomPart : ModelObject { }

    public class Assembly : ModelObject
    {
        internal Part MainPart;
        internal readonly List<Part> Secondaries = new List<Part>();
        internal readonly List<Assembly> SubAssemblies = new List<Assembly>();
        internal readonly List<ModelObject> OtherMembers = new List<ModelObject>();
        internal Assembly Father;

        /// <summary>
        /// Puts an assembly that the model makes by itself into the model, without counting it
        /// as a change.
        /// </summary>
        internal void Register()
        {
            Identifier = ModelStore.NewIdentifier();
            InsertPlane = ModelStore.CurrentPlane;
            ModelStore.Objects.Add(Identifier.ID, this);
        }

        /// <summary>
        /// A part leaves its own assembly and becomes a secondary part of this one.
        /// </summary>
        public bool Add(ModelObject modelObject)
        {
            // The membership changes in the model at once, with no Modify call on the assembly. In
            // Tekla, an object added to an assembly joins it only once the assembly is modified.
            Part part = modelObject as Part;
            if (part != null)
            {
                if (part.OwnerAssembly == this)
                    return true;
                if (part.OwnerAssembly != null)
                    part.OwnerAssembly.Release(part);
                part.OwnerAssembly = this;
                Secondaries.Add(part);
                return true;
            }
            Assembly assembly = modelObject as Assembly;
            if (assembly != null)
                return Add(assembly);
            if (!OtherMembers.Contains(modelObject))
                OtherMembers.Add(modelObject);
            return true;
        }

        public bool Add(Assembly assembly)
        {
            if (assembly == this || SubAssemblies.Contains(assembly))
                return false;
            if (assembly.Father != null)
                assembly.Father.SubAssemblies.Remove(assembly);
            assembly.Father = this;
            SubAssemblies.Add(assembly);
            return true;
        }

        /// <summary>
        /// An assembly left with no part is removed from the model.
        /// </summary>
        private void Release(Part part)
        {
            Secondaries.Remove(part);
            if (MainPart == part)
            {
                MainPart = Secondaries.FirstOrDefault();
                if (MainPart != null)
                    Secondaries.Remove(MainPart);
            }
            if (MainPart == null && SubAssemblies.Count == 0)
                ModelStore.Objects.Remove(Identifier.ID);
        }

        public ModelObject GetMainPart()
        {
            return MainPart;
        }

        public ArrayList GetSecondaries()
        {
            return new ArrayList(Secondaries);
        }

        public ArrayList GetSubAssemblies()
        {
            return new ArrayList(SubAssemblies);
        }

        /// <summary>
        /// The enumerator returned here offers no public way to step through the children. Tekla's
        /// ModelObjectEnumerator has MoveNext and Current for that.
        /// </summary>
        public ModelObjectEnumerator GetChildren()
        {
            return new ModelObjectEnumerator(Secondaries.Cast<ModelObject>().Concat(SubAssemblies).ToList());
        }

        internal IEnumerable<Part> AllParts()
        {
            IEnumerable<Part> own = MainPart == null ? Secondaries : new[] { MainPart }.Concat(Secondaries);
            return own.Concat(SubAssemblies.SelectMany(a => a.AllParts()));
        }

        /// <summary>
        /// Weight and centre of gravity of all parts, sub-assemblies included.
        /// </summary>
        internal override double? ReportDouble(string name)
        {
            List<Part> parts = AllParts().ToList();
            double weight = parts.Sum(p => p.ReportDouble("WEIGHT").Value);
            Func<Func<Point, double>, double> cog = coordinate => weight == 0 ? 0 : parts.Sum(p => p.ReportDouble("WEIGHT").Value * coordinate(p.GlobalCenterOfGravity())) / weight;
            switch (name)
            {
                case "WEIGHT": return weight;
                case "COG_X": return cog(p => p.X);
                case "COG_Y": return cog(p => p.Y);
                case "COG_Z": return cog(p => p.Z);
                default: return base.ReportDouble(name);
            }
        }
    }

    public class BooleanPart : ModelObject
    {
        public static string BooleanOperativeClassName = "BlOpCl";

        public ModelObject Father;
        internal Part OperativePart;
        /// <summary>
        /// The cutting solid as it was at insertion; the operative part may be deleted after.
        /// </summary>
        internal List<Point[]> CutFaces;

        public bool SetOperativePart(Part part)
        {
            OperativePart = part;
            return part != null;
        }

        internal override bool CanInsert()
        {
            return Father != null && Father.IsInModel && OperativePart != null;
        }

        internal override void OnInserted()
        {
            CutFaces = OperativePart.GlobalFaces();
        }
    }

    public class Plane
    {
        public Point Origin = new Point();
        public Vector AxisX = new Vector(1, 0, 0);
        public Vector AxisY = new Vector(0, 1, 0);
    }

    /// <summary>
    /// A fitting here is only kept as an object: inserting it neither trims nor lengthens its
    /// father's solid or length. In Tekla, the fitting plane cuts or extends the part's end.
    /// </summary>
    public class Fitting : ModelObject
    {
        public Plane Plane = new Plane();
        public ModelObject Father;

        internal override bool CanInsert()
        {
            return Father != null && Father.IsInModel;
        }
    }

    /// <summary>
    /// A shop weld joins the secondary part to the main part's assembly; with ConnectAssemblies
    /// the secondary part's assembly becomes a sub-assembly instead.
    /// </summary>
    public class Weld : ModelObject
    {
        public bool ShopWeld;
        public bool ConnectAssemblies;
        public ModelObject MainObject;
        public ModelObject SecondaryObject;

        internal override bool CanInsert()
        {
            return MainObject is Part && SecondaryObject is Part && MainObject.IsInModel && SecondaryObject.IsInModel;
        }

        internal override void OnInserted()
        {
            Assembly main = ((Part)MainObject).GetAssembly();
            Part secondary = (Part)SecondaryObject;
            if (!ShopWeld || main == secondary.GetAssembly())
                return;
            if (ConnectAssemblies)
                main.Add(secondary.GetAssembly());
            else
                main.Add(secondary);
        }
    }

    public class ComponentInput
    {
        internal readonly List<Point> Points = new List<Point>();

        public bool AddOneInputPosition(Point point)
        {
            Points.Add(new Point(point));
            return true;
        }
    }

    /// <summary>
    /// A component is kept with its name, attribute file and input points; what a component
    /// builds is the host's own business, which this stand-in does not rebuild.
    /// </summary>
    public class Component : ModelObject
    {
        public string Name = string.Empty;
        public int Number;
        internal string AttributeFile;
        internal ComponentInput Input;

        /// <summary>
        /// No file is read here: any non-empty name gives true and leaves the component's
        /// attributes unchanged. In Tekla, the saved attributes are loaded from the named file.
        /// </summary>
        public bool LoadAttributesFromFile(string fileName)
        {
            AttributeFile = fileName;
            return !string.IsNullOrEmpty(fileName);
        }

        public bool SetComponentInput(ComponentInput input)
        {
            Input = input;
            return input != null;
        }

        internal override bool CanInsert()
        {
            return !string.IsNullOrEmpty(Name) && Input != null && Input.Points.Count > 0;
        }
    }
}
