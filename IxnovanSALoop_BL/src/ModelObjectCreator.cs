using System;
using System.Collections;
using System.Windows.Forms;
using T3D = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using System.Diagnostics;
using System.IO;
using Tekla.Structures;
using Tekla.Structures.Model;
using LiftingLoopCapacityCheck;

namespace ValneMex
{
    /// <summary>
    /// Inserts one round-bar lifting loop: the recess, the top small part in the picked part's
    /// assembly and the loop bar under it. It serves both the round-bar plug-in and the SA loop
    /// plug-in; a loop named after the SA brochure is an SA loop, checked against the brochure's
    /// allowed force, any other loop is checked as a round-bar loop.
    /// </summary>
    public class ModelObjectCreator
    {
        #region Fields

        private const int DEFAULT_LOOP_REBAR_CLASS = 100;
        private const string LOOP_SIZE_AUTOMATIC = "Automatic";
        private const double CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH = 100;//distance between points when calculating concrete cover distance with solid method
        private const double CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET = 10000;//when using solid method => intersect line goes outside the element
        /// <summary>
        /// An unbent loop has two hook tips, two hook corners, two bottom points and two top points.
        /// </summary>
        private const int AMOUNT_OF_POLYGON_POINTS_IF_REBAR_HAS_NOT_BEEN_BENT = 8;
        private const string CONCRETE_COVER_THICKNESS_COULD_NOT_BE_CALCULATED_AUTOMATICALLY = "Concrete cover thickness could not be calculated automatically!\nPlease select cover distance by hand.";
        private const string DIAMETER_WITH_SELECTED_GRADE_AND_SIZE_COULD_NOT_BE_FOUND_FROM_CATALOG = "Bar with given grade and size does not exist!";
        private const string CAPACITY_CHECK_CALCULATION_FAILED = "Capacity check failed!";
        private const string CLASS_100 = "100";
        private const string CLASS_101 = "101";

        private const double PERCENT_NUMBER_TO_FACTOR = 0.01;
        private const double KILOGRAM_TO_NEWTON = 10.0;
        private const double NEWTON_TO_KILONEWTON = 0.001;

        private const double RECESS_VERTICAL_SECURITY = 2;
        private const string RECESS_PROFILE_PREFIX = "PRMD";

        private const string GRADE_PREFIX_S235 = "S235";
        private const string GRADE_PREFIX_S355 = "S355";
        private const string GRADE_STAINLESS = "1.4301";
        private const string GRADE_ACID_PROOF = "1.4404";

        /// <summary>
        /// Sizes tried, smallest first, when the round-bar size is automatic.
        /// </summary>
        private static readonly string[] ROUND_BAR_SIZES = { "10", "12", "16", "20", "25", "32" };

        /// <summary>
        /// SA loops tried, weakest first, when the SA loop size is automatic.
        /// </summary>
        private static readonly IxnovanSABrochure.EnumSALoops[] SA_LOOPS = {
            IxnovanSABrochure.EnumSALoops.SA12, IxnovanSABrochure.EnumSALoops.SA16L, IxnovanSABrochure.EnumSALoops.SA16,
            IxnovanSABrochure.EnumSALoops.SA20L, IxnovanSABrochure.EnumSALoops.SA20, IxnovanSABrochure.EnumSALoops.SA25LX,
            IxnovanSABrochure.EnumSALoops.SA25L, IxnovanSABrochure.EnumSALoops.SA25, IxnovanSABrochure.EnumSALoops.SA32L,
            IxnovanSABrochure.EnumSALoops.SA32 };

        private const string SUBFOLDER_FOR_ANALYSIS_FILES = "Analysis";

        private const string ENVIRONMENTAL_VARIABLE_XS_BIN = "XSBIN";//path to tekla \bin folder

        private const string CAPACITY_CHECK_PATH_UNDER_BIN_FOLDER = @"applications\RT_Betoniteollisuus\LiftingLoopRoundBarCapacityCheck\";

        private const string CAPACITY_CHECK_EXTERNAL_PROGRAM_NAME = "LiftingLoopRoundBarCapacityCheck.exe";

        private const string CAPACITY_CHECK_CALCULATOR_LANGUAGE_ENGLISH = "English";

        private Tekla.Structures.Model.Model m_oModel;

        private ModelObjectCreatorData m_oData;
        private Inputs m_oInputs;

        private Tekla.Structures.Model.Beam m_oTopSmallPart;
        private ConcreteElementLiftingLoopsAndAnchors2010 m_oSpecification;

        private RoundBarLoopCapacityCheck m_oCapacityCheck;

        private RebarGeometryCalculation m_oRebarGeometryCalculator;

        private bool m_bIsSALoop;
        private IxnovanSABrochure.EnumSALoops m_eSALoop;

        private double m_dBarDiameter;

        #endregion Fields

        public ModelObjectCreator()
        {
            m_bIsSALoop = false;
            m_eSALoop = IxnovanSABrochure.EnumSALoops.UNKNOWN;

            m_dBarDiameter = -1;
        }

        #region LoopSizeAutomatically

        /// <summary>
        /// The cast unit weight is recomputed on every call. An SA loop passes when its brochure
        /// force carries the loop's share of the weight times the dynamic coefficient; a round-bar
        /// loop passes the specification's check. It returns false if the check data is incomplete.
        /// </summary>
        private bool RunCapacityCheck()
        {
            bool bIsOk = false;

            double dCastUnitWeight = 0;
            CalculateCastUnitWeight(ref dCastUnitWeight);

            if (m_bIsSALoop)
            {
                // For example 9000 kg at 50 % and 1.6 gives 0.5 * 9000 * 10 / 1000 * 1.6 = 72 kN.
                double dLoad = PERCENT_NUMBER_TO_FACTOR * m_oData.oCapacityCheckValues.dLoopPercentOfElementWeight * dCastUnitWeight *
                               KILOGRAM_TO_NEWTON * NEWTON_TO_KILONEWTON * m_oData.oCapacityCheckValues.dDynamicCoefficient;

                bIsOk = dLoad <= IxnovanSABrochure.GetSALoopAllowedForceInKiloNewtonsInStraightLifting(m_eSALoop);
            }
            else
            {
                RoundBarLoopCapacityCheckData oCapacityCheckData = new RoundBarLoopCapacityCheckData();
                if (FillCapacityCheckData(ref oCapacityCheckData) && m_oCapacityCheck.Initialize(oCapacityCheckData))
                {
                    bIsOk = m_oCapacityCheck.RunCapacityCheck(dCastUnitWeight);
                }
            }

            return bIsOk;
        }

        /// <summary>
        /// Always returns true. Any exception leaves the weight summed so far, which may be 0. The
        /// main part weight comes first; secondaries and the main parts of subassemblies are then
        /// added through AddPartWeight.
        /// </summary>
        private bool CalculateCastUnitWeight(ref double dCastUnitWeight)
        {
            try
            {
                dCastUnitWeight = 0;

                m_oInputs.Part.GetAssembly().GetMainPart().GetReportProperty("WEIGHT", ref dCastUnitWeight);

                ArrayList oModelObjectArrayList = m_oInputs.Part.GetAssembly().GetSecondaries();

                ArrayList oSubAssemblyArrayList = m_oInputs.Part.GetAssembly().GetSubAssemblies();

                for (int i = 0; i < oModelObjectArrayList.Count; i++)
                {
                    AddPartWeight(ref dCastUnitWeight, oModelObjectArrayList[i] as Part);
                }

                //get attached weights of subassemblies
                for (int i = 0; i < oSubAssemblyArrayList.Count; i++)
                {
                    AddPartWeight(ref dCastUnitWeight, (oSubAssemblyArrayList[i] as TSM.Assembly).GetMainPart() as TSM.Part);
                }
            }
            catch
            {
            }

            return true;
        }

        private void AddPartWeight(ref double dCastUnitWeight, Part oPart)
        {
            try
            {
                string sMaterial = string.Empty;
                oPart.GetReportProperty("MATERIAL_TYPE", ref sMaterial);

                string sClass = "";
                oPart.GetReportProperty("CLASS_ATTR", ref sClass);

                //lifting loop top parts are not part of the lifted weight
                if (sMaterial == "STEEL" && (sClass == CLASS_100 || sClass == CLASS_101))
                {
                }
                else
                {
                    double dPartWeight = 0;
                    oPart.GetReportProperty("WEIGHT", ref dPartWeight);

                    dCastUnitWeight = dCastUnitWeight + dPartWeight;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tries the sizes from the smallest up and stops at the first that passes the capacity
        /// check. When none passes, the largest stays selected and false is returned; a size
        /// missing from the catalog ends the search.
        /// </summary>
        private bool TryChangeLoopSizeToBeStrongEnough(double dConcreteSurfaceDistance)
        {
            bool bIsOk = false;

            if (m_bIsSALoop)
            {
                for (int i = 0; i < SA_LOOPS.Length && !bIsOk && (i == 0 || m_dBarDiameter != -1); i++)
                {
                    SetSALoop(SA_LOOPS[i]);
                    bIsOk = SetLoopSizeDependentValues(dConcreteSurfaceDistance) && RunCapacityCheck();
                }
            }
            else
            {
                for (int i = 0; i < ROUND_BAR_SIZES.Length && !bIsOk && (i == 0 || m_dBarDiameter != -1); i++)
                {
                    m_oData.oObjects.oLoop.oAttributes.sSize = ROUND_BAR_SIZES[i];
                    bIsOk = SetLoopSizeDependentValues(dConcreteSurfaceDistance) && RunCapacityCheck();
                }
            }

            return bIsOk;
        }

        /// <summary>
        /// The brochure gives the SA loop's bar length and product name; the bar size is the
        /// number in its name.
        /// </summary>
        private void SetSALoop(IxnovanSABrochure.EnumSALoops eSALoop)
        {
            m_eSALoop = eSALoop;
            m_oData.oObjects.oLoop.oAttributes.sSize = GetSALoopBarSize(eSALoop);
            m_oData.oObjects.oLoop.oGeometry.dLength = IxnovanSABrochure.GetSALoopBarLength(eSALoop);
            m_oData.oObjects.oSmallPart.oAttributes.sName = IxnovanSABrochure.GetSALoopName(eSALoop);
        }

        private string GetSALoopBarSize(IxnovanSABrochure.EnumSALoops eSALoop)
        {
            string sSize = LOOP_SIZE_AUTOMATIC;

            if (eSALoop == IxnovanSABrochure.EnumSALoops.SA12)
                sSize = "12";
            else if (eSALoop == IxnovanSABrochure.EnumSALoops.SA16L || eSALoop == IxnovanSABrochure.EnumSALoops.SA16)
                sSize = "16";
            else if (eSALoop == IxnovanSABrochure.EnumSALoops.SA20L || eSALoop == IxnovanSABrochure.EnumSALoops.SA20)
                sSize = "20";
            else if (eSALoop == IxnovanSABrochure.EnumSALoops.SA25LX || eSALoop == IxnovanSABrochure.EnumSALoops.SA25L || eSALoop == IxnovanSABrochure.EnumSALoops.SA25)
                sSize = "25";
            else if (eSALoop == IxnovanSABrochure.EnumSALoops.SA32L || eSALoop == IxnovanSABrochure.EnumSALoops.SA32)
                sSize = "32";

            return sSize;
        }

        /// <summary>
        /// A loop is an SA loop when its name is a brochure name; the generic name of the brochure
        /// stands for the automatic SA size.
        /// </summary>
        private bool GetSALoopType(ref IxnovanSABrochure.EnumSALoops eSALoop)
        {
            bool bIsSALoop = false;

            string sName = m_oData.oObjects.oSmallPart.oAttributes.sName;
            if (sName == IxnovanSABrochure.GetSALoopName(IxnovanSABrochure.EnumSALoops.AUTOMATIC))
            {
                eSALoop = IxnovanSABrochure.EnumSALoops.AUTOMATIC;
                bIsSALoop = true;
            }
            for (int i = 0; i < SA_LOOPS.Length; i++)
            {
                if (sName == IxnovanSABrochure.GetSALoopName(SA_LOOPS[i]))
                {
                    eSALoop = SA_LOOPS[i];
                    bIsSALoop = true;
                }
            }

            return bIsSALoop;
        }

        /// <summary>
        /// The actual diameter comes from the rebar catalog. An automatic cover is the surface
        /// distance minus half the diameter, e.g. 100 - 0.5 * 16 = 92 mm; a cover given by hand is
        /// used as it stands.
        /// </summary>
        private bool SetLoopSizeDependentValues(double dConcreteSurfaceDistance)
        {
            bool bIsOk = true;

            if (!CatalogHandler.GetRebarActualDiameter(ref m_dBarDiameter, m_oData.oObjects.oLoop.oAttributes.sGrade, m_oData.oObjects.oLoop.oAttributes.sSize, CatalogHandler.eRebarUsages.MAIN_BAR))
            {
                MessageBox.Show(DIAMETER_WITH_SELECTED_GRADE_AND_SIZE_COULD_NOT_BE_FOUND_FROM_CATALOG);
                m_dBarDiameter = -1;
                bIsOk = false;
            }
            else if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
            {
                m_oData.oCapacityCheckValues.dConcreteCoverThickness = dConcreteSurfaceDistance - 0.5 * m_dBarDiameter;
            }

            return bIsOk;
        }

        #endregion LoopSizeAutomatically

        /// <summary>
        /// Selects the loop size (automatic sizes by the capacity check) and its diameter and
        /// cover. Returns false when the size is not in the catalog or an exception escapes.
        /// </summary>
        public bool Initialize(ModelObjectCreatorData oData, Inputs oInputs)
        {
            bool bInitialized = true;

            try
            {
                m_oModel = new TSM.Model();
                m_oData = oData;
                m_oInputs = oInputs;
                m_oTopSmallPart = new TSM.Beam();
                m_oCapacityCheck = new RoundBarLoopCapacityCheck();
                m_oSpecification = new ConcreteElementLiftingLoopsAndAnchors2010();

                m_bIsSALoop = GetSALoopType(ref m_eSALoop);

                double dConcreteSurfaceDistance = m_oData.oCapacityCheckValues.dConcreteCoverThickness;
                if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
                {
                    dConcreteSurfaceDistance = CalculateConcreteSurfaceDistanceForLiftingLoopSimpleVersion();
                }

                bool bAutomaticSize = m_oData.oObjects.oLoop.oAttributes.sSize == LOOP_SIZE_AUTOMATIC;
                if (bAutomaticSize)
                {
                    // A size that passes no check stays at the largest; the capacity check after
                    // insertion then reports the failure.
                    TryChangeLoopSizeToBeStrongEnough(dConcreteSurfaceDistance);
                }

                // An automatic search that met a size missing from the catalog has said so already.
                bInitialized = !(bAutomaticSize && m_dBarDiameter == -1) && SetLoopSizeDependentValues(dConcreteSurfaceDistance);

                m_oRebarGeometryCalculator = new RebarGeometryCalculation(m_oModel, m_oSpecification, m_oInputs, m_oData);
            }
            catch
            {
                bInitialized = false;
            }

            return bInitialized;
        }

        /// <summary>
        /// Any instance already running is killed before a new one starts. The new instance is
        /// passed all inputs as positional arguments and the top part GUID.
        /// </summary>
        private bool OpenCapacityCheckExternalProgram(string sGUID)
        {
            bool bIsOpenedOk = true;

            string sOpenedProgramPath = string.Empty;
            //close lifting loop check programs
            try
            {
                CloseCapacityCheckProgramsIfAlreadyOpen();

                GetCapacityCheckProgramPath(ref sOpenedProgramPath);

                ProcessStartInfo oProcessStartInfo = new ProcessStartInfo();
                // The exe is named with its full path under the advanced option XSBIN, and runs in
                // that folder, beside its workbook template.
                oProcessStartInfo.FileName = sOpenedProgramPath + CAPACITY_CHECK_EXTERNAL_PROGRAM_NAME;
                oProcessStartInfo.WorkingDirectory = sOpenedProgramPath;

                SetCapacityCheckDataIntoParameters(ref oProcessStartInfo, sGUID);

                Process.Start(oProcessStartInfo);
            }
            catch
            {
                MessageBox.Show("Could not open Lifting Loop Capacity Check (LiftingLoopRoundBarCapacityCheck.exe) from " + sOpenedProgramPath);
                bIsOpenedOk = false;
            }

            return bIsOpenedOk;
        }

        private void CloseCapacityCheckProgramsIfAlreadyOpen()
        {
            try
            {
                //oProcess.WaitForExit() didn't work for lifting loop capacity check program, as it's not part of plugin domain
                Process[] oAllProcesses = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(CAPACITY_CHECK_EXTERNAL_PROGRAM_NAME));

                for (int iProcessCount = 0; iProcessCount < oAllProcesses.Length; iProcessCount++)
                {
                    Process oProcess = oAllProcesses[iProcessCount];

                    oProcess.Kill();
                }
            }
            catch
            {
                MessageBox.Show("Error closing LiftingLoopRoundBarCapacityCheck.exe");
            }
        }

        /// <summary>
        /// The external program reads these 12 values by position: opening and rotation angles,
        /// diameter, grade, dynamic coefficient, nominal cover, cover tolerance, lifting angle,
        /// loop percent, language, results folder and the top part GUID.
        /// </summary>
        private bool SetCapacityCheckDataIntoParameters(ref ProcessStartInfo processStartInfo, string sGUID)
        {
            bool bIsInitialized = true;

            try
            {
                processStartInfo.Arguments += CommonFunctions.ConvertToDegrees(m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += CommonFunctions.ConvertToDegrees(m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_dBarDiameter;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oObjects.oLoop.oAttributes.sGrade;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dDynamicCoefficient;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dConcreteCoverThickness;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dConcreteCoverTolerance;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += CommonFunctions.ConvertToDegrees(m_oData.oCapacityCheckValues.dLiftingAngleInRadiansInLoopCoordinateSystem);
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dLoopPercentOfElementWeight;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += CAPACITY_CHECK_CALCULATOR_LANGUAGE_ENGLISH;
                processStartInfo.Arguments += " ";
                string sNewCapacityCheckResultsPath = string.Empty;
                GetCapacityCheckResultsPath(ref sNewCapacityCheckResultsPath);
                // The results path arrives already quoted, so spaces in the model path survive the
                // split into arguments.
                processStartInfo.Arguments += sNewCapacityCheckResultsPath;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += sGUID;
            }
            catch
            {
                bIsInitialized = false;
            }

            return bIsInitialized;
        }

        private bool GetCapacityCheckProgramPath(ref string sCapacityCheckProgramPath)
        {
            bool bIsPathFound = true;

            try
            {
                string sTeklaBinFolder = string.Empty;

                // XSBIN is read as an advanced option. Doubled backslashes from the combine step
                // are collapsed.
                TeklaStructuresSettings.GetAdvancedOption(ENVIRONMENTAL_VARIABLE_XS_BIN, ref sTeklaBinFolder);
                sCapacityCheckProgramPath = System.IO.Path.Combine(sTeklaBinFolder, CAPACITY_CHECK_PATH_UNDER_BIN_FOLDER);
                sCapacityCheckProgramPath = sCapacityCheckProgramPath.Replace(@"\\", @"\");
                // The folder names under XSBIN are written with backslashes; the path to start the
                // exe from takes the separator of the system it runs on.
                sCapacityCheckProgramPath = sCapacityCheckProgramPath.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }
            catch
            {
                bIsPathFound = false;
            }

            return bIsPathFound;
        }

        private bool GetCapacityCheckResultsPath(ref string sNewCapacityCheckResultsPath)
        {
            string sModelPath;

            Tekla.Structures.Model.Model oModel = new Tekla.Structures.Model.Model();
            sModelPath = oModel.GetInfo().ModelPath;

            //file formatting
            if (sModelPath.EndsWith(@"\"))
                sNewCapacityCheckResultsPath = sModelPath + SUBFOLDER_FOR_ANALYSIS_FILES;
            else
                sNewCapacityCheckResultsPath = sModelPath + @"\" + SUBFOLDER_FOR_ANALYSIS_FILES;

            sNewCapacityCheckResultsPath = "\"" + sNewCapacityCheckResultsPath + "\"";

            return true;
        }

        /// <summary>
        /// Single probe at 100 mm below the origin, spanning ±10000 mm in Y. It returns the smaller
        /// |Y| of the first and last hits, or 0 if the loop looks outside the element. It returns
        /// −1 when nothing is hit or an exception occurs.
        /// </summary>
        private double CalculateConcreteSurfaceDistanceForLiftingLoopSimpleVersion()
        {
            double dCalculatedConcreteSurfaceDistance = -1;

            TransformationPlane oOldTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                //Set the plugin coordinate system temporarily as the current one
                T3D.CoordinateSystem oPluginCoordinateSystem = new T3D.CoordinateSystem();
                CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);
                TransformationPlane oPluginCoordinateSystemAsTransformationPlane = new TransformationPlane(oPluginCoordinateSystem);

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginCoordinateSystemAsTransformationPlane);

                Solid oInputPartSolid = m_oInputs.Part.GetSolid();

                T3D.LineSegment oLineSegmentPerpendicularToElementSides = new T3D.LineSegment();
                oLineSegmentPerpendicularToElementSides.Point1 = new T3D.Point(0, -CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET, -CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH);
                oLineSegmentPerpendicularToElementSides.Point2 = new T3D.Point(0, CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET, -CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH);

                ArrayList alIntersectionPoints = oInputPartSolid.Intersect(oLineSegmentPerpendicularToElementSides);
                if (alIntersectionPoints.Count > 0)
                {
                    //Ignore if the lifting loop has been left outside the element
                    if (LoopOutSideElement(alIntersectionPoints))
                    {
                        dCalculatedConcreteSurfaceDistance = 0;
                    }
                    else
                    {
                        //support element with openings
                        if (System.Math.Abs((alIntersectionPoints[0] as T3D.Point).Y) < System.Math.Abs((alIntersectionPoints[alIntersectionPoints.Count - 1] as T3D.Point).Y))     //Return smaller depth
                        {
                            dCalculatedConcreteSurfaceDistance = System.Math.Abs((alIntersectionPoints[0] as T3D.Point).Y);
                        }
                        else
                        {
                            dCalculatedConcreteSurfaceDistance = System.Math.Abs((alIntersectionPoints[alIntersectionPoints.Count - 1] as T3D.Point).Y);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(CONCRETE_COVER_THICKNESS_COULD_NOT_BE_CALCULATED_AUTOMATICALLY);
                }
            }
            catch
            {
            }

            m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOldTransformationPlane);

            return dCalculatedConcreteSurfaceDistance;
        }

        /// <summary>
        /// Needs at least two hits. It is true when the first and last hits share the sign of Y,
        /// which means the probe origin is not between two solid faces. An exception also gives
        /// true.
        /// </summary>
        private bool LoopOutSideElement(ArrayList aIntersectionPoints)
        {
            bool bOutSideElement = false;

            try
            {
                if (aIntersectionPoints.Count > 1)
                {
                    //if both intersection points are under ordon axes or above it => loops are  outside the element
                    if (((aIntersectionPoints[0] as T3D.Point).Y > 0 && (aIntersectionPoints[aIntersectionPoints.Count - 1] as T3D.Point).Y > 0) ||
                        ((aIntersectionPoints[0] as T3D.Point).Y < 0 && (aIntersectionPoints[aIntersectionPoints.Count - 1] as T3D.Point).Y < 0))
                    {
                        bOutSideElement = true;
                    }
                }
            }
            catch
            {
                bOutSideElement = true;
            }

            return bOutSideElement;
        }

        /// <summary>
        /// S235 and S355 grades match by prefix, the stainless grades exactly; anything else is
        /// undefined and gets no strength.
        /// </summary>
        private eSteelGrades MapToSpecificationGrade(string sGrade)
        {
            eSteelGrades eGrade = eSteelGrades.UNDEFINED_GRADE;
            if (sGrade.StartsWith(GRADE_PREFIX_S235))
                eGrade = eSteelGrades.STRUCTURAL_S235;
            else if (sGrade.StartsWith(GRADE_PREFIX_S355))
                eGrade = eSteelGrades.STRUCTURAL_S355;
            else if (sGrade == GRADE_STAINLESS)
                eGrade = eSteelGrades.STAINLESS_1_4301;
            else if (sGrade == GRADE_ACID_PROOF)
                eGrade = eSteelGrades.ACID_PROOF_1_4404;
            return eGrade;
        }

        /// <summary>
        /// The cover must already hold the current size's value before this call. Returns the
        /// data object's own initialized check.
        /// </summary>
        private bool FillCapacityCheckData(ref RoundBarLoopCapacityCheckData oCapacityCheckData)
        {
            oCapacityCheckData.oGeometry.dBarDiameter = m_dBarDiameter;
            oCapacityCheckData.oGeometry.dLoopOpeningAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians;
            oCapacityCheckData.oGeometry.dLoopRotationAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            oCapacityCheckData.oGeometry.dNominalConcreteCoverThickness = m_oData.oCapacityCheckValues.dConcreteCoverThickness;
            oCapacityCheckData.oGeometry.dConcreteCoverTolerance = m_oData.oCapacityCheckValues.dConcreteCoverTolerance;
            oCapacityCheckData.oGeometry.dLiftingAngleInRadiansInLoopCoordinateSystem = m_oData.oCapacityCheckValues.dLiftingAngleInRadiansInLoopCoordinateSystem;
            oCapacityCheckData.oGeometry.dHookRadius = m_oData.oObjects.oLoop.oGeometry.dHookBendingRadiusFactor * m_dBarDiameter;

            oCapacityCheckData.oMaterial.oSteel.dUltimateStrength = m_oSpecification.GetCharacteristicUltimateStrenght(MapToSpecificationGrade(m_oData.oObjects.oLoop.oAttributes.sGrade));
            oCapacityCheckData.oMaterial.oSteel.dPartialFactor = m_oSpecification.GetSteelPartialFactor(MapToSpecificationGrade(m_oData.oObjects.oLoop.oAttributes.sGrade));

            oCapacityCheckData.oMaterial.oConcrete.dPartialFactor = m_oSpecification.GetConcretePartialFactor();
            oCapacityCheckData.oMaterial.oConcrete.dLiftingStrength = m_oData.oCapacityCheckValues.oMaterial.oConcrete.dLiftingStrength;

            oCapacityCheckData.oLoad.dSelfWeightPartialFactor = m_oSpecification.GetSelfWeightPartialFactor();
            oCapacityCheckData.oLoad.dDynamicLoadPartialFactor = m_oSpecification.GetDynamicLoadPartialFactor();
            oCapacityCheckData.oLoad.dDynamicCoefficient = m_oData.oCapacityCheckValues.dDynamicCoefficient;
            oCapacityCheckData.oLoad.dLoopPercentOfElementWeight = m_oData.oCapacityCheckValues.dLoopPercentOfElementWeight;

            return oCapacityCheckData.IsInitialized();
        }

        /// <summary>
        /// The order matters. The recess must use the picked level points. The top part must exist
        /// before the bar, because it is its father, and its GUID is passed to the calculator. The
        /// final capacity check runs after insertion.
        /// </summary>
        public bool InsertModelObjects()
        {
            bool bIsOk = true;

            try
            {
                //Set the plugin coordinate system temporarily as the current one to enter the 
                //remaining data points into the model
                T3D.CoordinateSystem oPluginCoordinateSystem = new T3D.CoordinateSystem();
                CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);
                TransformationPlane oOldTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                TransformationPlane oPluginCoordinateSystemAsTransformationPlane = new TransformationPlane(oPluginCoordinateSystem);

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginCoordinateSystemAsTransformationPlane);

                Tekla.Structures.Model.Polygon oRebarPolygon = new Tekla.Structures.Model.Polygon();
                bool bIsLeftBendingPossible = true;
                bool bIsRightBendingPossible = true;
                T3D.Point oUserPickedLevelLeftPoint = new T3D.Point();
                T3D.Point oUserPickedLevelRightPoint = new T3D.Point();

                //get rebar geometry
                m_oRebarGeometryCalculator.GetRebarPolygon(ref bIsLeftBendingPossible, ref bIsRightBendingPossible,
                    ref oUserPickedLevelLeftPoint, ref oUserPickedLevelRightPoint, ref oRebarPolygon,
                    m_dBarDiameter, m_oSpecification.GetRoundBarLoopExtraBendingRadius(m_dBarDiameter), GetHookBendingRadius(),
                    m_oSpecification.GetRoundBardLoopHookStraightPartLenght(m_dBarDiameter), m_oData.oObjects.oLoop.oGeometry.dHookAngleInDegrees);

                //CreateRecess
                if (m_oData.oObjects.oRecess.bToBeCreated)
                    CreateRecess(oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint);

                //Generate small part
                InsertRebarTopSmallPart(ref m_oTopSmallPart);
                string sLoopGUID = m_oModel.GetGUIDByIdentifier(m_oTopSmallPart.Identifier);

                //Create Rebar
                TSM.SingleRebar oLiftingLoopBar = new TSM.SingleRebar();
                InsertRebarInTheModel(oRebarPolygon, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopBar);

                //set rebar size lenght and bending info
                SetLoopSizeLengthAndBendingInfo(oLiftingLoopBar);

                bIsOk = RunCapacityCheck();
                if (!bIsOk)
                {
                    MessageBox.Show(CAPACITY_CHECK_CALCULATION_FAILED);
                }

                if (m_oData.oCapacityCheckValues.bOpenCapacityCheckCalculator)
                {
                    OpenCapacityCheckExternalProgram(sLoopGUID);
                }

                // The work plane is restored only on the success path. An exception before this
                // line leaves the plugin plane active.
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOldTransformationPlane);
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        /// <summary>
        /// Hook radius is the factor times the diameter, e.g. 2.5 * 16 = 40 mm.
        /// </summary>
        private double GetHookBendingRadius()
        {
            return m_oData.oObjects.oLoop.oGeometry.dHookBendingRadiusFactor * m_dBarDiameter;
        }

        private bool SetLoopSizeLengthAndBendingInfo(TSM.SingleRebar oLiftingLoopBar)
        {
            bool bIsOk = true;

            double dRebarLenght = 0;
            string sResult = string.Empty;
            try
            {
                oLiftingLoopBar.GetReportProperty("LENGTH", ref dRebarLenght);

                sResult = "Ø" + oLiftingLoopBar.Size + ", L = " + System.Math.Round(dRebarLenght);

                // More than 8 points means extra bends, and the description gets the extra-bend
                // marker.
                if (oLiftingLoopBar.Polygon.Points.Count > AMOUNT_OF_POLYGON_POINTS_IF_REBAR_HAS_NOT_BEEN_BENT)
                {
                    sResult += ", LISÄTAIVUTUS";
                }

                m_oTopSmallPart.SetUserProperty("PRODUCT_DESCR", sResult);
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        private bool InsertRebarTopSmallPart(ref TSM.Beam oTopSmallPart)
        {
            bool bIsOk = true;

            try
            {
                // Top of the loop bar. The start and end points sit half a diameter either side in
                // X, at the bar centre line half a diameter below the extrusion.
                double dTopOfLoopCenterLine = m_oData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface - 0.5 * m_dBarDiameter;

                T3D.Point oTopSmallPartStartPoint = new T3D.Point(0.5 * m_dBarDiameter, 0, dTopOfLoopCenterLine);
                T3D.Point oTopSmallPartEndPoint = new T3D.Point(-0.5 * m_dBarDiameter, 0, dTopOfLoopCenterLine);

                oTopSmallPart = new TSM.Beam(oTopSmallPartStartPoint, oTopSmallPartEndPoint);
                oTopSmallPart.Profile.ProfileString = m_dBarDiameter + "*" + m_dBarDiameter;
                oTopSmallPart.Material.MaterialString = m_oData.oObjects.oLoop.oAttributes.sGrade;
                oTopSmallPart.Position.Depth = Position.DepthEnum.MIDDLE;
                oTopSmallPart.PartNumber = new NumberingSeries(m_oData.oObjects.oSmallPart.oAttributes.sPrefix, m_oData.oObjects.oSmallPart.oAttributes.iStartNumber);
                oTopSmallPart.AssemblyNumber = new NumberingSeries(m_oData.oObjects.oSmallPart.oAttributes.sPrefix, m_oData.oObjects.oSmallPart.oAttributes.iStartNumber);
                oTopSmallPart.Finish = m_oData.oObjects.oSmallPart.oAttributes.sFinish;
                oTopSmallPart.Name = m_oData.oObjects.oSmallPart.oAttributes.sName;
                oTopSmallPart.Class = m_oData.oObjects.oSmallPart.oAttributes.iClass.ToString();
                oTopSmallPart.Insert();
                oTopSmallPart.SetUserProperty("PRODUCT_CODE", m_oData.oObjects.oSmallPart.oAttributes.sProductCode);
                oTopSmallPart.SetUserProperty("PRODUCT_DESCR", m_oData.oObjects.oSmallPart.oAttributes.sProductDescription);
                oTopSmallPart.SetUserProperty("PRODUCT_WEIGHT", m_oData.oObjects.oSmallPart.oAttributes.dProductWeight);
                oTopSmallPart.SetUserProperty("PRODUCT_UNIT", m_oData.oObjects.oSmallPart.oAttributes.sProductUnit);
                // Ties the top part, and with it the bar it fathers, to the picked element's
                // assembly.
                AddTopSmallPart2UserPickedPartAssembly(oTopSmallPart);
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        private bool AddTopSmallPart2UserPickedPartAssembly(TSM.Beam oTopSmallPart)
        {
            bool bIsOk = true;
            try
            {
                //find existing assembly
                TSM.Assembly oExistingAssembly = m_oInputs.Part.GetAssembly();

                // A failure to add to the assembly is swallowed, so the part still exists as a
                // separate assembly.
                try
                {
                    //Add created part to the found assembly
                    oExistingAssembly.Add(oTopSmallPart.GetAssembly());
                    oExistingAssembly.Modify();
                }
                catch
                {
                }
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        /// <summary>
        /// Cuts a tapered recess centred between the picked level points. It reaches from the
        /// recess height below the origin up to 2 mm above it, so the cut clears the surface.
        /// </summary>
        private bool CreateRecess(T3D.Point oUserPickedLevelLeftPoint, T3D.Point oUserPickedLevelRightPoint)
        {
            bool bIsOk = true;

            //Insert recess in the model
            try
            {
                T3D.Point oStartPoint = new T3D.Point(0, 0, 0);
                oStartPoint.X = 0.5 * (oUserPickedLevelLeftPoint.X + oUserPickedLevelRightPoint.X);
                oStartPoint.Z = -m_oData.oObjects.oRecess.dHeight;
                T3D.Point oEndPoint = new T3D.Point(0, 0, RECESS_VERTICAL_SECURITY);
                oEndPoint.X = 0.5 * (oUserPickedLevelLeftPoint.X + oUserPickedLevelRightPoint.X);

                TSM.Beam oRecessMould = new TSM.Beam(oStartPoint, oEndPoint);
                oRecessMould.Class = BooleanPart.BooleanOperativeClassName;
                oRecessMould.Position.Depth = TSM.Position.DepthEnum.MIDDLE;

                double dLevelLeftAndRightPointDistance = T3D.Distance.PointToPoint(oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint);
                double dRecessSurfaceHorizontalSlopeTotalWidth = 2 * System.Math.Tan(System.Math.Atan(m_oData.oObjects.oRecess.dInclinationWidth / m_oData.oObjects.oRecess.dHeight));

                string sRecessProfileString = RECESS_PROFILE_PREFIX;
                sRecessProfileString += (2 * m_oData.oObjects.oRecess.dOffsetFromBar + dLevelLeftAndRightPointDistance) + "*";
                sRecessProfileString += (2 * m_oData.oObjects.oRecess.dOffsetFromBar) + "*";
                sRecessProfileString += (2 * m_oData.oObjects.oRecess.dOffsetFromBar + dLevelLeftAndRightPointDistance + 2 * m_oData.oObjects.oRecess.dInclinationWidth + 2 * dRecessSurfaceHorizontalSlopeTotalWidth) + "*";
                sRecessProfileString += (2 * m_oData.oObjects.oRecess.dOffsetFromBar + 2 * m_oData.oObjects.oRecess.dInclinationWidth + 2 * dRecessSurfaceHorizontalSlopeTotalWidth);

                oRecessMould.Profile.ProfileString = sRecessProfileString;

                oRecessMould.Insert();

                BooleanPart oRecessBoolean = new BooleanPart();
                oRecessBoolean.Father = m_oInputs.Part;
                oRecessBoolean.SetOperativePart(oRecessMould);
                oRecessBoolean.Insert();
                // The mould is only the shape of the cut. It is removed once the boolean part has
                // been inserted.
                oRecessMould.Delete();
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        /// <summary>
        /// The polygon runs from the right hook tip over the top to the left hook tip; each corner
        /// gets its radius: the hook bends the hook radius, the extra folds the specification's
        /// fold radius and the two top corners the top bending radius of the brochure.
        /// </summary>
        private bool InsertRebarInTheModel(Tekla.Structures.Model.Polygon oRebarPolygon, bool bIsLeftBendingPossible, bool bIsRightBendingPossible, ref TSM.SingleRebar oLiftingLoopBar)
        {
            bool bIsOk = true;

            try
            {
                oLiftingLoopBar.Polygon = oRebarPolygon;
                oLiftingLoopBar.Father = m_oTopSmallPart;
                oLiftingLoopBar.Name = m_oData.oObjects.oSmallPart.oAttributes.sName;
                oLiftingLoopBar.Class = DEFAULT_LOOP_REBAR_CLASS;
                oLiftingLoopBar.Size = m_oData.oObjects.oLoop.oAttributes.sSize;
                oLiftingLoopBar.NumberingSeries.StartNumber = m_oData.oObjects.oSmallPart.oAttributes.iStartNumber;
                oLiftingLoopBar.NumberingSeries.Prefix = m_oData.oObjects.oSmallPart.oAttributes.sPrefix;
                oLiftingLoopBar.Grade = m_oData.oObjects.oLoop.oAttributes.sGrade;
                oLiftingLoopBar.OnPlaneOffsets = new System.Collections.ArrayList();
                oLiftingLoopBar.OnPlaneOffsets.Add(0.0);

                double dHookBendingRadius = GetHookBendingRadius();
                double dExtraFoldingBendingRadius = m_oSpecification.GetRoundBarLoopExtraBendingRadius(m_dBarDiameter);
                double dTopBendingRadius = IxnovanSABrochure.LOOP_TOP_BENDING_RADIUS_FACTOR * m_dBarDiameter;

                // Right hook corner, then (with a fold) the hook start at the fold end, then the
                // bottom corner, which is a fold or, without one, the hook start.
                oLiftingLoopBar.RadiusValues.Add(dHookBendingRadius);
                if (bIsRightBendingPossible)
                {
                    oLiftingLoopBar.RadiusValues.Add(dHookBendingRadius);
                    oLiftingLoopBar.RadiusValues.Add(dExtraFoldingBendingRadius);
                }
                else
                    oLiftingLoopBar.RadiusValues.Add(dHookBendingRadius);
                oLiftingLoopBar.RadiusValues.Add(dTopBendingRadius);
                oLiftingLoopBar.RadiusValues.Add(dTopBendingRadius);
                if (bIsLeftBendingPossible)
                {
                    oLiftingLoopBar.RadiusValues.Add(dExtraFoldingBendingRadius);
                    oLiftingLoopBar.RadiusValues.Add(dHookBendingRadius);
                }
                else
                    oLiftingLoopBar.RadiusValues.Add(dHookBendingRadius);
                oLiftingLoopBar.RadiusValues.Add(dHookBendingRadius);

                oLiftingLoopBar.Insert();
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        /// <summary>
        /// Origin and axes come from the plugin input points, taken into the current plane. Both
        /// axes are negated, which reverses X and Y compared with the picked directions.
        /// </summary>
        private bool CreatePluginCoordinateSystem(ref T3D.CoordinateSystem oPluginCoordinateSystem)
        {
            bool bIsOk = true;

            try
            {
                TransformationPlane currentTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                T3D.Point oPluginCSOriginPointToLocal = currentTransformationPlane.TransformationMatrixToLocal.Transform(m_oInputs.OriginPoint);
                T3D.Point oPluginCSDirectionPoint1ToLocal = currentTransformationPlane.TransformationMatrixToLocal.Transform(m_oInputs.DirectionPoint1);
                T3D.Point oPluginCSDirectionPoint2ToLocal = currentTransformationPlane.TransformationMatrixToLocal.Transform(m_oInputs.DirectionPoint2);

                T3D.Vector oLocalAxisOne = new T3D.Vector(oPluginCSDirectionPoint1ToLocal - oPluginCSOriginPointToLocal);
                T3D.Vector oLocalAxisTwo = new T3D.Vector(oPluginCSDirectionPoint2ToLocal - oPluginCSOriginPointToLocal);

                oPluginCoordinateSystem = new T3D.CoordinateSystem(oPluginCSOriginPointToLocal, -1 * oLocalAxisOne, -1 * oLocalAxisTwo);
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

    }
}
