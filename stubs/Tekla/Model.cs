// Stand-in for the Tekla Structures Open API, namespaces Tekla.Structures and
// Tekla.Structures.Model (model, work plane, model objects): an in-memory model. Objects keep
// the coordinates they were given together with the work plane that was current when they were
// inserted or modified; what is read back is given in the work plane current at the time of
// reading. Only the members that the suite calls are public.
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TeklaHost")]

namespace Tekla.Structures
{
    public class Identifier
    {
        public int ID;

        internal Identifier(int id)
        {
            ID = id;
        }
    }

    public static class TeklaStructuresSettings
    {
        /// <summary>
        /// Advanced options are read from the environment variable of the same name.
        /// </summary>
        public static bool GetAdvancedOption(string variableName, ref string value)
        {
            string found = Environment.GetEnvironmentVariable(variableName);
            if (found == null)
                return false;
            value = found;
            return true;
        }
    }
}

namespace Tekla.Structures.ModelInternal
{
    /// <summary>Placeholder: the suite only aliases this namespace.</summary>
    public static class ModelInternalPlaceholder { }
}

namespace Tekla.Structures.Solid
{
    /// <summary>Placeholder: the suite only aliases this namespace.</summary>
    public static class SolidNamespacePlaceholder { }
}

namespace Tekla.Structures.Filtering
{
    /// <summary>Placeholder: the suite only imports this namespace.</summary>
    public static class FilteringNamespacePlaceholder { }
}

namespace Tekla.Structures.Filtering.Categories
{
    /// <summary>Placeholder: the suite only imports this namespace.</summary>
    public static class FilteringCategoriesNamespacePlaceholder { }
}

namespace Tekla.Structures.Model.Operations
{
    /// <summary>Placeholder: the suite only imports this namespace.</summary>
    public static class OperationsNamespacePlaceholder { }
}

namespace Tekla.Structures.Model
{
    /// <summary>
    /// The one model of the session: its objects, the current work plane and the changes made.
    /// </summary>
    internal static class ModelStore
    {
        internal enum ChangeType { Inserted, Modified, Deleted }

        internal static readonly Dictionary<int, ModelObject> Objects = new Dictionary<int, ModelObject>();
        /// <summary>
        /// Told of each insert, modify and delete as it is made.
        /// </summary>
        internal static Action<ChangeType, ModelObject> Changed;
        internal static TransformationPlane CurrentPlane = new TransformationPlane();
        internal static string ModelPath = string.Empty;
        private static int nextId = 1;

        internal static void Reset(string modelPath)
        {
            Objects.Clear();
            Changed = null;
            CurrentPlane = new TransformationPlane();
            ModelPath = modelPath;
            nextId = 1;
        }

        internal static Identifier NewIdentifier()
        {
            return new Identifier(nextId++);
        }

        internal static void Record(ChangeType type, ModelObject modelObject)
        {
            if (Changed != null)
                Changed(type, modelObject);
        }
    }

    public class ModelInfo
    {
        public string ModelPath
        {
            get { return ModelStore.ModelPath; }
        }
    }

    public class Model
    {
        public WorkPlaneHandler GetWorkPlaneHandler()
        {
            return new WorkPlaneHandler();
        }

        /// <summary>
        /// Null when no object has that identifier.
        /// </summary>
        public ModelObject SelectModelObject(Identifier identifier)
        {
            ModelObject found;
            return identifier != null && ModelStore.Objects.TryGetValue(identifier.ID, out found) ? found : null;
        }

        public string GetGUIDByIdentifier(Identifier identifier)
        {
            ModelObject found = SelectModelObject(identifier);
            return found == null ? string.Empty : found.Guid.ToString().ToUpperInvariant();
        }

        public ModelInfo GetInfo()
        {
            return new ModelInfo();
        }
    }

    public class WorkPlaneHandler
    {
        public TransformationPlane GetCurrentTransformationPlane()
        {
            return ModelStore.CurrentPlane;
        }

        public bool SetCurrentTransformationPlane(TransformationPlane plane)
        {
            ModelStore.CurrentPlane = plane;
            return true;
        }
    }

    public class TransformationPlane
    {
        private readonly Matrix toGlobal;
        private readonly Matrix toLocal;

        /// <summary>
        /// The global plane.
        /// </summary>
        public TransformationPlane()
        {
            toGlobal = new Matrix();
            toLocal = new Matrix();
        }

        /// <summary>
        /// The plane whose origin and X axis are those of the system, its Y axis in the plane of
        /// the system's two axes, and Z normal to them; the system is given in the current work
        /// plane.
        /// </summary>
        public TransformationPlane(CoordinateSystem coordinateSystem)
        {
            Vector x = coordinateSystem.AxisX.Unit();
            Vector z = x.Cross(coordinateSystem.AxisY).Unit();
            Vector y = z.Cross(x);
            toGlobal = ModelStore.CurrentPlane.TransformationMatrixToGlobal.After(Matrix.FromAxes(coordinateSystem.Origin, x, y, z));
            toLocal = toGlobal.RigidInverse();
        }

        public Matrix TransformationMatrixToGlobal
        {
            get { return toGlobal; }
        }

        public Matrix TransformationMatrixToLocal
        {
            get { return toLocal; }
        }
    }

    public class ModelObjectEnumerator
    {
        private readonly IEnumerator items;

        internal ModelObjectEnumerator(IEnumerable items)
        {
            this.items = items.GetEnumerator();
        }
    }

    public abstract class ModelObject
    {
        /// <summary>
        /// The work plane that held when the object was last inserted or modified: its
        /// coordinates are taken in that plane.
        /// </summary>
        internal TransformationPlane InsertPlane;
        internal readonly Dictionary<string, object> UserProperties = new Dictionary<string, object>();
        internal readonly Guid Guid = Guid.NewGuid();

        public Identifier Identifier = new Identifier(0);

        internal bool IsInModel
        {
            get { return Identifier.ID != 0 && ModelStore.Objects.ContainsKey(Identifier.ID); }
        }

        /// <summary>
        /// The plane the object's coordinates are in: the insert plane, or the current plane for
        /// an object not inserted yet.
        /// </summary>
        internal TransformationPlane OwnPlane
        {
            get { return InsertPlane ?? ModelStore.CurrentPlane; }
        }

        internal Point ToGlobal(Point local)
        {
            return OwnPlane.TransformationMatrixToGlobal.Transform(local);
        }

        internal static Point GlobalToCurrent(Point global)
        {
            return ModelStore.CurrentPlane.TransformationMatrixToLocal.Transform(global);
        }

        /// <summary>
        /// Whether the object holds what its type needs to be inserted.
        /// </summary>
        internal virtual bool CanInsert()
        {
            return true;
        }

        internal virtual void OnInserted() { }

        public bool Insert()
        {
            if (IsInModel || !CanInsert())
                return false;
            Identifier = ModelStore.NewIdentifier();
            InsertPlane = ModelStore.CurrentPlane;
            ModelStore.Objects.Add(Identifier.ID, this);
            OnInserted();
            ModelStore.Record(ModelStore.ChangeType.Inserted, this);
            return true;
        }

        public bool Modify()
        {
            if (!IsInModel || !CanInsert())
                return false;
            InsertPlane = ModelStore.CurrentPlane;
            ModelStore.Record(ModelStore.ChangeType.Modified, this);
            return true;
        }

        public bool Delete()
        {
            if (!IsInModel)
                return false;
            ModelStore.Objects.Remove(Identifier.ID);
            ModelStore.Record(ModelStore.ChangeType.Deleted, this);
            return true;
        }

        /// <summary>
        /// The object's own coordinate system in the current work plane; the global one for
        /// objects that have no geometry of their own.
        /// </summary>
        public virtual CoordinateSystem GetCoordinateSystem()
        {
            TransformationPlane global = new TransformationPlane();
            return global.InCurrentPlane(new CoordinateSystem());
        }

        public bool GetReportProperty(string name, ref double value)
        {
            double? found = ReportDouble(name);
            if (found == null)
                return false;
            value = found.Value;
            return true;
        }

        public bool GetReportProperty(string name, ref string value)
        {
            string found = ReportString(name);
            if (found == null)
                return false;
            value = found;
            return true;
        }

        internal virtual double? ReportDouble(string name)
        {
            object user;
            return UserProperties.TryGetValue(name, out user) && user is double ? (double?)user : null;
        }

        internal virtual string ReportString(string name)
        {
            object user;
            return UserProperties.TryGetValue(name, out user) ? user as string : null;
        }

        public bool SetUserProperty(string name, string value)
        {
            UserProperties[name] = value;
            return true;
        }

        public bool SetUserProperty(string name, double value)
        {
            UserProperties[name] = value;
            return true;
        }
    }

    internal static class TransformationPlaneExtensions
    {
        /// <summary>
        /// A system given in this plane, expressed in the current work plane.
        /// </summary>
        internal static CoordinateSystem InCurrentPlane(this TransformationPlane plane, CoordinateSystem system)
        {
            Matrix toCurrent = ModelStore.CurrentPlane.TransformationMatrixToLocal.After(plane.TransformationMatrixToGlobal);
            Point origin = toCurrent.Transform(system.Origin);
            return new CoordinateSystem(origin,
                new Vector(toCurrent.Transform(system.Origin + system.AxisX) - origin),
                new Vector(toCurrent.Transform(system.Origin + system.AxisY) - origin));
        }
    }
}
