// Stand-in for the Tekla Structures Open API, namespaces Tekla.Structures.Plugins and
// Tekla.Structures.Model.UI: the plug-in base class and attributes, and the Picker, whose answers
// are the picks that the host (stubs/TeklaHost) read from the model file. Only the members that
// the suite calls are public.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Plugins
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        internal readonly string Name;

        public PluginAttribute(string name)
        {
            Name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginUserInterfaceAttribute : Attribute
    {
        /// <summary>
        /// The full name of the plug-in's dialog class, a PluginFormBase.
        /// </summary>
        internal readonly string Description;

        public PluginUserInterfaceAttribute(string description)
        {
            Description = description;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InputObjectDependencyAttribute : Attribute
    {
        public InputObjectDependencyAttribute(PluginBase.InputObjectDependency dependency) { }
    }

    /// <summary>
    /// Names the attribute of the plug-in dialog that fills the field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StructuresFieldAttribute : Attribute
    {
        internal readonly string AttributeName;

        public StructuresFieldAttribute(string attributeName)
        {
            AttributeName = attributeName;
        }
    }

    public abstract class PluginBase
    {
        public enum InputObjectDependency { DEPENDENT }

        /// <summary>
        /// The values that the host leaves in data fields that the dialog did not set.
        /// </summary>
        internal const int UnsetInt = int.MinValue;
        internal const double UnsetDouble = int.MinValue;
        internal const string UnsetString = "";

        public class InputDefinition
        {
            private readonly object input;

            public InputDefinition(Identifier identifier)
            {
                input = identifier;
            }

            public InputDefinition(Point point)
            {
                input = new Point(point);
            }

            public object GetInput()
            {
                return input;
            }
        }

        /// <summary>
        /// The plug-in's own object in the model, given by the host.
        /// </summary>
        public Identifier Identifier { get; internal set; }

        public abstract List<InputDefinition> DefineInput();

        public abstract bool Run(List<InputDefinition> input);

        protected bool IsDefaultValue(int value)
        {
            return value == UnsetInt;
        }

        protected bool IsDefaultValue(double value)
        {
            return value == UnsetDouble;
        }

        protected bool IsDefaultValue(string value)
        {
            return value == UnsetString;
        }
    }
}

namespace Tekla.Structures.Model.UI
{
    public class Picker
    {
        public enum PickObjectEnum { PICK_ONE_PART, PICK_ONE_OBJECT }

        /// <summary>
        /// The user's picks in order: model objects and points (in global coordinates).
        /// </summary>
        internal static readonly Queue<object> Picks = new Queue<object>();

        private static object NextPick()
        {
            if (Picks.Count == 0)
                throw new ApplicationException("User interrupt");
            return Picks.Dequeue();
        }

        public ModelObject PickObject(PickObjectEnum type, string prompt)
        {
            ModelObject picked = NextPick() as ModelObject;
            if (picked == null || (type == PickObjectEnum.PICK_ONE_PART && !(picked is Part)))
                throw new ApplicationException("User interrupt: " + prompt);
            return picked;
        }

        public ModelObject PickObject(PickObjectEnum type)
        {
            return PickObject(type, string.Empty);
        }

        /// <summary>
        /// The next picked point, in the current work plane.
        /// </summary>
        public Point PickPoint()
        {
            Point picked = NextPick() as Point;
            if (picked == null)
                throw new ApplicationException("User interrupt");
            return ModelStore.CurrentPlane.TransformationMatrixToLocal.Transform(picked);
        }
    }
}
