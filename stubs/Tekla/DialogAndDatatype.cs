// Stand-in for the Tekla Structures Open API, namespaces Tekla.Structures.Dialog and
// Tekla.Structures.Datatype: localization read from a plain translation file, dialog settings,
// the plug-in dialog base, distance lists and their converter, and the settings values. Only the
// members that the suite calls are public.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    /// <summary>
    /// Texts by key for the current language; a translation file holds lines "key=text".
    /// </summary>
    public class Localization
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public string Language = "enu";

        public void LoadFile(string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                    texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
            }
        }

        /// <summary>
        /// The key itself when it has no text.
        /// </summary>
        public string GetText(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }

    public static class Dialogs
    {
        internal static string Settings = string.Empty;

        public static int SetSettings(string settings)
        {
            Settings = settings;
            return 0;
        }
    }

    /// <summary>
    /// A plug-in's dialog: each control bound to an attribute name shows the value that the host
    /// gives for it (a list its index, other controls their text; an empty value is unset) and
    /// Apply hands the values of all bound controls back to the host.
    /// </summary>
    public class PluginFormBase : Form
    {
        private readonly Dictionary<Control, string> attributeNames = new Dictionary<Control, string>();

        /// <summary>
        /// The attribute values by name, and what the host does with them on Apply.
        /// </summary>
        internal Dictionary<string, string> Values = new Dictionary<string, string>();
        internal Action Applied;

        protected void SetAttributeName(Control control, string attributeName)
        {
            attributeNames[control] = attributeName;
        }

        protected override void OnLoad(EventArgs e)
        {
            foreach (KeyValuePair<Control, string> binding in attributeNames)
            {
                string value;
                if (!Values.TryGetValue(binding.Value, out value) || value == string.Empty)
                    continue;
                if (binding.Key is ComboBox)
                    ((ComboBox)binding.Key).SelectedIndex = int.Parse(value, CultureInfo.InvariantCulture);
                else
                    binding.Key.Text = value;
            }
            base.OnLoad(e);
        }

        protected void Apply()
        {
            foreach (KeyValuePair<Control, string> binding in attributeNames)
            {
                ComboBox list = binding.Key as ComboBox;
                Values[binding.Value] = list == null ? binding.Key.Text : list.SelectedIndex < 0 ? string.Empty : list.SelectedIndex.ToString(CultureInfo.InvariantCulture);
            }
            if (Applied != null)
                Applied();
        }
    }
}

namespace Tekla.Structures.Datatype
{
    /// <summary>
    /// A list of distances in millimetres.
    /// </summary>
    public struct DistanceList
    {
        internal List<double> Distances;
    }

    /// <summary>
    /// Reads a distance list such as "100 2*200 300" (a count and "*" repeat the value).
    /// </summary>
    public class DistanceListConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            List<double> distances = new List<double>();
            foreach (string token in value.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = token.Split('*');
                int count = parts.Length == 2 ? int.Parse(parts[0], culture) : 1;
                double distance = double.Parse(parts[parts.Length - 1], culture ?? CultureInfo.InvariantCulture);
                distances.AddRange(Enumerable.Repeat(distance, count));
            }
            return new DistanceList { Distances = distances };
        }
    }

    /// <summary>
    /// Settings values are read from the environment variables named TS_ and the setting's name.
    /// </summary>
    public static class Settings
    {
        public static object GetValue(string name)
        {
            return Environment.GetEnvironmentVariable("TS_" + name.ToUpperInvariant());
        }
    }
}
