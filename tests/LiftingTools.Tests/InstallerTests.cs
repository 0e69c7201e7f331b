/*
 * Runs the installer's MainForm in silent mode against throwaway temp folders and checks every
 * installed file, the readme and the messages shown. Layout builds a fresh root folder, with or
 * without a Tekla Structures folder tree, and a sibling environments folder. Install constructs
 * the form with both paths and calls Install inside CalculatorForm.Messages, so that any message
 * box is closed and its text returned. Listing and the name-rule test reach the non-public
 * CommonFunctions through reflection to check the resource lists and key normalisation that
 * installing relies on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using InstallerForTSFiles;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The installer in silent mode, as its Main runs it with the two folders given:
    /// into a folder laid out as a Tekla Structures installation and an environments folder, and
    /// into folders that are not; and the listing and name rules that its installing rests on.
    /// </summary>
    public class InstallerTests
    {
        /// <summary>
        /// CommonFunctions is not public, so it is looked up by name in the installer's assembly.
        /// </summary>
        private static readonly Type CommonFunctions = typeof(MainForm).Assembly.GetType("InstallerForTSFiles.CommonFunctions");

        /// <summary>
        /// A new folder with a TS installation's plugins and bitmaps folders (tsFolders) and an
        /// environments folder holding the environments "default" and "finland".
        /// </summary>
        private static string Layout(bool tsFolders, out string environments)
        {
            // A new GUID per call keeps each test's folders apart from every other run.
            string root = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"));
            if (tsFolders)
            {
                Directory.CreateDirectory(Path.Combine(root, "nt", "bin", "plugins"));
                Directory.CreateDirectory(Path.Combine(root, "nt", "bitmaps"));
            }
            // The root is created even without TS folders, so the "no plugins folder" case finds a
            // folder that exists but has no plugins.
            Directory.CreateDirectory(root);
            // Environments sit beside the root, in root + "-data", not inside it.
            environments = Path.Combine(root + "-data", "environments");
            Directory.CreateDirectory(Path.Combine(environments, "default", "system"));
            Directory.CreateDirectory(Path.Combine(environments, "finland", "system"));
            return root;
        }

        private static List<string> Install(string tsFolder, string environments, out bool installed)
        {
            bool result = false;
            // Out parameters cannot be captured by a lambda, so the result goes through the local
            // and is copied out afterwards.
            List<string> messages = CalculatorForm.Messages(() =>
            {
                MainForm form = new MainForm(new[] { tsFolder, environments });
                Assert.True(form.SilentMode);
                result = form.Install();
            });
            installed = result;
            return messages;
        }

        /// <summary>
        /// This gives the file the type was loaded from, so installed copies can be compared byte
        /// for byte with this build.
        /// </summary>
        private static string Built(Type type)
        {
            return type.Assembly.Location;
        }

        [Fact]
        public void InstallsEveryPayloadFileInItsPlaceAndWritesTheReadMe()
        {
            string environments;
            string ts = Layout(true, out environments);
            bool installed;

            Assert.Empty(Install(ts, environments, out installed));
            Assert.True(installed);

            // Plug-in and library DLLs of this build, byte for byte.
            string plugins = Path.Combine(ts, "nt", "bin", "plugins");
            // List 1 holds DLL names without their extension; both sides are sorted ordinally, so
            // the folder must hold exactly those files and nothing else.
            Assert.Equal(((List<string>)Listing()[1]).Select(n => n + ".dll").OrderBy(n => n, StringComparer.Ordinal),
                Directory.GetFiles(plugins).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            // The first set is the superset, so all five named DLLs must be among the installed
            // files.
            Assert.Subset(new HashSet<string>(Directory.GetFiles(plugins).Select(Path.GetFileName)),
                new HashSet<string> { "IxnovanPBLoopGeometry_BL.dll", "IxnovanSALoop_BL.dll", "LanneRex.dll", "LiftingLoopCapacityCheck.dll", "TorlaRa.dll" });
            Assert.Equal(File.ReadAllBytes(Built(typeof(LanneRex.RaltetixANLiftingAnchor))), File.ReadAllBytes(Path.Combine(plugins, "LanneRex.dll")));

            // Blank bitmaps under their own names (not one file named by the whole "\" path).
            Assert.Equal(11, Directory.GetFiles(Path.Combine(ts, "nt", "bitmaps"), "*.bmp").Length);
            // The bitmap file name must be the last path segment alone.
            Assert.True(File.Exists(Path.Combine(ts, "nt", "bitmaps", "et_element_RaltetixAN.bmp")));

            // Each calculator with its template and the design rules, where the plug-ins start it:
            // XSBIN (nt\bin) \applications\RT_Betoniteollisuus\<calculator>\.
            string applications = Path.Combine(ts, "nt", "bin", "applications", "RT_Betoniteollisuus");
            // Each calculator folder holds exactly its exe, its xls template and the shared
            // design-rules DLL.
            Assert.Equal(new[] { "LiftingLoopCapacityCheck.dll", "LiftingLoopRoundBarCapacityCheck.exe", "RoundBarLiftingLoopCapacityCheck.xls" },
                Directory.GetFiles(Path.Combine(applications, "LiftingLoopRoundBarCapacityCheck")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "LiftingLoopCapacityCheck.dll", "LiftingLoopStrandCapacityCheck.exe", "StrandLiftingLoopCapacityCheck.xls" },
                Directory.GetFiles(Path.Combine(applications, "LiftingLoopStrandCapacityCheck")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(File.ReadAllBytes(Built(typeof(LiftingLoopStrandCapacityCheckNamespace.LiftingLoopStrandCapacityCheck))),
                File.ReadAllBytes(Path.Combine(applications, "LiftingLoopStrandCapacityCheck", "LiftingLoopStrandCapacityCheck.exe")));
            // What each calculator references (the Excel interop too) is installed beside it or is the framework's.
            foreach (string calculator in Directory.GetDirectories(applications))
                foreach (AssemblyName reference in Assembly.LoadFile(Directory.GetFiles(calculator, "*.exe").Single()).GetReferencedAssemblies())
                    Assert.True(reference.Name == "mscorlib" || reference.Name.StartsWith("System") || File.Exists(Path.Combine(calculator, reference.Name + ".dll")), reference.Name);

            // The readme must tell where the calculators are installed.
            Assert.Contains(@"nt\bin\applications\RT_Betoniteollisuus\<calculator>", File.ReadAllText(Path.Combine(ts, "Extra_instructions_CYRILIX_LiftingLoops.txt")));

            // Installing again deletes and rewrites each file.
            Assert.Empty(Install(ts, environments, out installed));
            // The second install reuses the same folders, so it must cope with files that already
            // exist.
            Assert.True(installed);
        }

        /// <summary>
        /// The "no environments" case expects two message boxes; their texts are joined by '|' here
        /// and split again before comparing.
        /// </summary>
        [Theory]
        [InlineData("missing", "The directory you selected does not exist.\nPlease select a valid directory.")]
        [InlineData("no plugins folder", "The directory you selected is not a valid TS installation directory.\nPlease select a valid directory.")]
        [InlineData("no environments", "Please select a valid environment path!\nThe choosen path doesnt contain any environments.|Please select at least 1 environment from the environment list!")]
        public void FoldersThatAreNotOnesInstallNothingAndSaySo(string fault, string expected)
        {
            string environments;
            // Only the "no plugins folder" case leaves out the nt folders.
            string ts = Layout(fault != "no plugins folder", out environments);
            // The suffix points at a path that was never created.
            if (fault == "missing")
                ts += "-missing";
            // The parent is the "-data" folder, whose only child is "environments" itself, so no
            // environment folder is found there.
            if (fault == "no environments")
                environments = Path.GetDirectoryName(environments);
            bool installed;

            Assert.Equal(expected.Split('|'), Install(ts, environments, out installed));
            Assert.False(installed);
            // No calculator folder may be created when the folders are rejected.
            Assert.False(Directory.Exists(Path.Combine(ts, "nt", "bin", "applications")));
        }

        /// <summary>
        /// ExtractResourcesList's ten lists: bitmaps, DLLs, help, attributes, Tekla reports, Excel
        /// reports, materials, INP files, round-bar and strand calculator files.
        /// </summary>
        private static object[] Listing()
        {
            // The lists must match ExtractResourcesList's parameters in order and type; lists 2, 8
            // and 9 hold FileInformation, and the method fills each list in place.
            object[] lists = { new List<string>(), new List<string>(), new List<FileInformation>(), new List<string>(), new List<string>(),
                new List<string>(), new List<string>(), new List<string>(), new List<FileInformation>(), new List<FileInformation>() };
            // The method reports success as a bool.
            Assert.True((bool)CommonFunctions.GetMethod("ExtractResourcesList").Invoke(null, lists));
            return lists;
        }

        [Fact]
        public void ListingSortsThePayloadAndSharesTheDesignRulesWithBothCalculators()
        {
            object[] lists = Listing();

            Assert.Contains("et_element_LiftingLoopStrand", (List<string>)lists[0]);
            Assert.Contains("TorlaRa", (List<string>)lists[1]);
            Assert.Contains("LiftingLoopCapacityCheck", (List<string>)lists[1]);
            // The strand calculator exe must go to its calculator folder and not to the plugins.
            Assert.DoesNotContain("LiftingLoopStrandCapacityCheck", (List<string>)lists[1]);
            // The design-rules DLL is in list 1 and in both calculator lists, so each calculator
            // folder gets its own copy.
            Assert.Equal(new[] { "LiftingLoopCapacityCheck.dll", "LiftingLoopRoundBarCapacityCheck.exe", "RoundBarLiftingLoopCapacityCheck.xls" },
                ((List<FileInformation>)lists[8]).Select(f => f._fileNameNoExtension + f._fileExtension).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "LiftingLoopCapacityCheck.dll", "LiftingLoopStrandCapacityCheck.exe", "StrandLiftingLoopCapacityCheck.xls" },
                ((List<FileInformation>)lists[9]).Select(f => f._fileNameNoExtension + f._fileExtension).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Theory]
        [InlineData("S355J2+N", "S355J2_N")]
        [InlineData("1.4301", "_1_4301")]
        public void ResourceKeysAreTheNormalisedFileNames(string fileName, string key)
        {
            object[] arguments = { fileName };
            // The argument is passed by ref, so Invoke writes the changed string back into the
            // array. As the cases show, '+' and '.' become '_', and a leading digit gets a '_' in
            // front.
            CommonFunctions.GetMethod("GetStringInAcceptableForm", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, arguments);
            Assert.Equal(key, arguments[0]);
        }
    }
}
