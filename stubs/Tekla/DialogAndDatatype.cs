// Stand-in for the Tekla Structures Open API, namespaces Tekla.Structures.Dialog and
// Tekla.Structures.Datatype: localization read from a plain translation file, dialog settings,
// distance lists and their converter, and the settings values. Only the members that the suite
// calls are public.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;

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
