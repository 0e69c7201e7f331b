using System;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;


namespace InstallerForTSFiles
{
    /// <summary>
    /// Static helpers that copy files embedded in this executable into target folders, fill the
    /// file lists from the manifest resource names, and substitute placeholders in UI text. Every
    /// install method returns false instead of throwing.
    /// </summary>
    class CommonFunctions
    {
        private const string PLUGIN_TYPE = "PLUGIN_TYPE";
        private const string TS_VERSION = "VERSION";
        private const string RESOURCE_MANAGER_NAME = "InstallerForTSFiles.Properties.Resources";
        private const string RESOURCES_NAME = "InstallerForTSFiles.Resources.";
        private const string STANDARD_UNDERLINE_UNDERLINE = "standard__";
        private const string STANDARD_POINT = "standard.";
        private const string UNDERLINE_EXCEL = "_Excel";
        private const string POINT_EXCEL = ".Excel";
        private const string UNDERLINE_UNDERLINE_XML = "__xml";
        private const string UNDERLINE_XML = "_xml";

        /// <summary>
        /// Starts with a backslash so it can be appended straight to a directory path that has no
        /// trailing separator.
        /// </summary>
        private const string TEMP_FILE = "\\tempFile.tmp";

        /// <summary>
        /// Purpose of this function is to check that we do have write permissions for this directory. A temporary file is
        /// created into the directory and then deleted.
        /// </summary>
        /// <param name="directory">Directory to check</param>
        /// <returns>true if everything is ok, false if error occurred</returns>
        public static bool CheckDirectoryAccessIfDirectoryExists(string directory)
        {
            bool bDoWeHaveDirectoryAccess = false;

            string sTempFileInDirectory;

            sTempFileInDirectory = directory + TEMP_FILE;
            
            // A missing directory is reported as no access. The directory is not created here.
            if (System.IO.Directory.Exists(directory))
            {
                try
                {
                    // CreateNew throws if a file with this name already exists, so a leftover temp
                    // file from an earlier run makes the check report no access.
                    using (FileStream testFileStream = new FileStream(sTempFileInDirectory, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                    {
                        testFileStream.WriteByte(0xff);
                    }

                    // The file is deleted only when it exists, and success is reported only after
                    // the delete succeeds, so a folder that allows create but not delete counts as
                    // no access.
                    if ((System.IO.File.Exists(sTempFileInDirectory)))
                    {
                        System.IO.File.Delete(sTempFileInDirectory);
                        bDoWeHaveDirectoryAccess = true;
                    }
                }
                catch(Exception)
                {
                    
                    bDoWeHaveDirectoryAccess = false;
                }
            }

            return bDoWeHaveDirectoryAccess;
        }

        /// <summary>
        /// Purpose of this function is to create excel reports into user's environment path.
        /// Function is called from UI when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <param name="sExcelReportsFilesFolder">Excel report directory</param>
        /// <param name="lExcelReports">Excel report names</param>
        /// <returns>true if everything is ok, false if error occurred</returns>
        public static bool InstallExcelReportsFilesinEnvironmentPath(string sExcelReportsFilesFolder, List<string> lExcelReports)
        {
            bool bInstallationOk = false;
            try
            {
                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sReportNameWithoutxlsString;

                // Set before the loop so that a single missing resource clears it. The loop still
                // goes on and writes the remaining files.
                bInstallationOk = true;
                for (int i = 0; i < lExcelReports.Count; i++)
                {
                    sReportNameWithoutxlsString = lExcelReports[i];
                    // The resource key has the "_xml" part removed, but the file on disk keeps the
                    // name exactly as listed. For example, "Report_xml" is read from key "Report"
                    // and written as "Report_xml.xls".
                    string sExcelReportName = lExcelReports[i].Replace(UNDERLINE_XML, "");

                    // An existing file is deleted first because File.OpenWrite does not truncate.
                    // Writing a shorter resource over a longer file would otherwise leave the old
                    // tail bytes in place.
                    if (System.IO.File.Exists(sExcelReportsFilesFolder + "\\" + sReportNameWithoutxlsString + ".xls"))
                    {
                        System.IO.File.Delete(sExcelReportsFilesFolder + "\\" + sReportNameWithoutxlsString + ".xls");
                    }

                    // The cast throws if the resource is not a byte array. The outer catch then
                    // reports failure, and any files after this one are not written.
                    imgArray = (byte[])oRM.GetObject(sExcelReportName, oCultureInfo);

                    if(imgArray != null)
                    {
                        // The writer is not in a using block, so an exception during the write
                        // leaves the file handle open until finalization.
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sExcelReportsFilesFolder + "\\" + sReportNameWithoutxlsString + ".xls"));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to create Tekla report files into selected directory.
        /// Function is called from UI when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <param name="sTSReportsFilesFolder">Tekla report files directory</param>
        /// <param name="lTeklaReports">Tekla report names</param>
        /// <returns>true if everything is ok, false if error occurred</returns>
        public static bool InstallTeklaReportsFilesinEnvironmentPath(string sTSReportsFilesFolder, List<string> lTeklaReports)
        {
            bool bInstallationOk = false;
            try
            {
                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sReportNameWithoutRptString;

                bInstallationOk = true;
                for (int i = 0; i < lTeklaReports.Count; i++)
                {
                    sReportNameWithoutRptString = lTeklaReports[i];
                    // Only the file name on disk gets "_Excel" turned back into ".Excel". For
                    // example, "List_Excel" is written as "List.Excel.rpt", while the resource is
                    // still looked up by the unchanged name.
                    sReportNameWithoutRptString = sReportNameWithoutRptString.Replace(UNDERLINE_EXCEL, POINT_EXCEL);
                    // The key is not passed through GetStringInAcceptableForm, unlike attributes
                    // and plugins. Report names must therefore already match the generated
                    // resource property name.
                    string sExcelReportName = lTeklaReports[i].Replace(UNDERLINE_XML, "");

                    if (System.IO.File.Exists(sTSReportsFilesFolder + "\\" + sReportNameWithoutRptString + ".rpt"))
                    {
                        System.IO.File.Delete(sTSReportsFilesFolder + "\\" + sReportNameWithoutRptString + ".rpt");
                    }

                    imgArray = (byte[])oRM.GetObject(sExcelReportName, oCultureInfo);

                    if(imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sTSReportsFilesFolder + "\\" + sReportNameWithoutRptString + ".rpt"));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to create attribute files into selected directory.
        /// Function is called from UI when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <param name="sTSAttributeFilesFolder">Attribute file directory</param>
        /// <param name="oAttributes">Attribute file names</param>
        /// <returns>true if installation is go, false if error occurred</returns>
        public static bool InstallAttributeFilesinEnvironmentPath(string sTSAttributeFilesFolder, List<string> oAttributes)
        {
            bool bInstallationOk = false;
            try
            {
                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sAttributeNameWithoutXML;
                string sAttributeFullName;

                bInstallationOk = true;
                for (int i = 0; i < oAttributes.Count; i++)
                {
                    // The disk file is named from the raw list entry plus ".xml". The resource key
                    // is built separately below from the same entry after character normalisation.
                    sAttributeNameWithoutXML = oAttributes[i] + ".xml";

                    if (System.IO.File.Exists(sTSAttributeFilesFolder + "\\" + sAttributeNameWithoutXML))
                    {
                        System.IO.File.Delete(sTSAttributeFilesFolder + "\\" + sAttributeNameWithoutXML);
                    }

                    sAttributeFullName = oAttributes[i];
                    // Converts the file name into the identifier form used for generated resource
                    // names. The disk name keeps the original characters.
                    GetStringInAcceptableForm(ref sAttributeFullName);
                    imgArray = (byte[])oRM.GetObject(sAttributeFullName, oCultureInfo);

                    if(imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sTSAttributeFilesFolder + "\\" + sAttributeNameWithoutXML));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }

                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to create plugin dlls into Tekla installation path.
        /// Function is called from UI when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <param name="sPluginFolder">Plugin dll directory</param>
        /// <param name="oDLLs">Plugin dll names</param>
        /// <returns>true if installation is go, false if error occurred</returns>
        public static bool InstallPluginDLLinTSInstallationPath(string sPluginFolder, List<string> oDLLs)
        {
            bool bInstallationOk = false;

            try
            {
                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sDllFullName;

                bInstallationOk = true;
                for (int i = 0; i < oDLLs.Count; i++)
                {
                    // An existing DLL is deleted before writing. If the DLL is loaded by a running
                    // process, the delete throws and the whole batch stops with false.
                    if (System.IO.File.Exists(sPluginFolder + "\\" + oDLLs[i] + ".dll"))
                    {
                        System.IO.File.Delete(sPluginFolder + "\\" + oDLLs[i] + ".dll");
                    }

                    sDllFullName = oDLLs[i];
                    GetStringInAcceptableForm(ref sDllFullName);
                    imgArray = (byte[])oRM.GetObject(sDllFullName, oCultureInfo);

                    if(imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sPluginFolder + "\\" + oDLLs[i] + ".dll"));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to create lifting loop round bar capacity check application files into application folder.
        /// Function is called from UI when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <param name="sApplicationFolder">Application directory</param>
        /// <param name="oLiftingLoopRoundBarCapacitycheckFiles">Capacity check file name with extensions</param>
        /// <returns>true if installation is go, false if error occurred</returns>
        public static bool InstallApplicationLiftingLoopRoundBarCapacityCheckInInstallationPath(string sApplicationFolder, List<FileInformation> oLiftingLoopRoundBarCapacitycheckFiles)
        {
            bool bInstallationOk = false;

            try
            {
                // Unlike the report, attribute, plugin and bitmap installers, this one creates the
                // target folder when it is missing.
                if (!Directory.Exists(sApplicationFolder)) Directory.CreateDirectory(sApplicationFolder);

                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sFileFullName;

                bInstallationOk = true;
                for (int i = 0; i < oLiftingLoopRoundBarCapacitycheckFiles.Count; i++)
                {
                    // The on-disk name keeps the stored extension (for example ".exe" or ".xls").
                    // The resource key uses only the name without extension.
                    string sFileName = oLiftingLoopRoundBarCapacitycheckFiles[i]._fileNameNoExtension + oLiftingLoopRoundBarCapacitycheckFiles[i]._fileExtension;
                    if (System.IO.File.Exists(sApplicationFolder + "\\" + sFileName))
                    {
                        System.IO.File.Delete(sApplicationFolder + "\\" + sFileName);
                    }

                    // _fileNameNoExtension comes from ExtractFileNameAndReplaceDotWithSlash, so it
                    // has already lost its last dotted segment.
                    sFileFullName = oLiftingLoopRoundBarCapacitycheckFiles[i]._fileNameNoExtension;
                    GetStringInAcceptableForm(ref sFileFullName);
                    imgArray = (byte[])oRM.GetObject(sFileFullName, oCultureInfo);

                    if (imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sApplicationFolder + "\\" + sFileName));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to create lifting loop strand capacity check application files into application folder.
        /// Function is called from UI when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <param name="sApplicationFolder">Application directory</param>
        /// <param name="oLiftingLoopStrandCapacitycheckFiles">Capacity check file name with extensions</param>
        /// <returns>true if installation is go, false if error occurred</returns>
        public static bool InstallApplicationLiftingLoopStrandCapacityCheckInInstallationPath(string sApplicationFolder, List<FileInformation> oLiftingLoopStrandCapacitycheckFiles)
        {
            bool bInstallationOk = false;

            try
            {
                if (!Directory.Exists(sApplicationFolder)) Directory.CreateDirectory(sApplicationFolder);

                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sFileFullName;

                bInstallationOk = true;
                for (int i = 0; i < oLiftingLoopStrandCapacitycheckFiles.Count; i++)
                {
                    // The list can contain the same shared "LiftingLoopCapacityCheck.dll" entry
                    // that the round bar list has. Installing both into one folder deletes and
                    // rewrites that file twice.
                    string sFileName = oLiftingLoopStrandCapacitycheckFiles[i]._fileNameNoExtension + oLiftingLoopStrandCapacitycheckFiles[i]._fileExtension;
                    if (System.IO.File.Exists(sApplicationFolder + "\\" + sFileName))
                    {
                        System.IO.File.Delete(sApplicationFolder + "\\" + sFileName);
                    }

                    sFileFullName = oLiftingLoopStrandCapacitycheckFiles[i]._fileNameNoExtension;
                    GetStringInAcceptableForm(ref sFileFullName);
                    imgArray = (byte[])oRM.GetObject(sFileFullName, oCultureInfo);

                    if (imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sApplicationFolder + "\\" + sFileName));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

         /// <summary>
       /// Purpose of this function is to create LIS files into Tekla installation path.
       /// </summary>
       /// <param name="sMaterialLISFileFolder">MaterialCatalog file folder</param>
       /// <param name="oMaterialLISFiles">MaterialCatalog file names</param>
       /// <returns>true if installation is go, false if error occurred</returns>
        public static bool InstallMaterialsInTSInstallationPath(string sMaterialLISFileFolder, List<string> oMaterialLISFiles)
        {
            bool bInstallationOk = false;

            try
            {
                if (!Directory.Exists(sMaterialLISFileFolder)) Directory.CreateDirectory(sMaterialLISFileFolder);

                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sMaterialFullName;

                bInstallationOk = true;
                for (int i = 0; i < oMaterialLISFiles.Count; i++)
                {
                    if (System.IO.File.Exists(sMaterialLISFileFolder + "\\" + oMaterialLISFiles[i] + ".lis"))
                    {
                        System.IO.File.Delete(sMaterialLISFileFolder + "\\" + oMaterialLISFiles[i] + ".lis");
                    }

                    sMaterialFullName = oMaterialLISFiles[i];
                    GetStringInAcceptableForm(ref sMaterialFullName);
                    imgArray = (byte[])oRM.GetObject(sMaterialFullName, oCultureInfo);

                    if(imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sMaterialLISFileFolder + "\\" + oMaterialLISFiles[i]+".lis"));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to create INP files into Tekla installation path.
        /// </summary>
        /// <param name="sRebarINPFileFolder">Rebar INP files folder</param>
        /// <param name="oRebarINPFiles">Rebar INP files names</param>
        /// <returns>true if installation is go, false if error occurred</returns>
        public static bool InstallINPFilesInTSInstallationPath(string sRebarINPFileFolder, List<string> oRebarINPFiles)
        {
            bool bInstallationOk = false;

            try
            {
                if (!Directory.Exists(sRebarINPFileFolder)) Directory.CreateDirectory(sRebarINPFileFolder);

                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sRebarINPFileFullName;

                bInstallationOk = true;
                for (int i = 0; i < oRebarINPFiles.Count; i++)
                {
                    if (System.IO.File.Exists(sRebarINPFileFolder + "\\" + oRebarINPFiles[i] + ".inp"))                    
                    {
                        System.IO.File.Delete(sRebarINPFileFolder + "\\" + oRebarINPFiles[i] + ".inp");
                    }

                    sRebarINPFileFullName = oRebarINPFiles[i];
                    GetStringInAcceptableForm(ref sRebarINPFileFullName);
                    imgArray = (byte[])oRM.GetObject(sRebarINPFileFullName, oCultureInfo);

                    if(imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sRebarINPFileFolder + "\\" + oRebarINPFiles[i] + ".inp"));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Normalises a name into resource key form. Each character in
        /// GlobalClass.SpecialCharactersToBeReplaced becomes "_". Then the last dotted extension is
        /// removed. A leading digit gets a "_" prefix, because generated resource identifiers
        /// cannot start with a digit. For example, "12-A.lis" becomes "_12_A" if "-" is in the
        /// list.
        /// </summary>
        private static void GetStringInAcceptableForm(ref string materialFileWithoutSpecialCharacters)
        {
            try
            {
                for (int i = 0; i < GlobalClass.SpecialCharactersToBeReplaced.Length; i++)
                {
                    materialFileWithoutSpecialCharacters = materialFileWithoutSpecialCharacters.Replace(
                        GlobalClass.SpecialCharactersToBeReplaced[i], "_");
                }

                // Path.GetFileNameWithoutExtension runs after the replacement. If "." is among the
                // replaced characters, no extension is left to strip.
                materialFileWithoutSpecialCharacters = Path.GetFileNameWithoutExtension(materialFileWithoutSpecialCharacters);

                // An empty string throws IndexOutOfRange here. The catch swallows it and leaves
                // the value as it was after the earlier steps.
                if (Char.IsNumber(materialFileWithoutSpecialCharacters[0]))
                {
                    materialFileWithoutSpecialCharacters = "_" + materialFileWithoutSpecialCharacters;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Purpose of this function is to create HELP files into Tekla installation path.
        /// </summary>
        /// <param name="sTSHelpEnuFolder">Help file directory</param>
        /// <param name="oHelpFiles">Help file names with extensions</param>
        /// <returns>true if installation is go, false if error occurred</returns>
        public static bool InstallHELPinTSInstallationPath(string sTSHelpEnuFolder, List<FileInformation> oHelpFiles)
        {
            bool bInstallationOk = false;

            try
            {
                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                byte[] imgArray;
                string sHelpFileFullName;
                string sPath;

                bInstallationOk = true;
                for (int i = 0; i < oHelpFiles.Count; i++)
                {
                    // Each help file goes into its own subfolder named after the file. For
                    // example, "Guide.pdf" is written to "<folder>\Guide\Guide.pdf".
                    sPath = sTSHelpEnuFolder + "\\" + oHelpFiles[i]._fileNameNoExtension + "\\";
                    string sHelpNewFileName = oHelpFiles[i]._fileNameNoExtension + oHelpFiles[i]._fileExtension;

                    if (System.IO.File.Exists(sPath + sHelpNewFileName))
                    {
                        System.IO.File.Delete(sPath + sHelpNewFileName);
                    }
                    // The per-file subfolder is created after the delete check. This is harmless
                    // because a file cannot exist in a folder that does not exist yet.
                    if (!System.IO.Directory.Exists(sPath)) System.IO.Directory.CreateDirectory(sPath);

                    sHelpFileFullName = oHelpFiles[i]._fileNameNoExtension;
                    GetStringInAcceptableForm(ref sHelpFileFullName);
                    imgArray = (byte[])oRM.GetObject(sHelpFileFullName, oCultureInfo);

                    if(imgArray != null)
                    {
                        System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                            sPath + sHelpNewFileName));
                        Writer.Write(imgArray);
                        Writer.Flush();
                        Writer.Close();
                    }
                    else
                    {
                        bInstallationOk = false;
                    }
                }
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to create bitmap files into Tekla directory.
        /// Function is called from UI when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <param name="sTSBitmapFolder">Tekla installation bitmap directory</param>
        /// <param name="oBMPs">Bitmap names</param>
        /// <returns>true if installation is ok, false if error occurred</returns>
        public static bool InstallBMPinTSInstallationPath(string sTSBitmapFolder, List<string> oBMPs)
        {
            bool bInstallationOk = false;

            try
            {
                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                
                for (int i = 0; i < oBMPs.Count; i++)
                {
                    // Bitmaps are read as Bitmap objects rather than byte arrays. A missing
                    // resource gives null, and the call to Save throws, so unlike the other
                    // installers the first missing bitmap ends the whole batch with false.
                    Bitmap oBitmap = (Bitmap)oRM.GetObject(oBMPs[i], oCultureInfo);
                    if (System.IO.File.Exists(sTSBitmapFolder + "\\" + oBMPs[i] + ".bmp"))
                    {
                        System.IO.File.Delete(sTSBitmapFolder + "\\" + oBMPs[i] + ".bmp");
                    }
                    // Saved in the image's own raw format; the ".bmp" extension alone does not
                    // convert the image. Through a stream, because Mono's Image.Save(string) hands
                    // the "\"-separated name to native code, which makes one file of that name.
                    using (FileStream oBitmapStream = System.IO.File.Create(sTSBitmapFolder + "\\" + oBMPs[i] + ".bmp"))
                    {
                        oBitmap.Save(oBitmapStream, oBitmap.RawFormat);
                    }
                    oBitmap.Dispose();
                }
                // Success is set only after every bitmap is saved. A failure partway through
                // leaves the earlier bitmaps already written.
                bInstallationOk = true;
            }
            catch
            {
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to extract resource files into various lists inside this function.
        /// Function is called only once at startup.
        /// </summary>
        /// <param name="oBMPs">Bitmap file list</param>
        /// <param name="m_oPluginDLLs"> Plugin dll file list </param>
        /// <param name="oHelpFiles"> Help file list </param>
        /// <param name="oAttributeFiles"> Attribute file list </param>
        /// <param name="oTeklaReports"> Tekla Report file list </param>
        /// <param name="oExcelReports"> Excel Report file list </param>
        /// <param name="oMaterialFiles">Material file list</param>
        /// <param name="oINPFiles">INP file list</param>
        /// <param name="oLiftingLoopRoundBarCapacitycheckFiles">Round bar capacity check file list</param>
        /// <param name="oLiftingLoopStrandCapacitycheckFiles">Strand capacity check file list</param>
        /// <returns>true if extracting is ok, false if error occurred</returns>
        public static bool ExtractResourcesList(ref List<string> oBMPs, ref List<string> m_oPluginDLLs, ref List<FileInformation> oHelpFiles,
            ref List<string> oAttributeFiles, ref List<string> oTeklaReports, ref List<string> oExcelReports, ref List<string> oMaterialFiles,
            ref List<string> oINPFiles, ref List<FileInformation> oLiftingLoopRoundBarCapacitycheckFiles, ref List<FileInformation> oLiftingLoopStrandCapacitycheckFiles)
        {
            bool bOperationOk = false;

            try
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                string[] allNames = myAssembly.GetManifestResourceNames();
                // Resource names are matched with Contains, not by their ending. A name with
                // ".dll" or ".xml" anywhere in it falls into the first matching branch in this
                // order. For example, "a.xml.bmp" is treated as a bitmap.
                for (int m = 0; (m < allNames.Length); m++)
                {
                    // Each resource is put into at most one of these type lists, but it can also
                    // be added to the capacity check lists below, because those checks are
                    // separate ifs.
                    if (allNames[m].Contains(".bmp"))
                        oBMPs.Add(ExtractFileNameAndReplaceDotWithSlash(allNames[m]));

                    else if (allNames[m].Contains(".dll"))
                        m_oPluginDLLs.Add(ExtractFileNameAndReplaceDotWithSlash(allNames[m]));

                    else if (allNames[m].Contains(".chm"))
                        oHelpFiles.Add(ExtractFileNameAndExtension(allNames[m]));

                    else if (allNames[m].Contains(".pdf"))
                        oHelpFiles.Add(ExtractFileNameAndExtension(allNames[m]));

                    else if (allNames[m].Contains(".xml"))
                        oAttributeFiles.Add(ExtractFileNameAndReplaceDotWithSlash(allNames[m]));

                    else if (allNames[m].Contains(".rpt"))
                        oTeklaReports.Add(ExtractFileNameAndReplaceDotWithSlash(allNames[m]));

                    else if (allNames[m].Contains(".lis"))
                        oMaterialFiles.Add(ExtractFileNameAndReplaceDotWithSlash(allNames[m]));

                    else if (allNames[m].Contains(".inp"))
                        oINPFiles.Add(ExtractFileNameAndReplaceDotWithSlash(allNames[m]));


                    // The shared "LiftingLoopCapacityCheck.dll" satisfies both this test and the
                    // strand test below, so it is added to both lists as well as to the plugin
                    // list above.
                    if (allNames[m].Contains("LiftingLoopRoundBarCapacityCheck.exe") || allNames[m].Contains("RoundBarLiftingLoopCapacityCheck.xls") || 
                        allNames[m].Contains("LiftingLoopCapacityCheck.dll"))
                    {
                        FileInformation oFileInformation = new FileInformation();
                        oFileInformation._fileNameNoExtension = ExtractFileNameAndReplaceDotWithSlash(allNames[m]);
                        oFileInformation._fileExtension = ExtractFileExtension(allNames[m]);

                        oLiftingLoopRoundBarCapacitycheckFiles.Add(oFileInformation);
                    }

                    if (allNames[m].Contains("LiftingLoopStrandCapacityCheck.exe") || allNames[m].Contains("StrandLiftingLoopCapacityCheck.xls") ||
                        allNames[m].Contains("LiftingLoopCapacityCheck.dll"))
                    {
                        FileInformation oFileInformation = new FileInformation();
                        oFileInformation._fileNameNoExtension = ExtractFileNameAndReplaceDotWithSlash(allNames[m]);
                        oFileInformation._fileExtension = ExtractFileExtension(allNames[m]);

                        oLiftingLoopStrandCapacitycheckFiles.Add(oFileInformation);
                    }
                }

                // The ref lists are added to, never cleared. Calling this twice with the same
                // lists duplicates every entry.
                bOperationOk = true;
            }
            catch
            {
                bOperationOk = false;
            }

            return bOperationOk;
        }

        /// <summary>
        /// Removes the resource namespace prefix and then the last extension. For example,
        /// "InstallerForTSFiles.Resources.a.b.dll" becomes "a.b". Both branches currently give the
        /// same result.
        /// </summary>
        private static string ExtractFileNameAndReplaceDotWithSlash(string sFullAssemblyName)
        {
            string sModifiedAssBlyName = sFullAssemblyName.Replace(RESOURCES_NAME, "");
            string sReturnString = "";

            if (sModifiedAssBlyName.Contains("standard"))
            {
                string sReplacingMainStandard = Path.GetFileNameWithoutExtension(sModifiedAssBlyName);
                sReturnString = sReplacingMainStandard;
            }
            else
            {
                sReturnString = Path.GetFileNameWithoutExtension(sModifiedAssBlyName);
            }

            return sReturnString;
        }

        /// <summary>
        /// Returns the extension with its leading dot, for example ".exe". If the call throws, it
        /// returns an empty string.
        /// </summary>
        private static string ExtractFileExtension(string sFullAssemblyName)
        {
            string sReturnString = "";

            try
            {
                string sModifiedAssBlyName = sFullAssemblyName.Replace(RESOURCES_NAME, "");
                sReturnString = Path.GetExtension(sModifiedAssBlyName);
            }
            catch
            {
            }

            return sReturnString;
        }

        /// <summary>
        /// If the call throws, the returned object keeps its default field values instead of being
        /// null.
        /// </summary>
        private static FileInformation ExtractFileNameAndExtension(string sFullAssemblyName)
        {
            FileInformation oFileInformation = new FileInformation();

            try
            {
                string sModifiedAssBlyName = sFullAssemblyName.Replace(RESOURCES_NAME, "");
                oFileInformation._fileNameNoExtension = Path.GetFileNameWithoutExtension(sModifiedAssBlyName);
                oFileInformation._fileExtension = Path.GetExtension(sModifiedAssBlyName);
            }
            catch
            {
            }

            return oFileInformation;
        }

        /// <summary>
        /// Purpose of this function is to replace PLUGIN_TYPE string from label.
        /// Function is called at startup and when silent mode is true.
        /// </summary>
        /// <param name="oLabelWhereToReplace">Label object where string is to be replaced</param>
        public static void ReplacePLUGIN_TYPE_String(Label oLabelWhereToReplace)
        {
            try
            {
                // Labels with empty text are left alone. String.Replace leaves the text unchanged
                // when "PLUGIN_TYPE" does not occur in it.
                if (oLabelWhereToReplace.Text != "")
                {
                    string sStringToBeModified = oLabelWhereToReplace.Text;
                    sStringToBeModified = sStringToBeModified.Replace(PLUGIN_TYPE, GlobalClass.INSTALLER_TYPE);
                    oLabelWhereToReplace.Text = sStringToBeModified;
                    // Update forces an immediate repaint, so the new text shows even before the
                    // message loop runs again.
                    oLabelWhereToReplace.Update();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Purpose of this function is to replace VERSION string from UI mainform.
        /// Function is called at startup and when silent mode is true.
        /// </summary>
        /// <param name="oFormWhereToReplace">UI form object where string is to be replaced</param>
        public static void ReplaceTS_VERSION_String(Form oFormWhereToReplace)
        {
            try
            {
                // Replaces every "VERSION" occurrence in the form title, including ones that are
                // part of longer words.
                if (oFormWhereToReplace.Text != "")
                {
                    string sStringToBeModified = oFormWhereToReplace.Text;
                    sStringToBeModified = sStringToBeModified.Replace(TS_VERSION, GlobalClass.TS_VERSION);
                    oFormWhereToReplace.Text = sStringToBeModified;
                    oFormWhereToReplace.Update();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Purpose is to create Extra instructions txt file to installation path and open it if needed.
        /// </summary>
        /// <param name="path">Path where txt file is to be created</param>
        /// <param name="openFile">true if we want to open the txt file, false otherwise</param>
        /// <returns>true if operation was ok, false if error occurred</returns>
        public static bool CreateExtraInstructionsFile(string path, bool openFile)
        {
            bool oprOk = false;

            try
            {
                string sReadMeFileName = "Extra_instructions_CYRILIX_LiftingLoops";

                // The target folder is created when it is missing, so it can be a fresh path.
                if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);

                CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                ResourceManager oRM = new ResourceManager(RESOURCE_MANAGER_NAME, Assembly.GetExecutingAssembly());
                // Set before the resource read so that only a missing resource or an exception
                // clears it.
                oprOk = true;


                if (System.IO.File.Exists(path + "\\" + sReadMeFileName + ".txt"))
                {
                    System.IO.File.Delete(path + "\\" + sReadMeFileName + ".txt");
                }

                string sFullName = sReadMeFileName;
                GetStringInAcceptableForm(ref sFullName);
                byte[] imgArray = (byte[])oRM.GetObject(sFullName, oCultureInfo);

                if(imgArray != null)
                {
                    System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(System.IO.File.OpenWrite(
                        path + "\\" + sReadMeFileName + ".txt"));
                    Writer.Write(imgArray);
                    Writer.Flush();
                    Writer.Close();
                }
                else
                {
                    oprOk = false;
                }

                // Notepad is started even if the resource was missing and no file was written.
                if (openFile)
                {
                    System.Diagnostics.ProcessStartInfo oProci = new System.Diagnostics.ProcessStartInfo();
                    oProci.FileName = GlobalClass.NOTEPAD_EXE;
                    // The argument has no ".txt" extension. It is an unquoted path, so a path
                    // containing spaces is split into several arguments.
                    oProci.Arguments = path + "\\" + sReadMeFileName;
                    System.Diagnostics.Process.Start(oProci);
                }
            }
            catch
            {
                oprOk = false;
            }

            return oprOk;

        }

        /// <summary>
        /// This flag is not read by any method in this class.
        /// </summary>
        public static bool bShowErrorMessageBoxes = false;


        /// <summary>
        /// Purpose of this function is to create read me txt file into any installation path.
        /// </summary>
        /// <param name="sCustomInstallationPath">Path where installation is</param>
        public static void CreateReadMeFile(string sCustomInstallationPath, GlobalClass.ReadmeEnum readmeEnum)
        {
            try
            {

                string sCorrectReadMeFileText = GetCorrectResourceReadMeFileText(readmeEnum);
                // The file is named "LueMinut_" followed by the enum member name, for example
                // "LueMinut_Plugins.txt".
                string sReadMeFileName = "LueMinut_" + readmeEnum.ToString() + ".txt";

                // StreamWriter overwrites an existing file and writes UTF-8 by default. If the
                // folder is missing, it throws, and the error is silently ignored.
                StreamWriter oStreamWriter = new StreamWriter(Path.Combine(sCustomInstallationPath, sReadMeFileName));
                oStreamWriter.Write(sCorrectReadMeFileText);
                oStreamWriter.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any enum value without a case returns an empty string, so CreateReadMeFile then writes
        /// an empty readme.
        /// </summary>
        private static string GetCorrectResourceReadMeFileText(GlobalClass.ReadmeEnum readmeEnum)
        {
            string sReturnString = "";

            try
            {
                switch(readmeEnum)
                {
                    case GlobalClass.ReadmeEnum.Applications:
                        sReturnString = InstallerForTSFiles.Properties.Resources.LueMinut_Applications.ToString();
                        break;
                    case GlobalClass.ReadmeEnum.Attributes:
                        sReturnString = InstallerForTSFiles.Properties.Resources.LueMinut_Attributes.ToString();
                        break;
                    case GlobalClass.ReadmeEnum.Bitmaps:
                        sReturnString = InstallerForTSFiles.Properties.Resources.LueMinut_Bitmaps.ToString();
                        break;
                    case GlobalClass.ReadmeEnum.Plugins:
                        sReturnString = InstallerForTSFiles.Properties.Resources.LueMinut_Plugins.ToString();
                        break;
                    case GlobalClass.ReadmeEnum.Materials:
                        sReturnString = InstallerForTSFiles.Properties.Resources.LueMinut_Materials.ToString();
                        break;
                    case GlobalClass.ReadmeEnum.Rebars:
                        sReturnString = InstallerForTSFiles.Properties.Resources.LueMinut_Rebars.ToString();
                        break;
                    case GlobalClass.ReadmeEnum.Helps:
                        sReturnString = InstallerForTSFiles.Properties.Resources.LueMinut_Helps.ToString();
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }

            return sReturnString;
        }

    }
}
