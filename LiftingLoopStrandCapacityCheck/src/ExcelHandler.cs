/*
 * Produces a capacity-check report in Excel. A template workbook stored beside the program is
 * copied to a target file, Excel is started through COM interop, the copy is opened and the check
 * results are written into it. ShowCapacityCheckCalculation drives this chain, and each step runs
 * only if the one before it succeeded; a failure either shows a message box or just returns false.
 * The Excel application and the opened workbook live in two fields that later steps depend on, so
 * StartExcel must run before OpenExcelFile, and CloseExcelFile acts on the last workbook opened.
 * NamedRange holds the names of ranges in the template.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Diagnostics;
using LiftingLoopCapacityCheck;

namespace LiftingLoopStrandCapacityCheckNamespace
{
    //*************************************************************************************
    // ExcelHandler handles the contact between this program and Excel
    //*************************************************************************************
    public partial class ExcelHandler
    {
        /// <summary>
        /// Name passed to Process.GetProcessesByName in StopExcel, which matches process names
        /// without the .exe extension.
        /// </summary>
        private const string ExcelProcessName = "Excel";
        /// <summary>
        /// Prefix for per-run report files; with folder D and GUID 42 the report is
        /// D\StrandLiftingLoopCapacityCheck_GUID_42.xls.
        /// </summary>
        private const string StrandLoopCapacityCheckExcelFileNamePrefix = "StrandLiftingLoopCapacityCheck_GUID_";
        /// <summary>
        /// Fixed report name used when no target folder is given.
        /// </summary>
        private const string StrandLoopCapacityCheckExcelFileName = "StrandLoopCapacityCheckResults.xls";
        private const string ExcelTemplateExtension = ".xls";
        /// <summary>
        /// Template file name, looked up in the folder that holds the executing assembly.
        /// </summary>
        private const string CapacityCheckExcelTemplate = "StrandLiftingLoopCapacityCheck.xls";

        /// <summary>
        /// Held Excel instance: null until StartExcel creates it, and null again after StopExcel.
        /// </summary>
        private Excel.Application _applicationExcel;
        /// <summary>
        /// Workbook from the last successful OpenExcelFile. CloseExcelFile uses it, and it keeps
        /// its reference after closing.
        /// </summary>
        private Excel.Workbook _workbook;

        public ExcelHandler()
        {
            _applicationExcel   = null;
            _workbook           = null;
        }

        #region Public functions

        /// <summary>
        /// Returns true only if the template copy, the Excel start, the workbook open and the
        /// result writing all succeed. The GUID goes into the file name unchanged, so a repeated
        /// GUID overwrites the same report.
        /// </summary>
        public bool ShowCapacityCheckCalculation( 
            String GUID,
            String newCapacityCheckExcelWorkbookPath,
            List< RowInCapacityCheckCalculation > capacityCheckResults )
        {
            bool state = false;

            String newCapacityCheckExcelWorkbook = String.Empty;
            // The path must not be null, because Length is read without a check. An empty string
            // selects the Documents folder; any other value is treated as a folder.
            if( newCapacityCheckExcelWorkbookPath.Length == 0 )
            {
                // Personal resolves to the user's Documents folder. Every run without a folder
                // writes to this one file and replaces the previous report.
                newCapacityCheckExcelWorkbook = Environment.GetFolderPath( Environment.SpecialFolder.Personal ) +
                    "\\" + StrandLoopCapacityCheckExcelFileName;
            }
            else
            {
                newCapacityCheckExcelWorkbook = newCapacityCheckExcelWorkbookPath + "\\" +
                    StrandLoopCapacityCheckExcelFileNamePrefix + GUID + ExcelTemplateExtension;
            }

            String excelTemplatePath = String.Empty;
            // If the lookup fails, excelTemplatePath stays empty, so the template path becomes "\"
            // followed by the template name, and CopyExcelFile then reports it as missing.
            GetExcelTemplatePath( ref excelTemplatePath );
            String excelWorkbookTemplate = excelTemplatePath + "\\" + CapacityCheckExcelTemplate;

            // && short-circuits from left to right. The copy must succeed before Excel is started,
            // and Excel must be running before the open, because OpenExcelFile uses
            // _applicationExcel. A failed copy never starts Excel.
            if( CopyExcelFile( newCapacityCheckExcelWorkbook, excelWorkbookTemplate ) &&
                (StartExcel() && OpenExcelFile(newCapacityCheckExcelWorkbook)) ) 
            {
                // The result of the write step becomes the method's result.
                state = WriteCheckResultsToExcelWorkbook( capacityCheckResults );
            }
            
            return state;
        }

        #endregion

        #region Private functions

        //*************************************************************************************
        // GetExcelTemplatePath gets excel template path
        //*************************************************************************************
        private bool GetExcelTemplatePath( ref String excelTemplatePath )
        {
            bool state = true;
            try
            {
                // Uses Assembly.Location of the executing assembly, so the template must be
                // deployed beside the program file. If this throws, the method returns false and
                // the argument is left unchanged.
                Assembly assembly   = Assembly.GetExecutingAssembly();         
                String currentPath  = assembly.Location;

                // GetDirectoryName strips the file name and leaves the folder the assembly was
                // loaded from.
                excelTemplatePath   = Path.GetDirectoryName( currentPath );
            }
            catch
            {
                state = false;
            }

            return state;
        }
        
        //*************************************************************************************
        // StartExcel starts Excel if not started
        //*************************************************************************************
        private bool StartExcel()
        {
            // Creates Excel, but only when no instance is held yet, and reuses a held one. The
            // window is made visible on every call so the user sees the report.
            bool state = false;
            if( _applicationExcel == null )
            {
                // Constructing Excel.Application starts a separate Excel process through COM
                // interop.
                _applicationExcel     = new Excel.Application();

                if( _applicationExcel != null ) state = true;
            }
            else state = true;

            // show Excel window
            _applicationExcel.Visible = true;

            return state;
        }

        //*************************************************************************************
        // StopExcel stops Excel if running
        //*************************************************************************************
        private bool StopExcel()
        {
            bool state = false;
            // Does nothing and returns false when no Excel instance is held.
            if( _applicationExcel != null )
            {
                Process[] processes = Process.GetProcessesByName( ExcelProcessName ); 
                // Ends the process with Kill instead of asking Excel to quit, so any unsaved
                // workbook in that process is lost.
                processes[0].Kill();
                // Clearing the field makes the next StartExcel create a fresh instance.
                _applicationExcel = null;
                state = true;
            }

            return state;
        }

        //*************************************************************************************
        // RemoveReadOnlyAttribute removes read only attribute from the given file
        //*************************************************************************************
        private bool RemoveReadOnlyAttribute( string fileName )
        {
            bool state = false;
            
            if( File.Exists( fileName ) )
            {
                FileAttributes fattribs = File.GetAttributes( fileName );
                // Setting the attributes to Normal clears every attribute, such as Hidden, not
                // only ReadOnly. This matters because File.Copy carries the template's attributes
                // over to the copy.
                if( (fattribs & FileAttributes.ReadOnly) == FileAttributes.ReadOnly ) File.SetAttributes( fileName, FileAttributes.Normal );

                // True whenever the file exists, whether or not an attribute was changed; false
                // only for a missing file.
                state = true;
            }

            return state;
        }

        //*************************************************************************************
        // OpenExcelFile opens the excel file for data writing
        //*************************************************************************************
        private bool OpenExcelFile( string fileName )
        {
            bool state = true;
            // Arguments for Workbooks.Open: links are not updated, the file is not opened
            // read-only, no passwords are given, and Missing.Value leaves a parameter at Excel's
            // default.
            bool bReadOnly = false;
            bool bCorruptLoad = false;
            bool bAddToMru = false;
            bool bIgnoreReadOnlyRecommended = true;
            bool bEditable = false;
            int iUpdateLinks = 0;
            int iOpenFormat  = 1;
            string sPassword = String.Empty;
            string sWriteResPassword = String.Empty;
            object missing = System.Reflection.Missing.Value;
            object Notify = System.Reflection.Missing.Value;
            object Local = System.Reflection.Missing.Value;

            // Saved so that the caller's culture, such as one with a comma decimal separator, is
            // restored on both the success and the failure path.
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Open Excel workbook using decimal point as a decimal separator 
                // - many European countries use comma as decimal separator
                // - fix decimal separator back to comma after Excel workbook is opened
                // The en-US culture is meant to apply only around Workbooks.Open, and the previous
                // culture is put back right after that call.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US"); 

                // The copy inherits a read-only template's attribute, so the attribute is cleared
                // before Excel opens the file for writing.
                RemoveReadOnlyAttribute( fileName );      
                // The arguments bind by position to the parameters of Workbooks.Open, so their
                // order, not the local variable names, decides what each one means.
                _workbook = _applicationExcel.Workbooks.Open(fileName, iUpdateLinks, bReadOnly,
                    iOpenFormat, sPassword, sWriteResPassword, bIgnoreReadOnlyRecommended, missing, 
                    Notify, bAddToMru, bEditable, Local, bCorruptLoad);

                // set the current culture back to the comma (,) separator culture before return
                Thread.CurrentThread.CurrentCulture = oldCI;
            }
            catch
            {
                // The culture is restored before the message box and the clean-up, so both run
                // under the caller's settings again.
                Thread.CurrentThread.CurrentCulture = oldCI;
                // The message includes the full path so the user can see which copy failed to
                // open.
                MessageBox.Show(@"Opening of file " + fileName + " failed!");
                // Closes whatever _workbook holds, without saving. If no earlier open succeeded,
                // _workbook is still null and nothing happens.
                CloseExcelFile( fileName );
                state = false;
            }
            
            return state;
        }

        //*************************************************************************************
        // CloseExcelFile closes the excel workbook
        //*************************************************************************************
        private void CloseExcelFile( string fileName )
        {
            bool bSaveChanges = false;
            bool bRouteWorkbook = false;
            // SaveChanges is false, so edits made since the last save are discarded.
            if( _workbook != null ) _workbook.Close(bSaveChanges,fileName,bRouteWorkbook);
        }

        //*************************************************************************************
        // CopyExcelFile copies excel file from given directory to another directory
        //*************************************************************************************
        private bool CopyExcelFile( String newCapacityCheckExcelWorkbook, String excelWorkbookTemplate )
        {
            bool state = false;
            // Overwrite is on, so an existing report with the same name is replaced without
            // warning.
            bool bOverWrite = true;
            try
            {
                // Only a missing template is reported to the user. Other failures, such as a
                // target file still open in Excel or a missing target folder, end in the empty
                // catch and return false.
                if( File.Exists( excelWorkbookTemplate ) )
                {
                    // Copy the file.
                    File.Copy( excelWorkbookTemplate, newCapacityCheckExcelWorkbook, bOverWrite );
                    state = true;
                }
                else
                {
                    // After this message the method returns false, so ShowCapacityCheckCalculation
                    // never starts Excel.
                    MessageBox.Show(@"File " + excelWorkbookTemplate + " does not exist");
                }            
            }
            catch
            {
            }
            
            return state;
        }

        #endregion

        //*************************************************************************************
        // NamedRange is utility class that contains list for Excel named ranges
        //*************************************************************************************
        public class NamedRange
        {
            /// <summary>
            /// The values are the range names the template uses, and they do not always match the
            /// member names. For example, SteelUltimateStrength is
            /// "SteelCaracteristicUltimateStrength" and LoadFactor is "LoadPartialFactor", so
            /// renaming a member is harmless, but changing a string needs the same change in the
            /// template.
            /// </summary>
            public const string ReportName                              = "ReportName";
            public const string LiftingLoopInformation                  = "LiftingLoopInformation";

            public const string OpeningAndRotationAngleDescription      = "OpeningAndRotationAngleDescription";
            public const string OpeningAndRotationAngle                 = "OpeningAndRotationAngle";

            public const string NumberOfStrandsDescription              = "NumberOfStrandsDescription";
            public const string NumberOfStrands                         = "NumberOfStrands";

            /// <summary>
            /// The member name is spelled StrandDiameterDecription while its string reads
            /// "StrandDiameterDescription"; code must use the member spelling.
            /// </summary>
            public const string StrandDiameterDecription                = "StrandDiameterDescription";
            public const string StrandDiameter                          = "StrandDiameter";

            public const string StrandGradeDescription                  = "StrandGradeDescription";
            public const string StrandGrade                             = "StrandGrade";

            public const string SteelUltimateStrengthDescription        = "SteelUltimateStrengthDescription";
            public const string SteelUltimateStrength                   = "SteelCaracteristicUltimateStrength";

            /// <summary>
            /// Stands alone, without a Description partner, like CoverThicknessCheck,
            /// LoopLiftingForce, LoopBranchLiftingForces and LoopBranchRelativeAngles.
            /// </summary>
            public const string PartialFactors                          = "PartialFactors";

            public const string PartialFactorForSelfWeightDescription   = "PartialFactorForSelfWeightDescription";
            public const string PartialFactorForSelfWeight              = "SelfWeightPartialFactor";

            public const string PartialFactorForLiveLoadDescription     = "PartialFactorForLiveLoadDescription";
            public const string PartialFactorForLiveLoad                = "LiveLoadPartialFactor";

            public const string DynamicCoefficientDescription           = "DynamicCoefficientDescription";
            public const string DynamicCoefficient                      = "DynamicCoefficient";

            public const string LoadFactorDescription                   = "LoadFactorDescription";
            public const string LoadFactor                              = "LoadPartialFactor";

            public const string SteelPartialFactorDescription           = "SteelPartialFactorDescription";
            public const string SteelPartialFactor                      = "SteelPartialFactor";

            public const string ConcretePartialFactorDescription        = "ConcretePartialFactorDescription";
            public const string ConcretePartialFactor                   = "ConcretePartialFactor";

            public const string CoverThicknessCheck                     = "CoverThicknessCheck";

            public const string ConcreteNominalCoverOnStraightPartDescription = "ConcreteNominalCoverStraightDescription";
            public const string ConcreteNominalCoverOnStraightPart            = "NominalCoverStraight";

            public const string ConcreteNominalCoverAtBendingDescription = "ConcreteNominalCoverAtBendingDescription";
            public const string ConcreteNominalCoverAtBending            = "NominalCoverAtBending";

            public const string ConcreteCoverToleranceDescription       = "ConcreteCoverToleranceDescription";
            public const string ConcreteCoverTolerance                  = "CoverTolerance";

            public const string ConcreteCoverMinimumOnStraightPartDescription = "ConcreteCoverMinimumStraightDescription";
            public const string ConcreteCoverMinimumOnStraightPart            = "ConcreteCoverMinimumStraight";

            public const string ConcreteCoverMinimumAtBendingDescription = "ConcreteCoverMinimumAtBendingDescription";
            public const string ConcreteCoverMinimumAtBending            = "ConcreteCoverMinimumAtBending";

            public const string ConcreteCoverPerDiameterOnStraightPartDescription = "ConcreteCoverPerDiameterStraightDescription";
            public const string ConcreteCoverPerDiameterOnStraightPart            = "CoverDividedByDiameterRatioStraight";

            public const string ConcreteCoverPerDiameterAtBendingDescription = "ConcreteCoverPerDiameterAtBendingDescription";
            public const string ConcreteCoverPerDiameterAtBending            = "CoverDividedByDiameterRatioAtBending";

            public const string LoopLiftingForce                        = "LoopLiftingForce";

            public const string LoopBranchLiftingForces                 = "LoopBranchLiftingForces";

            public const string StrandCrossSectionAreaDescription       = "StrandCrossSectionAreaDescription";
            public const string StrandCrossSectionArea                  = "StrandCrossSectionArea";

            public const string StrandTensileForceCapacityDescription   = "StrandTensileForceCapacityDescription";
            public const string StrandTensileForceCapacity              = "StrandTensionCapacity";

            public const string LiftingDeviceDiameterDescription        = "LiftingDeviceDiameterDescription";
            public const string LiftingDeviceDiameter                   = "LiftingDeviceDiameter";

            public const string LiftingDeviceCurvatureFactorDescription = "LiftingDeviceCurvatureFactorDescription";
            public const string LiftingDeviceCurvatureFactor            = "LiftingDeviceCurvatureFactor";

            public const string ModifiedLiftingDeviceCurvatureFactorDescription = "ModifiedLiftingDeviceCurvatureFactorDescription";
            public const string ModifiedLiftingDeviceCurvatureFactor            = "ModifiedLiftingDeviceCurvatureFactor";

            public const string BundleReductionFactorDescription        = "BundleReductionFactorDescription";
            public const string BundleReductionFactor                   = "BundleReductionFactor";

            public const string BundleTensileResistanceDescription      = "BundleTensileResistanceDescription";
            public const string BundleTensileResistance                 = "BundleTensileResistance";

            public const string LoopBranchRelativeAngles                = "LoopBranchRelativeAngles";

            public const string RelativeAngleLeftDescription            = "RelativeAngleLeftDescription";
            public const string RelativeAngleLeft                       = "LeftBranchLiftingAngle";

            public const string RelativeAngleRightDescription           = "RelativeAngleRightDescription";
            public const string RelativeAngleRight                      = "RightBranchLiftingAngle";    

            public const string LiftingForceLeftBranchDescription       = "LiftingForceLeftBranchDescription";        
            public const string LiftingForceLeftBranch                  = "LeftBranchLiftingForce";

            public const string LiftingForceRightBranchDescription      = "LiftingForceRightBranchDescription";
            public const string LiftingForceRightBranch                 = "RightBranchLiftingForce";

            public const string LiftingForceWholeLoopDescription        = "LiftingForceWholeLoopDescription";
            public const string LiftingForceWholeLoop                   = "LiftingForce";

            public const string LoopLiftingAngleToVerticalDirectionDescription  = "LoopLiftingAngleToVerticalDirectionDescription";
            public const string LoopLiftingAngleToVerticalDirection             = "LiftingAngle";

            public const string CorrespondingSpreadAngleDescription     = "CorrespondingSpreadAngleDescription";
            public const string CorrespondingSpreadAngle                = "SpreadAngle";

            public const string ReductionFactorBySpreadAngleDescription = "ReductionFactorBySpreadAngleDescription";
            public const string ReductionFactorBySpreadAngle            = "ReductionFactor";

            public const string SpreadAngleRangeDescription             = "SpreadAngleRangeDescription";
            /// <summary>
            /// The value member maps to "AngleRangeDescription", a description-style name, while
            /// SpreadAngleRangeDescription has its own string.
            /// </summary>
            public const string SpreadAngleRange                        = "AngleRangeDescription";

            public const string OneLoopShareOfElementWeightDescription  = "OneLoopShareOfElementWeightDescription";
            public const string OneLoopShareOfElementWeight             = "OneLoopShareOfElementWeight";

            public const string CorrespondingElementMaximumWeightDescription = "CorrespondingElementMaximumWeightDescription";
            public const string CorrespondingElementMaximumWeight            = "CorrespondingElementMaximumWeight";

            /// <summary>
            /// Member spelled AnchoringLenghtDescription, with the string
            /// "AnchoringLengthDescription" and no value counterpart.
            /// </summary>
            public const string AnchoringLenghtDescription              = "AnchoringLengthDescription";
     
            public const string ConcreteLiftingStrengthDescription      = "ConcreteLiftingStrengthDescription";
            public const string ConcreteLiftingStrength                 = "LiftingStrength";

            public const string ConcreteTensileStrengthDescription      = "ConcreteTensileStrengthDescription";
            public const string ConcreteTensileStrength                 = "ConcreteTensileStrength";

            public const string StrandDimensioningTensileStressDescription = "StrandDimensioningTensileStressDescription";
            public const string StrandDimensioningTensileStress             = "StrandDimensioningTensileStress";

            public const string StrandBondConditionsDescription         = "StrandBondConditionsDescription";
            public const string StrandBondConditions                    = "StrandBondConditions";

            public const string StrandBondStrengthDescription           = "StrandBondStrengthDescription";
            public const string StrandBondStrength                      = "StrandBondStrength";

            public const string AnchoringLengthBasicValueDescription    = "AnchoringLengthBasicValueDescription";
            public const string AnchoringLengthBasicValue               = "AnchoringLengthBasicValue";

            public const string AnchoringLengthDesignValueDescription   = "AnchoringLengthDesignValueDescription";
            public const string AnchoringLengthDesignValue              = "AnchoringLengthDesignValue";

            public const string AnchoringLengthWithToleranceDescription = "AnchoringLengthWithToleranceDescription";
            public const string AnchoringLengthWithTolerance            = "AnchoringLengthWithTolerance";

        }
    }
}
