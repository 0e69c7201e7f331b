// Stand-in for Tekla Structures itself, the program that runs a plug-in: it loads a model from a
// plain text file, fills the plug-in's data class from an attribute file, calls DefineInput and
// Run as Tekla does, and prints every object that the plug-in inserted, modified or deleted.
//
//   TeklaHost.exe [--close-messages] <plug-in assembly> <model file> [<attribute file>]
//   TeklaHost.exe --dialog <plug-in assembly> <attribute file>
//
// Model file, one item a line, words split by blanks, '#' starts a comment line:
//   beam  <label> <name> <profile> <material> <class> x1 y1 z1 x2 y2 z2
//   plate <label> <name> <profile> <material> <class> x1 y1 z1 x2 y2 z2 x3 y3 z3 ...
//   assembly <label of main part> <label of secondary part> ...
//   component <label> <name> x1 y1 z1 ...   (a component with its input points)
//   pick <label>        (the next part or component that Picker.PickObject answers)
//   pick x y z          (the next point that Picker.PickPoint answers, global)
// Attribute file: lines "<attribute name>=<value>"; fields not given keep the unset value.
// --close-messages closes each message box the plug-in shows and prints its text instead.
// --dialog opens the plug-in's dialog with the values of the attribute file; OK and Apply save
// the dialog's values to it, for the next run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace TeklaHost
{
    public static class Program
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        [STAThread]
        public static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        public static int Run(string[] args, TextWriter output)
        {
            if (args.Length == 3 && args[0] == "--dialog")
                return ShowDialog(Path.GetFullPath(args[1]), args[2]);
            bool closeMessages = args.Length > 0 && args[0] == "--close-messages";
            string[] files = args.Skip(closeMessages ? 1 : 0).ToArray();
            if (files.Length < 2)
            {
                output.WriteLine("usage: TeklaHost.exe [--close-messages] <plug-in assembly> <model file> [<attribute file>]");
                output.WriteLine("       TeklaHost.exe --dialog <plug-in assembly> <attribute file>");
                return 2;
            }
            Timer messageCloser = closeMessages ? CloseMessageBoxes(output) : null;
            try
            {
                LoadModel(files[1]);
                PluginBase plugin = CreatePlugin(Path.GetFullPath(files[0]), files.Length > 2 ? files[2] : null, output);
                ModelStore.Changed = (change, modelObject) => output.WriteLine(change + " " + Describe(modelObject));
                List<PluginBase.InputDefinition> inputs = plugin.DefineInput();
                bool result = plugin.Run(inputs);
                output.WriteLine("Run returned " + result);
                return result ? 0 : 1;
            }
            finally
            {
                if (messageCloser != null)
                    messageCloser.Dispose();
            }
        }

        private static Point ReadPoint(string[] words, int first)
        {
            return new Point(double.Parse(words[first], Invariant), double.Parse(words[first + 1], Invariant), double.Parse(words[first + 2], Invariant));
        }

        /// <summary>
        /// Inserts the model's parts in the global work plane and queues the picks.
        /// </summary>
        private static void LoadModel(string modelFile)
        {
            ModelStore.Reset(Path.GetDirectoryName(Path.GetFullPath(modelFile)));
            Picker.Picks.Clear();
            Dictionary<string, Part> parts = new Dictionary<string, Part>();
            Dictionary<string, Component> components = new Dictionary<string, Component>();
            foreach (string line in File.ReadAllLines(modelFile))
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                    continue;
                switch (words[0])
                {
                    case "beam":
                    case "plate":
                        Part part;
                        if (words[0] == "beam")
                            part = new Beam(ReadPoint(words, 6), ReadPoint(words, 9));
                        else
                        {
                            ContourPlate plate = new ContourPlate();
                            for (int i = 6; i + 2 < words.Length; i += 3)
                                plate.AddContourPoint(new ContourPoint(ReadPoint(words, i), null));
                            part = plate;
                        }
                        part.Name = words[2];
                        part.Profile.ProfileString = words[3];
                        part.Material.MaterialString = words[4];
                        part.Class = words[5];
                        if (!part.Insert())
                            throw new InvalidDataException("Part " + words[1] + " could not be inserted");
                        parts[words[1]] = part;
                        break;
                    case "assembly":
                        foreach (string label in words.Skip(2))
                            parts[words[1]].GetAssembly().Add(parts[label]);
                        break;
                    case "component":
                        Component component = new Component { Name = words[2] };
                        ComponentInput input = new ComponentInput();
                        for (int i = 3; i + 2 < words.Length; i += 3)
                            input.AddOneInputPosition(ReadPoint(words, i));
                        component.SetComponentInput(input);
                        if (!component.Insert())
                            throw new InvalidDataException("Component " + words[1] + " could not be inserted");
                        components[words[1]] = component;
                        break;
                    case "pick":
                        Picker.Picks.Enqueue(words.Length == 4 ? (object)ReadPoint(words, 1) : components.ContainsKey(words[1]) ? components[words[1]] : (object)parts[words[1]]);
                        break;
                    default:
                        throw new InvalidDataException("Unknown model line: " + line);
                }
            }
        }

        private static Type FindPlugin(System.Reflection.Assembly assembly)
        {
            return assembly.GetTypes().First(t => t.GetCustomAttributes(typeof(PluginAttribute), false).Length > 0);
        }

        private static Dictionary<string, string> ReadAttributes(string attributeFile)
        {
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            if (attributeFile != null && File.Exists(attributeFile))
                foreach (string line in File.ReadAllLines(attributeFile).Where(l => l.Contains("=")))
                    attributes[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            return attributes;
        }

        /// <summary>
        /// Opens the dialog that the plug-in's [PluginUserInterface] names with the values of the
        /// attribute file; OK and Apply write the values back to the file.
        /// </summary>
        private static int ShowDialog(string assemblyFile, string attributeFile)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(assemblyFile);
            string formName = ((PluginUserInterfaceAttribute)FindPlugin(assembly).GetCustomAttributes(typeof(PluginUserInterfaceAttribute), false)[0]).Description;
            PluginFormBase form = (PluginFormBase)Activator.CreateInstance(assembly.GetType(formName, true));
            form.Values = ReadAttributes(attributeFile);
            form.Applied = () => File.WriteAllLines(attributeFile, form.Values.Select(value => value.Key + "=" + value.Value));
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// Finds the [Plugin] class, fills its data class by the [StructuresField] names and
        /// creates the plug-in with it; an empty value leaves the field unset.
        /// </summary>
        private static PluginBase CreatePlugin(string assemblyFile, string attributeFile, TextWriter output)
        {
            Type pluginType = FindPlugin(System.Reflection.Assembly.LoadFrom(assemblyFile));
            ConstructorInfo constructor = pluginType.GetConstructors().First(c => c.GetParameters().Length == 1);
            Type dataType = constructor.GetParameters()[0].ParameterType;
            object data = Activator.CreateInstance(dataType);

            Dictionary<string, string> attributes = ReadAttributes(attributeFile);

            foreach (FieldInfo field in dataType.GetFields())
            {
                StructuresFieldAttribute structuresField = (StructuresFieldAttribute)field.GetCustomAttributes(typeof(StructuresFieldAttribute), false).FirstOrDefault();
                if (structuresField == null)
                    continue;
                string value;
                bool given = attributes.TryGetValue(structuresField.AttributeName, out value) && value != string.Empty;
                if (field.FieldType == typeof(int))
                    field.SetValue(data, given ? int.Parse(value, Invariant) : PluginBase.UnsetInt);
                else if (field.FieldType == typeof(double))
                    field.SetValue(data, given ? double.Parse(value, Invariant) : PluginBase.UnsetDouble);
                else
                    field.SetValue(data, given ? value : PluginBase.UnsetString);
            }

            PluginBase plugin = (PluginBase)constructor.Invoke(new[] { data });
            plugin.Identifier = ModelStore.NewIdentifier();
            output.WriteLine("Plug-in " + ((PluginAttribute)pluginType.GetCustomAttributes(typeof(PluginAttribute), false)[0]).Name + " (" + pluginType.FullName + ")");
            return plugin;
        }

        /// <summary>
        /// A message box runs its own message loop, in which this timer closes it and prints its
        /// caption and text.
        /// </summary>
        private static Timer CloseMessageBoxes(TextWriter output)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    string text = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != form.Text);
                    output.WriteLine("Message box \"" + form.Text + "\": " + text);
                    form.Close();
                }
            };
            timer.Start();
            return timer;
        }

        private static string Points(IEnumerable<Point> points, ModelObject owner)
        {
            return string.Join(" ", points.Select(p => owner.ToGlobal(p).ToString()));
        }

        private static string Number(double value)
        {
            return value.ToString("0.###", Invariant);
        }

        /// <summary>
        /// The object's type, identifier and main properties; points in global coordinates.
        /// </summary>
        private static string Describe(ModelObject modelObject)
        {
            string text = modelObject.GetType().Name + " #" + modelObject.Identifier.ID;
            Part part = modelObject as Part;
            if (part != null)
            {
                text += " name=" + part.Name + " profile=" + part.Profile.ProfileString + " material=" + part.Material.MaterialString + " class=" + part.Class;
                if (part is Beam)
                    text += " points=" + Points(new[] { ((Beam)part).StartPoint, ((Beam)part).EndPoint }, part);
                if (part is ContourPlate)
                    text += " contour=" + Points(((ContourPlate)part).Contour.ContourPoints, part);
                if (part is PolyBeam)
                    text += " contour=" + Points(((PolyBeam)part).Contour.ContourPoints, part);
                text += " weight=" + Number(part.ReportDouble("WEIGHT").Value) + " partNumber=" + part.PartNumber.Prefix + "/" + part.PartNumber.StartNumber;
            }
            Tekla.Structures.Model.Assembly assembly = modelObject as Tekla.Structures.Model.Assembly;
            if (assembly != null)
                text += " main=#" + assembly.MainPart.Identifier.ID + " members=" + string.Join(",", assembly.Secondaries.Cast<ModelObject>().Concat(assembly.SubAssemblies).Concat(assembly.OtherMembers).Select(m => m.GetType().Name + "#" + m.Identifier.ID));
            Component component = modelObject as Component;
            if (component != null)
                text += " name=" + component.Name + " number=" + component.Number + " attributes=" + component.AttributeFile + " input=" + Points(component.Input.Points, component);
            BooleanPart cut = modelObject as BooleanPart;
            if (cut != null)
                text += " father=#" + cut.Father.Identifier.ID + " operative=" + cut.OperativePart.Name + " profile=" + cut.OperativePart.Profile.ProfileString + " class=" + cut.OperativePart.Class
                    + " cut=" + string.Join(" ", cut.CutFaces.Take(1).SelectMany(f => f).Select(p => p.ToString()));
            Reinforcement rebar = modelObject as Reinforcement;
            if (rebar != null)
            {
                text += " name=" + rebar.Name + " size=" + rebar.Size + " grade=" + rebar.Grade + " class=" + rebar.Class + " father=#" + rebar.Father.Identifier.ID
                    + " prefix=" + rebar.NumberingSeries.Prefix + " start=" + rebar.NumberingSeries.StartNumber + " bars=" + rebar.NumberOfBars()
                    + " radius=" + string.Join(",", rebar.RadiusValues.Cast<object>().Select(r => Number(Convert.ToDouble(r))))
                    + " onPlaneOffsets=" + string.Join(",", rebar.OnPlaneOffsets.Cast<object>().Select(r => Number(Convert.ToDouble(r))))
                    + " polygons=" + string.Join(" | ", rebar.GlobalBarPolygons().Select(p => string.Join(" ", p.Select(q => q.ToString()))));
                RebarGroup group = rebar as RebarGroup;
                if (group != null)
                    text += " from=" + group.ToGlobal(group.StartPoint) + " to=" + group.ToGlobal(group.EndPoint)
                        + " endOffsets=" + group.StartPointOffsetType + ":" + Number(group.StartPointOffsetValue) + "/" + group.EndPointOffsetType + ":" + Number(group.EndPointOffsetValue)
                        + " fromPlaneOffset=" + Number(group.FromPlaneOffset);
            }
            foreach (KeyValuePair<string, object> property in modelObject.UserProperties)
                text += " " + property.Key + "=" + Convert.ToString(property.Value, Invariant);
            return text;
        }
    }
}
