/*
 * Computes and inserts a strand lifting loop into a picked concrete part of a Tekla Structures
 * model, sizing it with a strand loop capacity check. Initialize must run first. It measures
 * concrete cover around the loop and picks the strand count when the user left it automatic. It
 * then repeats geometry and cover calculations until the bent state and cover values settle or a
 * pass limit is reached. InsertModelObjects uses the geometry calculator built there to insert an
 * optional recess cut, a small top part and one rebar per strand, reruns the check and can start
 * an external calculator program with the results as arguments. Geometric work runs in a temporary
 * plugin coordinate system, and the previous work plane is put back afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using T3D = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using TSC = Tekla.Structures.Model.Operations;
using TSP = Tekla.Structures.Model.Position;
using TSMUI = Tekla.Structures.Model.UI;
using System.Diagnostics;
using System.IO;
using Tekla.Structures;
using Tekla.Structures.Model;
using LiftingLoopCapacityCheck;
using CommonFunctions = ValneMex.CommonFunctions;
using CatalogHandler = ValneMex.CatalogHandler;

namespace LiftingLoopStrand_BL_Namespace
{
    /// <summary>
    /// One instance serves one plugin run. The fields filled in Initialize (model, data, inputs,
    /// specification, capacity checker, geometry calculator, selected strand count and diameter)
    /// are read later by InsertModelObjects, so the two public methods must be called in that order
    /// on the same instance.
    /// </summary>
    public class ModelObjectCreator
    {
        #region Fields

        /// <summary>
        /// Caps the passes of the do-while in Initialize, which continues while the pass counter is
        /// at most this value, so at most 11 passes run. The warning after the loop fires once the
        /// counter reaches 10.
        /// </summary>
        private const int AMOUNTS_OF_LOOPS_ALLOWED_WHEN_SELECTING_STRAND_SIZE = 10;//when anchoring length increases => concrete cover distance decreases => amount of strands stays the same, but anchoring lenght increases => concrete cover decreases =>anchoring lenght increases....
        /// <summary>
        /// Class number given to every strand rebar created by InsertRebarInTheModel.
        /// </summary>
        private const int DEFAULT_LOOP_REBAR_CLASS = 100;
        /// <summary>
        /// A strand count of zero in the loop attributes means the count is chosen by the capacity
        /// check; the constructor also starts the selected count at this value.
        /// </summary>
        private const int NUMBER_OF_STRANDS_AUTOMATIC = 0;
        /// <summary>
        /// Tolerance in mm used to decide that two passes of the cover calculation agree, and to
        /// detect that the bending minimum still holds its Double.MaxValue start value.
        /// </summary>
        private const double CORRECTION_FOR_SOLID_INTERSECTION = 0.1;//intersections cannot be found if they are too precisely at the beginning/end of a line
        /// <summary>
        /// A rebar polygon with more than this many points counts as having extra bends; Initialize
        /// uses this to set the bent flag and the product description gets a marker from it.
        /// </summary>
        private const double AMOUNT_OF_POLYGON_POINTS_IF_REBAR_HAS_NOT_BEEN_BENT = 4;
        /// <summary>
        /// Used two ways: as the depth below the surface (Z = -100) of the simple probe line, and
        /// as the spacing of extra sample points along each polygon segment in the geometry-based
        /// cover calculation.
        /// </summary>
        private const double CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH = 100;//distance between points when calculating concrete cover distance with solid method
        /// <summary>
        /// Half length of each probe line along plugin Y, so every probe line is 20000 mm long and
        /// should cross both side faces of the element.
        /// </summary>
        private const double CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET = 10000;//when using solid method => intersect line goes outside the element
        private const int CONCRETE_COVER_TOLERANCE_CHECK_EVERY_THIS_DISTANCE = 100;//when user defines concrete cover tolerance, tolerance is checked only every 100 mm
        private const double CONCRETE_COVER_THICKNESS_FOR_OPENINGS = 50;//if there are openings under the auxiliar geometry cannot be dropped
        /// <summary>
        /// Value written to the extrusion distance by GetAutomaticExtrusionBasedOnNumberOfStrands
        /// when exactly one strand is selected.
        /// </summary>
        private const double LOOP_AUTOMATIC_TOP_DISTANCE_FOR_1_STRAND = 150;//if user has not defined distance to extrude loop => use predefined distance (150mm for bundle 180mm)
        /// <summary>
        /// Value written to the extrusion distance when two, three or four strands are selected.
        /// </summary>
        private const double LOOP_AUTOMATIC_TOP_DISTANCE_FOR_STRAND_BUNDLE = 180;//if user has not defined distance to extrude loop => use predefined distance (150mm for bundle 180mm)
        /// <summary>
        /// Shown by the simple cover calculation when its probe line finds no intersection with the
        /// part solid.
        /// </summary>
        private const string CONCRETE_COVER_THICKNESS_COULD_NOT_BE_CALCULATED_AUTOMATICALLY = "Concrete cover thickness could not be calculated automatically!\nPlease select cover distance by hand.";
        /// <summary>
        /// Shown by Initialize when the catalog lookup for the selected grade and size fails; the
        /// diameter is then set to -1.
        /// </summary>
        private const string DIAMETER_WITH_SELECTED_GRADE_AND_SIZE_COULD_NOT_BE_FOUND_FROM_CATALOG = "Strand with given grade and size does not exist!";
        /// <summary>
        /// Shown by InsertModelObjects when the final capacity check with the inserted geometry
        /// does not pass.
        /// </summary>
        private const string CAPACITY_CHECK_CALCULATION_FAILED = "Capacity check failed!";
        /// <summary>
        /// Part class values that, together with material type STEEL, keep a part out of the cast
        /// unit weight in AddPartWeight.
        /// </summary>
        private const string CLASS_100 = "100";
        private const string CLASS_101 = "101";

        /// <summary>
        /// Profile string for the helper beams created by InsertAuxiliarBeamsInTheModel.
        /// </summary>
        private const string AUXILIAR_BEAM_PROFILE = "D30";
        private const double HORIZONTAL_REBAR_SEGMENT_EPSILON = 2;
        /// <summary>
        /// Z coordinate of the recess mould end point, so the cut reaches 2 mm above the plugin
        /// origin plane.
        /// </summary>
        private const double RECESS_VERTICAL_SECURITY = 2;
        /// <summary>
        /// First characters of the recess profile string; CreateRecess appends four dimensions
        /// separated by "*".
        /// </summary>
        private const string RECESS_PROFILE_PREFIX = "PRMD";
        private const double LARGE_VALUE = 10000;

        private const double STRAIGHT_ANGLE_IN_RADIANS = 1.570796;

        /// <summary>
        /// Subfolder name appended to the model folder to form the results path passed to the
        /// external calculator.
        /// </summary>
        private const string SUBFOLDER_FOR_ANALYSIS_FILES = "Analysis";

        /// <summary>
        /// Advanced option read by GetCapacityCheckProgramPath to find the bin folder.
        /// </summary>
        private const string ENVIRONMENTAL_VARIABLE_XS_BIN = "XSBIN";//path to tekla \bin folder

        /// <summary>
        /// Relative folder under the bin folder where the external calculator is looked for; the
        /// trailing backslash is handled by the separator replacement in
        /// GetCapacityCheckProgramPath.
        /// </summary>
        private const string CAPACITY_CHECK_PATH_UNDER_BIN_FOLDER = @"applications\RT_Betoniteollisuus\LiftingLoopStrandCapacityCheck\";

        /// <summary>
        /// Executable started by OpenCapacityCheckExternalProgram; its name without extension is
        /// also the process name used when closing running copies.
        /// </summary>
        private const string CAPACITY_CHECK_EXTERNAL_PROGRAM_NAME = "LiftingLoopStrandCapacityCheck.exe";

        /// <summary>
        /// Passed as the language argument to the external calculator.
        /// </summary>
        private const string CAPACITY_CHECK_CALCULATOR_LANGUAGE_ENGLISH = "English";

        /// <summary>
        /// Model connection created in Initialize; used for work plane switching, GUID lookup and
        /// passed into the geometry calculator.
        /// </summary>
        private Tekla.Structures.Model.Model m_oModel;

        /// <summary>
        /// Plugin input and output data; Initialize and the cover methods write computed cover,
        /// bent state and extrusion values into it, and the capacity check reads them back.
        /// </summary>
        private ModelObjectCreatorData m_oData;
        /// <summary>
        /// Picked part plus the origin and two direction points that define the plugin coordinate
        /// system.
        /// </summary>
        private Inputs m_oInputs;

        /// <summary>
        /// Starts as an empty beam in Initialize and is replaced by the inserted top part in
        /// InsertRebarTopSmallPart; it is the father of every strand rebar and its identifier gives
        /// the GUID sent to the external program.
        /// </summary>
        private Tekla.Structures.Model.Beam m_oTopSmallPart;
        /// <summary>
        /// Source of partial factors and steel strengths used when filling the capacity check data.
        /// </summary>
        private ConcreteElementLiftingLoopsAndAnchors2010 m_oSpecification;

        /// <summary>
        /// Capacity checker reinitialised with fresh data on every RunCapacityCheck call.
        /// </summary>
        private StrandLoopCapacityCheck m_oCapacityCheck;

        /// <summary>
        /// Rebuilt on each Initialize pass with the current diameter and short-anchoring flag;
        /// InsertModelObjects uses the last one built, so Initialize must have reached it.
        /// </summary>
        private RebarGeometryCalculation m_oRebarGeometryCalculator;

        /// <summary>
        /// Strand count actually used; passed by ref into TryChangeNumberOfStrandsToBeStrongEnough,
        /// so each trial count is visible to RunCapacityCheck through this field.
        /// </summary>
        private int m_iSelectedNumberOfStrands;

        /// <summary>
        /// -1 until set. SetNumberOfStrandsDependentValues sets the nominal value from the size
        /// string, 2 for unknown sizes, and the catalog lookup in Initialize then replaces it with
        /// the actual diameter.
        /// </summary>
        private double m_dStrandDiameter;
        private bool m_bCreateErroreusStrandLoopWithShortAnchoringLenght;//when capacity check fails and plugin does a recalculation

        #endregion Fields

        /// <summary>
        /// Starts with automatic strand count, no diameter and normal anchoring; all other state is
        /// created in Initialize.
        /// </summary>
        public ModelObjectCreator()
        {
            m_iSelectedNumberOfStrands = NUMBER_OF_STRANDS_AUTOMATIC;

            m_dStrandDiameter = -1;
            m_bCreateErroreusStrandLoopWithShortAnchoringLenght = false;
        }

        #region NumberOfStrandsAutomatically

        /// <summary>
        /// Builds fresh capacity check data from the current fields and runs the check against the
        /// cast unit weight. Because it reads m_iSelectedNumberOfStrands, m_dStrandDiameter and the
        /// cover values in m_oData, those must be set before each call. Returns false when the data
        /// is not complete or the checker rejects it.
        /// </summary>
        private bool RunCapacityCheck()
        {
            bool bIsOk = false;

            StrandLoopCapacityCheckData oCapacityCheckData = new StrandLoopCapacityCheckData();
            double dCastUnitWeight = 0;
            // The return value is not used; the weight is whatever CalculateCastUnitWeight managed
            // to sum before any exception.
            CalculateCastUnitWeight(ref dCastUnitWeight);
            if (FillCapacityCheckData(ref oCapacityCheckData) && m_oCapacityCheck.Initialize(oCapacityCheckData))
            {
                bIsOk = m_oCapacityCheck.RunCapacityCheck(dCastUnitWeight);
            }

            return bIsOk;
        }

        /// <summary>
        /// Sums WEIGHT report values: the assembly main part, each secondary through AddPartWeight,
        /// and the main part of each subassembly. Any exception stops the summing but keeps the
        /// partial total, and the method returns true in every case.
        /// </summary>
        private bool CalculateCastUnitWeight(ref double dCastUnitWeight)
        {
            try
            {
                dCastUnitWeight = 0;

                // Overwrites the zero with the main part weight; the later loops add onto it.
                m_oInputs.Part.GetAssembly().GetMainPart().GetReportProperty("WEIGHT", ref dCastUnitWeight);

                // Get all children of the assmebly
                ModelObjectEnumerator oChildObjectEnum = m_oInputs.Part.GetAssembly().GetChildren();

                System.Collections.ArrayList oModelObjectArrayList = new System.Collections.ArrayList();
                oModelObjectArrayList = m_oInputs.Part.GetAssembly().GetSecondaries();

                ArrayList oSubAssemblyArrayList = new ArrayList();
                oSubAssemblyArrayList = m_oInputs.Part.GetAssembly().GetSubAssemblies();

                for (int i = 0; i < oModelObjectArrayList.Count; i++)
                {
                    ModelObject oModelObject = oModelObjectArrayList[i] as ModelObject;

                    // A secondary that is not a Part becomes null here, and AddPartWeight then
                    // catches the resulting exception and adds nothing for it.
                    Part oPart = oModelObject as Part;

                    AddPartWeight(ref dCastUnitWeight, oPart);
                }

                //get attached weights of subassemblies
                for (int i = 0; i < oSubAssemblyArrayList.Count; i++)
                {
                    ModelObject oModelObject = oSubAssemblyArrayList[i] as ModelObject;

                    // Only the main part weight of a subassembly is added, and it goes through the
                    // same steel class filter as secondaries.
                    AddPartWeight(ref dCastUnitWeight, (oModelObject as TSM.Assembly).GetMainPart() as TSM.Part);

                }

            }

            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Adds a part's WEIGHT to the running total unless it is STEEL with class 100 or 101. For
        /// example, a 2500 kg concrete secondary is added, a steel part of class 100 is skipped,
        /// and a steel part of class 2 is added. A failing report query or a null part leaves the
        /// total unchanged.
        /// </summary>
        private void AddPartWeight(ref double dCastUnitWeight, Part oPart)
        {
            try
            {
                string sMaterial = string.Empty;
                oPart.GetReportProperty("MATERIAL_TYPE", ref sMaterial);

                string sClass = "";
                oPart.GetReportProperty("CLASS_ATTR", ref sClass);

                //steel can be weaker than concrete in lifting loop capacity check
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
        /// Tries 1, 2, 3 and 4 strands in that order and stops at the first count that passes the
        /// capacity check. Each trial first recomputes diameter and cover for that count. If all
        /// four fail it returns false with the count left at 4.
        /// </summary>
        private bool TryChangeNumberOfStrandsToBeStrongEnough(double dConcreteSurfaceDistanceOnStraightPart, double dConcreteSurfaceDistanceAtBending, ref int iSelectedNumberOfStrands)
        {
            bool bIsOk = false;

            iSelectedNumberOfStrands = 1;
            SetNumberOfStrandsDependentValues(iSelectedNumberOfStrands, dConcreteSurfaceDistanceOnStraightPart, dConcreteSurfaceDistanceAtBending);

            bIsOk = RunCapacityCheck();
            if (!bIsOk)
            {
                iSelectedNumberOfStrands = 2;
                SetNumberOfStrandsDependentValues(iSelectedNumberOfStrands, dConcreteSurfaceDistanceOnStraightPart, dConcreteSurfaceDistanceAtBending);
                bIsOk = RunCapacityCheck();
            }

            if (!bIsOk)
            {
                iSelectedNumberOfStrands = 3;
                SetNumberOfStrandsDependentValues(iSelectedNumberOfStrands, dConcreteSurfaceDistanceOnStraightPart, dConcreteSurfaceDistanceAtBending);
                bIsOk = RunCapacityCheck();
            }

            if (!bIsOk)
            {
                iSelectedNumberOfStrands = 4;
                SetNumberOfStrandsDependentValues(iSelectedNumberOfStrands, dConcreteSurfaceDistanceOnStraightPart, dConcreteSurfaceDistanceAtBending);
                bIsOk = RunCapacityCheck();
            }

            return bIsOk;
        }

        /// <summary>
        /// Sets the nominal diameter from the loop size string. In automatic cover mode it turns
        /// surface distances into cover by subtracting half the bundle width: surface distance 40
        /// with 2 strands of 12.5 gives 40 - 0.5·2·12.5 = 27.5. In manual mode the given values are
        /// copied unchanged. An unrecognised size only sets the diameter to 2 and leaves the cover
        /// values as they were.
        /// </summary>
        private void SetNumberOfStrandsDependentValues(int iSelectedNumberOfStrands, double dConcreteSurfaceDistanceOnStraightPart, double dConcreteSurfaceDistanceAtBending)
        {
            try
            {
                if (m_oData.oObjects.oLoop.oAttributes.sSize == "9.3")
                {
                    m_dStrandDiameter = 9.3;
                    if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                    }
                    else
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending;
                    }
                }
                else if (m_oData.oObjects.oLoop.oAttributes.sSize == "9.6")
                {
                    m_dStrandDiameter = 9.6;
                    if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                    }
                    else
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending;
                    }
            }
                else if (m_oData.oObjects.oLoop.oAttributes.sSize == "12.5")
                {
                    m_dStrandDiameter = 12.5;
                    if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                    }
                    else
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending;
                    }
            }
                else if (m_oData.oObjects.oLoop.oAttributes.sSize == "12.9")
                {
                    m_dStrandDiameter = 12.9;
                    if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending - 0.5 * iSelectedNumberOfStrands * m_dStrandDiameter;
                    }
                    else
                    {
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending;
                    }
            }
                else
                {
                    m_dStrandDiameter = 2;
                }
            }
            catch
            {

            }
        }

        #endregion NumberOfStrandsAutomatically

        /// <summary>
        /// Prepares everything InsertModelObjects needs and returns false if any exception escapes,
        /// in which case fields may be partly set. Each pass picks or applies the strand count,
        /// looks up the catalog diameter, builds the geometry calculator, sets the extrusion, gets
        /// the rebar polygon to learn whether it is bent, and in automatic cover mode recomputes
        /// cover from the polygon. Passes repeat while cover has not settled or the bent state
        /// changed.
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
                m_oCapacityCheck = new StrandLoopCapacityCheck();
                m_oSpecification = new ConcreteElementLiftingLoopsAndAnchors2010();

                double dConcreteSurfaceDistanceOnStraightPart = 0;
                double dConcreteSurfaceDistanceAtBending = 0;
                // The first pass always assumes an unbent strand; the polygon check below corrects
                // this and forces another pass if needed.
                m_oData.oCapacityCheckValues.bIsStrandBent = false;

                if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
                {
                    // Both starting distances come from the same single probe line below the
                    // origin, so they are equal on the first pass until the polygon-based
                    // calculation refines them.
                    dConcreteSurfaceDistanceOnStraightPart = CalculateConcreteSurfaceDistanceForLiftingLoopSimpleVersion();
                    dConcreteSurfaceDistanceAtBending = CalculateConcreteSurfaceDistanceForLiftingLoopSimpleVersion();
                }
                else
                {
                    dConcreteSurfaceDistanceOnStraightPart = m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart;
                    dConcreteSurfaceDistanceAtBending = m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending;
                }

                // Stays true until two consecutive polygon-based cover results agree within
                // tolerance.
                bool bCalculateConcreteSurfaceDistanceComplexWay = true;
                
                bool bReCalculationIsNeeded = false;
                int iLoops = 0;

                // Holds the count chosen on each automatic pass so the loop can stop when counts
                // repeat or cycle.
                List<int> lTestedNumberOfStrands = new List<int>();

                do
                {
                    bReCalculationIsNeeded = false;

                    if (m_oData.oObjects.oLoop.oAttributes.iNumberOfStrands == 0)
                    {
                        // m_iSelectedNumberOfStrands is passed by ref, so the field holds each
                        // trial count while the check runs.
                        if (TryChangeNumberOfStrandsToBeStrongEnough(dConcreteSurfaceDistanceOnStraightPart, dConcreteSurfaceDistanceAtBending, ref m_iSelectedNumberOfStrands))
                        {
                            UseRealAnchoringLenghtBasedOnUserInterfaceValues();
                        }
                        else
                        {
                            // No count from 1 to 4 passed: the loop is made with one strand and
                            // the short-anchoring flag set, and dependent values are recomputed
                            // for one strand.
                            SetStrandAnchoringLenghtSmallWhenCapacityCheckFails();
                            m_iSelectedNumberOfStrands = 1;
                            SetNumberOfStrandsDependentValues(m_iSelectedNumberOfStrands, dConcreteSurfaceDistanceOnStraightPart, dConcreteSurfaceDistanceAtBending);
                        }

                        lTestedNumberOfStrands.Add(m_iSelectedNumberOfStrands);
                    }
                    else
                    {
                        // With a manual count the check is not used to pick the count; only
                        // diameter and cover are updated.
                        SetNumberOfStrandsDependentValues(m_oData.oObjects.oLoop.oAttributes.iNumberOfStrands, dConcreteSurfaceDistanceOnStraightPart, dConcreteSurfaceDistanceAtBending);
                        m_iSelectedNumberOfStrands = m_oData.oObjects.oLoop.oAttributes.iNumberOfStrands;

                    }

                    // Size "2" is the value for which no catalog lookup is made, keeping the
                    // diameter already set.
                    if (m_oData.oObjects.oLoop.oAttributes.sSize != "2")
                    {
                        if (!CatalogHandler.GetRebarActualDiameter(ref m_dStrandDiameter, oData.oObjects.oLoop.oAttributes.sGrade, oData.oObjects.oLoop.oAttributes.sSize, CatalogHandler.eRebarUsages.MAIN_BAR))
                        {
                            MessageBox.Show(DIAMETER_WITH_SELECTED_GRADE_AND_SIZE_COULD_NOT_BE_FOUND_FROM_CATALOG);
                            m_dStrandDiameter = -1;
                        }
                    }

                    // A new calculator each pass so the polygon reflects the latest diameter,
                    // extrusion and anchoring flag.
                    m_oRebarGeometryCalculator = new RebarGeometryCalculation(m_oModel, m_oSpecification, m_oInputs, m_oData, m_dStrandDiameter, m_bCreateErroreusStrandLoopWithShortAnchoringLenght);

                    if (m_oData.oObjects.oLoop.oAttributes.iNumberOfStrands == 0)
                    {
                        // For example [2, 2]: the same count twice in a row means another pass
                        // would give the same result, so the loop ends before geometry is
                        // recomputed.
                        if (AreLastTwoStrandAmountsSame(lTestedNumberOfStrands))
                        {
                            break;//endless loop
                        }
                        else if (WasLatestSelectedAmountOfStrandsAcceptedEarlier(lTestedNumberOfStrands))
                        {
                            SetStrandAnchoringLenghtSmallWhenCapacityCheckFails();
                            break;//endless loop
                        }
                    }

                    // The automatic extrusion depends on the selected count; a count outside 1 to
                    // 4 leaves the -1 sentinel and the stored extrusion unchanged.
                    if (oData.oObjects.oLoop.oGeometry.bAutomaticExtrusionFromConcreteSurface)
                    {
                        double dAutomaticExtrusionBasedOnNumberOfStrands = -1;
                        GetAutomaticExtrusionBasedOnNumberOfStrands(ref dAutomaticExtrusionBasedOnNumberOfStrands);
                        if (dAutomaticExtrusionBasedOnNumberOfStrands != -1)
                        {
                            oData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface = dAutomaticExtrusionBasedOnNumberOfStrands;
                        }
                    }

                    Tekla.Structures.Model.Polygon oRebarPolygon = new Tekla.Structures.Model.Polygon();
                    GetRebarPolygon(ref oRebarPolygon);

                    // A change in the bent state in either direction forces another pass, because
                    // the capacity check and cover values depend on it.
                    if (oRebarPolygon.Points.Count > AMOUNT_OF_POLYGON_POINTS_IF_REBAR_HAS_NOT_BEEN_BENT)
                    {
                        if (!m_oData.oCapacityCheckValues.bIsStrandBent)//if rebar is bent repeat calculation by using bent value
                        {
                            bReCalculationIsNeeded = true;
                        }

                        m_oData.oCapacityCheckValues.bIsStrandBent = true;
                    }
                    else
                    {
                        if (m_oData.oCapacityCheckValues.bIsStrandBent)//if rebar is bent repeat calculation by using not bent value
                        {
                            bReCalculationIsNeeded = true;
                        }

                        m_oData.oCapacityCheckValues.bIsStrandBent = false;
                    }

                    // The polygon-based pass replaces the surface distances, and cover is again
                    // distance minus half the bundle width using the current count and diameter.
                    if (m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic)
                    {
                        CalculateConcreteSurfaceDistanceComplexApproach(oRebarPolygon, ref bCalculateConcreteSurfaceDistanceComplexWay, ref dConcreteSurfaceDistanceOnStraightPart, ref dConcreteSurfaceDistanceAtBending);

                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending = dConcreteSurfaceDistanceAtBending - 0.5 * m_iSelectedNumberOfStrands * m_dStrandDiameter;
                        m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart = dConcreteSurfaceDistanceOnStraightPart - 0.5 * m_iSelectedNumberOfStrands * m_dStrandDiameter;
                    }

                    iLoops++;

                } while (((bCalculateConcreteSurfaceDistanceComplexWay && m_oData.oCapacityCheckValues.bConcreteCoverThicknessAutomatic) || bReCalculationIsNeeded) && iLoops <= AMOUNTS_OF_LOOPS_ALLOWED_WHEN_SELECTING_STRAND_SIZE);

                // Also reached when the loop converged on its tenth pass; the calculator is
                // rebuilt with the final diameter and flag before the message.
                if (iLoops >= AMOUNTS_OF_LOOPS_ALLOWED_WHEN_SELECTING_STRAND_SIZE)
                {
                    m_oRebarGeometryCalculator = new RebarGeometryCalculation(m_oModel, m_oSpecification, m_oInputs, m_oData, m_dStrandDiameter, m_bCreateErroreusStrandLoopWithShortAnchoringLenght);
                    MessageBox.Show("Could not calculate strand size! Please contact person responsible for this plugin");
                }
            }
            catch
            {
                bInitialized = false;
            }

            return bInitialized;
        }

        /// <summary>
        /// Gets the rebar polygon from the current calculator in plugin coordinates. The bending
        /// flags and level points it also returns are discarded here. The previous work plane is
        /// restored after the catch, so it is put back even when the calculator throws; in that
        /// case the polygon may be empty and counts as unbent.
        /// </summary>
        private void GetRebarPolygon(ref Tekla.Structures.Model.Polygon oRebarPolygon)
        {
            //Set the plugin coordinate system temporarily as the current one to enter the 
            //remaining data points into the model
            TransformationPlane oOldTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                T3D.CoordinateSystem oPluginCoordinateSystem = new T3D.CoordinateSystem();
                CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);
                TransformationPlane oPluginCoordinateSystemAsTransformationPlane = new TransformationPlane(oPluginCoordinateSystem);

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginCoordinateSystemAsTransformationPlane);

                oRebarPolygon = new Tekla.Structures.Model.Polygon();

                bool bIsLeftBendingPossible = true;
                bool bIsRightBendingPossible = true;

                T3D.Point oUserPickedLevelLeftPoint = new T3D.Point();
                T3D.Point oUserPickedLevelRightPoint = new T3D.Point();


                m_oRebarGeometryCalculator.GetRebarPolygon(ref bIsLeftBendingPossible, ref bIsRightBendingPossible,
                    ref oUserPickedLevelLeftPoint, ref oUserPickedLevelRightPoint, ref oRebarPolygon);
            }
            catch
            {

            }

            m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOldTransformationPlane);
        }

        /// <summary>
        /// Clears the short-anchoring flag so the next geometry calculator uses the normal
        /// anchoring length.
        /// </summary>
        private void UseRealAnchoringLenghtBasedOnUserInterfaceValues()
        {
            try
            {
                m_bCreateErroreusStrandLoopWithShortAnchoringLenght = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// True only when the list has at least two entries and the last two are equal, for example
        /// [1, 3, 3].
        /// </summary>
        private bool AreLastTwoStrandAmountsSame(List <int> lTestedNumberOfStrands)
        {
            bool bStrandAmountsWasSame = false;

            try
            {
                if (lTestedNumberOfStrands.Count >= 2 && lTestedNumberOfStrands[lTestedNumberOfStrands.Count - 2] == lTestedNumberOfStrands[lTestedNumberOfStrands.Count - 1])
                {
                    bStrandAmountsWasSame = true;//end loop if two recalculations led to the same result => if last iteration number of strands was used earlier, endless loop somewhere
                }
            }
            catch
            {

            }

            return bStrandAmountsWasSame;
        }

        /// <summary>
        /// Compares the last entry with every entry except its immediate predecessor, which
        /// AreLastTwoStrandAmountsSame already covers. [3, 4, 3] gives true, [3, 4] gives false
        /// because fewer than three entries exist.
        /// </summary>
        private bool WasLatestSelectedAmountOfStrandsAcceptedEarlier(List<int> lTestedNumberOfStrands)
        {
            bool bIsOk = false;

            try
            {
                if (lTestedNumberOfStrands.Count >= 3)
                {
                    for (int i = lTestedNumberOfStrands.Count - 3; i >= 0; i--)
                    {
                        if (lTestedNumberOfStrands[lTestedNumberOfStrands.Count - 1] == lTestedNumberOfStrands[i])
                        {
                            bIsOk = true;
                        }
                    }
                }
            }
            catch
            {

            }

            return bIsOk;
        }

        /// <summary>
        /// Sets the count to one and raises the flag that the next geometry calculator receives.
        /// </summary>
        private void SetStrandAnchoringLenghtSmallWhenCapacityCheckFails()
        {
            try
            {
                m_iSelectedNumberOfStrands = 1;
                m_bCreateErroreusStrandLoopWithShortAnchoringLenght = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces both surface distances with the polygon-based results. When both new values are
        /// within 0.1 mm of the previous ones, it also clears the flag that keeps Initialize
        /// looping. If the calculation throws, the distances and the flag stay as they were.
        /// </summary>
        private void CalculateConcreteSurfaceDistanceComplexApproach(Tekla.Structures.Model.Polygon oRebarPolygon, ref bool bCalculateConcreteSurfaceDistanceComplexWay, ref double dConcreteSurfaceDistanceOnStraightPart, ref double dConcreteSurfaceDistanceAtBending)
        {
            try
            {
                //find smallest distance in both approaches
                double dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartComplexApproach = 0;
                double dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach = 0;
                CalculateConcreteSurfaceDistanceForLiftingLoopBasedOnLoopGeometry(ref dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartComplexApproach, ref dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach, oRebarPolygon);

                //if not using tolerance check => when there are many bendings concrete cover distance is only calculated from straight area
                if (System.Math.Abs(dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartComplexApproach - dConcreteSurfaceDistanceOnStraightPart) <= CORRECTION_FOR_SOLID_INTERSECTION &&
                   System.Math.Abs(dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach - dConcreteSurfaceDistanceAtBending) <= CORRECTION_FOR_SOLID_INTERSECTION)
                {
                    bCalculateConcreteSurfaceDistanceComplexWay = false;
                    dConcreteSurfaceDistanceOnStraightPart = dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartComplexApproach;
                    dConcreteSurfaceDistanceAtBending = dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach;
                }
                else
                {
                    dConcreteSurfaceDistanceOnStraightPart = dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartComplexApproach;
                    dConcreteSurfaceDistanceAtBending = dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Probes each polygon point, and on each segment extra points every 100 mm toward the next
        /// point, with a line along plugin Y. It keeps the smallest non-zero absolute Y of the
        /// solid intersections, split between bending points and straight points. A bending minimum
        /// never found becomes 0; a straight minimum never found stays Double.MaxValue.
        /// </summary>
        private void CalculateConcreteSurfaceDistanceForLiftingLoopBasedOnLoopGeometry(ref double dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartComplexApproach,
            ref double dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach, Tekla.Structures.Model.Polygon oRebarPolygon)
        {
            double dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartCalculationMethodSolid = Double.MaxValue;
            double dSmallestCalculatedConcreteSurfaceDistanceAtBendingCalculationMethodSolid = Double.MaxValue;

            TransformationPlane oOldTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                T3D.CoordinateSystem oPluginCoordinateSystem = new T3D.CoordinateSystem();
                CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);
                TransformationPlane oPluginCoordinateSystemAsTransformationPlane = new TransformationPlane(oPluginCoordinateSystem);

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginCoordinateSystemAsTransformationPlane);


                // Returns null for part types other than Beam, PolyBeam and ContourPlate; GetSolid
                // then throws and the catch leaves both outputs at their incoming values.
                TSM.Part oInputPart = GetPartPartOfModelObject(m_oInputs.Part);
                Solid oInputPartSolid = oInputPart.GetSolid();

                //loop through every point of lifting loop
                for (int i = 0; i < oRebarPolygon.Points.Count; i++)
                {
                    int iMiddlePointAmount = 0;
                    double dLineDistance;

                    // The last point has no following segment, so it gets no extra sample points
                    // and is probed once.
                    if (i < oRebarPolygon.Points.Count - 1)
                    {
                        dLineDistance = Tekla.Structures.Geometry3d.Distance.PointToPoint(oRebarPolygon.Points[i] as Tekla.Structures.Geometry3d.Point, oRebarPolygon.Points[i + 1] as Tekla.Structures.Geometry3d.Point) / CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH - 1;

                        // Number of extra points inside the segment: 350 mm gives 350/100 - 1 =
                        // 2.5, ceiling 3 points at 100, 200 and 300 mm; 100 mm gives 0; 50 mm
                        // gives ceiling of -0.5, which is 0.
                        iMiddlePointAmount = System.Convert.ToInt32(System.Math.Ceiling(dLineDistance));
                    }

                    //increase concrete cover calculation tolerance
                    int j = 0;
                    // A do-while, so j = 0 (the polygon point itself) is always probed even when
                    // no extra points are needed.
                    do
                    {
                        T3D.Point oCheckConcreteCoverToleranceOnThisPoint = new T3D.Point(oRebarPolygon.Points[i] as T3D.Point);

                        GetSurfaceDistanceCheckPoint(ref oCheckConcreteCoverToleranceOnThisPoint, oRebarPolygon, i, j);

                        // Only points below Z = 0 of the plugin system are probed; points at or
                        // above it are skipped.
                        if (oCheckConcreteCoverToleranceOnThisPoint.Z < 0)//if rebar coordinate is not in initial concrete cover level -> concrete surface distance can't be calculated
                        {
                            T3D.LineSegment oLineSegmentPerpendicularToElementSides = new T3D.LineSegment();

                            GetLineSegmentPerpendicularToElementSidesInsideElement(ref oLineSegmentPerpendicularToElementSides, oInputPart, oCheckConcreteCoverToleranceOnThisPoint);

                            ArrayList aIntersectionPoints = new ArrayList();
                            aIntersectionPoints = oInputPartSolid.Intersect(oLineSegmentPerpendicularToElementSides);
                            if (aIntersectionPoints.Count > 0)
                            {
                                //Ignore
                                //- if the lifting loop has been left inside opening when concrete element was made with boolean cut operation((!))
                                //- counting when length of 2 between oIntersectionPoints.. == 2 * tekla tolerance/precision
                                if(!LoopOutSideElement(aIntersectionPoints))
                                {
                                    for (int j2 = 0; j2 < aIntersectionPoints.Count; j2++)
                                    {
                                        //don't count underside cover for bending (m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart)
                                        //middle points often have different behaviour => eg when they coincide with bending => in those cases ignore point
                                        if (CheckIfAtBendingtPoint(i, j, oRebarPolygon))
                                        {
                                            // Absolute Y is the distance of the intersection from
                                            // the plugin XZ plane; zero values are skipped so an
                                            // intersection lying on that plane does not count as
                                            // cover.
                                            if (System.Math.Abs((aIntersectionPoints[j2] as T3D.Point).Y) < dSmallestCalculatedConcreteSurfaceDistanceAtBendingCalculationMethodSolid && System.Math.Abs((aIntersectionPoints[j2] as T3D.Point).Y) > 0)
                                            {
                                                dSmallestCalculatedConcreteSurfaceDistanceAtBendingCalculationMethodSolid = System.Math.Abs((aIntersectionPoints[j2] as T3D.Point).Y);
                                            }

                                        }
                                        else
                                        {
                                            if (System.Math.Abs((aIntersectionPoints[j2] as T3D.Point).Y) < dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartCalculationMethodSolid && System.Math.Abs((aIntersectionPoints[j2] as T3D.Point).Y) > 0)
                                            {
                                                dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartCalculationMethodSolid = System.Math.Abs((aIntersectionPoints[j2] as T3D.Point).Y);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        j++;
                    } while (j <= iMiddlePointAmount);
                }

                dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartComplexApproach = dSmallestCalculatedConcreteSurfaceDistanceOnStraightPartCalculationMethodSolid;

                // The bending minimum still equal to its start value means no bending point gave a
                // valid intersection.
                if (System.Math.Abs(dSmallestCalculatedConcreteSurfaceDistanceAtBendingCalculationMethodSolid - double.MaxValue) < CORRECTION_FOR_SOLID_INTERSECTION)
                {
                    dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach = 0;
                }
                else
                {
                    dSmallestCalculatedConcreteSurfaceDistanceAtBendingComplexApproach = dSmallestCalculatedConcreteSurfaceDistanceAtBendingCalculationMethodSolid;
                }
            }
            catch
            {

            }

            // Restores the caller's work plane even when the probing threw.
            m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOldTransformationPlane);
        }

        /// <summary>
        /// Marks a sample as a bending point only when it is the polygon point itself (extra index
        /// 0) at the second or second-to-last polygon index. For a six-point polygon that is
        /// indices 1 and 4; every extra point counts as straight.
        /// </summary>
        private bool CheckIfAtBendingtPoint(int iRebarPolygonIndex, int iMiddlePointIndex, Tekla.Structures.Model.Polygon oRebarPolygon)
        {
            bool bIsAtBending = false;

            try
            {
                //- if middle point index == 0 => at rebar polygon point
                //- if rebar polygon index == 1 or points.count - 2 => line between two straight areas => this is an edge case => this usuall coincidence with points of bending => ignote to get better accuracy
                if(iMiddlePointIndex == 0 && (iRebarPolygonIndex == 1 || iRebarPolygonIndex == oRebarPolygon.Points.Count - 2))
                {
                    bIsAtBending = true;
                }
            }
            catch
            {

            }

            return bIsAtBending;
        }

        /// <summary>
        /// Returns a copy of the polygon point, moved toward the next point by index × 100 mm when
        /// the index is positive and a next point exists. For a segment from (0,0,-500) to
        /// (0,0,-100), index 2 gives (0,0,-300). On exception the copy of the polygon point is
        /// kept.
        /// </summary>
        private void GetSurfaceDistanceCheckPoint(ref T3D.Point oCheckConcreteCoverToleranceOnThisPoint, Tekla.Structures.Model.Polygon oRebarPolygon, int iRebarPolygonIndex, int iMiddlePointIndex)
        {
            try
            {
                oCheckConcreteCoverToleranceOnThisPoint = new T3D.Point(oRebarPolygon.Points[iRebarPolygonIndex] as T3D.Point);

                //Add points inside rebar polygon to increase concrete cover distance calculation tolerance, is done every 100 mm
                if (iMiddlePointIndex > 0 && iRebarPolygonIndex < oRebarPolygon.Points.Count - 1)
                {
                    T3D.Point oNextPoint = new T3D.Point(oRebarPolygon.Points[iRebarPolygonIndex + 1] as T3D.Point);
                    T3D.Point oCurrentPoint = new T3D.Point(oRebarPolygon.Points[iRebarPolygonIndex] as T3D.Point);

                    T3D.Vector oNextPointToCurrentVector = new T3D.Vector(oNextPoint - oCurrentPoint);
                    // Normalize with a length argument scales the vector to that length, here the
                    // distance of this sample from the polygon point.
                    oNextPointToCurrentVector.Normalize(iMiddlePointIndex * CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH);
                    oCheckConcreteCoverToleranceOnThisPoint = oCheckConcreteCoverToleranceOnThisPoint + oNextPointToCurrentVector;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closes running copies of the calculator, builds its folder from the bin setting, adds
        /// the argument string and starts it without waiting. Any exception shows the folder and
        /// returns false. The GUID identifies the inserted top part to the program.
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
                // The exe is found in the folder built from the advanced option XSBIN, which is
                // also the working directory.
                oProcessStartInfo.FileName = System.IO.Path.Combine(sOpenedProgramPath, CAPACITY_CHECK_EXTERNAL_PROGRAM_NAME);
                oProcessStartInfo.WorkingDirectory = sOpenedProgramPath;

                SetCapacityCheckDataIntoParameters(ref oProcessStartInfo, sGUID);

                Process.Start(oProcessStartInfo);

            }
            catch
            {
                MessageBox.Show("Could not open Lifting Loop Capacity Check (LiftingLoopStrandCapacityCheck.exe) from " + sOpenedProgramPath);
                bIsOpenedOk = false;
            }

            return bIsOpenedOk;
        }

        /// <summary>
        /// Kills every process with the calculator's name, including copies not started by this
        /// run. An exception stops the loop and shows a message; the caller then still tries to
        /// start a new copy.
        /// </summary>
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
                MessageBox.Show("Error closing LiftingLoopStrandCapacityCheck.exe");
            }
        }

        /// <summary>
        /// Appends positional, space-separated arguments the external program must read in this
        /// order: opening angle, rotation angle, strand count, diameter, grade, bent within pipe,
        /// strand bent, dynamic coefficient, good bond, lifting strength, straight cover, bending
        /// cover, cover tolerance, lifting angle, device diameter, loop weight percent, language,
        /// results path, GUID. Angles are in degrees, flags are "Yes" or "No", and numbers use
        /// default formatting for the current culture.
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
                processStartInfo.Arguments += m_iSelectedNumberOfStrands;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_dStrandDiameter;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oObjects.oLoop.oAttributes.sGrade;
                processStartInfo.Arguments += " ";
                if (m_oData.oCapacityCheckValues.bBentWithinPipe)
                    processStartInfo.Arguments += "Yes";
                else
                    processStartInfo.Arguments += "No";
                processStartInfo.Arguments += " ";
                if (m_oData.oCapacityCheckValues.bIsStrandBent)
                    processStartInfo.Arguments += "Yes";
                else
                    processStartInfo.Arguments += "No";
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dDynamicCoefficient;
                processStartInfo.Arguments += " ";
                if (m_oData.oCapacityCheckValues.oMaterial.oConcrete.bHasGoodBondConditions)
                    processStartInfo.Arguments += "Yes";
                else
                    processStartInfo.Arguments += "No";
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.oMaterial.oConcrete.dLiftingStrength;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart;
                processStartInfo.Arguments += " ";
                // A negative bending cover is sent as 0, for example -3.5 becomes 0; the stored
                // value stays unchanged.
                if(m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending < 0)
                {
                    processStartInfo.Arguments += 0;
                }
                else
                {
                    processStartInfo.Arguments += m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending;
                }
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dConcreteCoverTolerance;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += CommonFunctions.ConvertToDegrees(m_oData.oCapacityCheckValues.dLiftingAngleInRadiansInLoopCoordinateSystem);
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dLiftingDeviceDiameter;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += m_oData.oCapacityCheckValues.dLoopPercentOfElementWeight;
                processStartInfo.Arguments += " ";
                processStartInfo.Arguments += CAPACITY_CHECK_CALCULATOR_LANGUAGE_ENGLISH;
                processStartInfo.Arguments += " ";
                string sNewCapacityCheckResultsPath = string.Empty;
                GetCapacityCheckResultsPath(ref sNewCapacityCheckResultsPath);
                // This path already carries its own double quotes, so spaces inside it do not
                // split the argument.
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

        /// <summary>
        /// Returns false and leaves the path as it was when reading the option or combining throws.
        /// </summary>
        private bool GetCapacityCheckProgramPath(ref string sCapacityCheckProgramPath)
        {
            bool bIsPathFound = true;

            try
            {
                string sTeklaBinFolder = string.Empty;

                // XSBIN is read as an advanced option. Doubled backslashes from the combine step
                // are collapsed, and the backslashes become the system's folder separator.
                TeklaStructuresSettings.GetAdvancedOption(ENVIRONMENTAL_VARIABLE_XS_BIN, ref sTeklaBinFolder);
                sCapacityCheckProgramPath = System.IO.Path.Combine(sTeklaBinFolder, CAPACITY_CHECK_PATH_UNDER_BIN_FOLDER);
                sCapacityCheckProgramPath = sCapacityCheckProgramPath.Replace(@"\\", @"\").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }
            catch
            {
                bIsPathFound = false;
            }

            return bIsPathFound;
        }

        /// <summary>
        /// Uses a new model connection to read the model folder. It appends the analysis subfolder
        /// with a single backslash between them and wraps the result in double quotes. It has no
        /// catch, so a failure propagates to SetCapacityCheckDataIntoParameters, whose catch
        /// returns false with the arguments only partly built.
        /// </summary>
        private bool GetCapacityCheckResultsPath(ref string sNewCapacityCheckResultsPath)
        {
            string sModelPath;

            Tekla.Structures.Model.Model oModel = new Tekla.Structures.Model.Model();
            sModelPath = oModel.GetInfo().ModelPath;

            //file formatting
            if (sModelPath.EndsWith(@"\"))
                sNewCapacityCheckResultsPath = sModelPath + SUBFOLDER_FOR_ANALYSIS_FILES;
            else
                sNewCapacityCheckResultsPath = sModelPath + @"\" + "Analysis";

            sNewCapacityCheckResultsPath = "\"" + sNewCapacityCheckResultsPath + "\"";

            return true;
        }

        /// <summary>
        /// Intersects the part solid with one line along plugin Y, 100 mm below the origin and
        /// 10000 mm to each side. Returns the smaller absolute Y of the first and last
        /// intersection: -80 and +120 give 80. It returns 0 when both lie on one side, and -1 when
        /// no intersection is found or an exception occurs. The previous work plane is restored in
        /// every case.
        /// </summary>
        private double CalculateConcreteSurfaceDistanceForLiftingLoopSimpleVersion()
        {
            double dCalculatedConcreteSurfaceDistance = -1;

            TransformationPlane oOldTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                //Set the plugin coordinate system temporarily as the current one to enter the 
                //remaining data points into the model
                T3D.CoordinateSystem oPluginCoordinateSystem = new T3D.CoordinateSystem();
                CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);
                TransformationPlane oPluginCoordinateSystemAsTransformationPlane = new TransformationPlane(oPluginCoordinateSystem);

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginCoordinateSystemAsTransformationPlane);

                TSM.Part oInputPart = GetPartPartOfModelObject(m_oInputs.Part);
                Solid oInputPartSolid = oInputPart.GetSolid();

                T3D.LineSegment oLineSegmentPerpendicularToElementSides = new T3D.LineSegment();
                GetLineSegmentPerpendicularToElementSidesInsideElement(ref oLineSegmentPerpendicularToElementSides, oInputPart);

                ArrayList alIntersectionPoints = new ArrayList();
                alIntersectionPoints = oInputPartSolid.Intersect(oLineSegmentPerpendicularToElementSides);
                if (alIntersectionPoints.Count > 0)
                {
                    //Ignore if point is to far away from lifting point and there are only two intersection points
                    //=> if lifting loop has been left inside opening when concrete element has been cut
                    //=> remove openings with reinforcement planer.manually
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
        /// Reports the loop as outside the solid when the first and last intersections lie on the
        /// same side of Y = 0. For example, Y = 30 and Y = 90 give true, and Y = -40 and Y = 60
        /// give false. A single intersection gives false and any exception gives true.
        /// </summary>
        private bool LoopOutSideElement(ArrayList aIntersectionPoints)
        {
            bool bOutSideElement = false;

            try
            {
                //check if support is solid without openings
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
        /// Probe line for the simple method: fixed at X = 0 and Z = -100 in plugin coordinates. The
        /// part argument does not affect the result.
        /// </summary>
        private void GetLineSegmentPerpendicularToElementSidesInsideElement(ref T3D.LineSegment oLineSegmentPerpendicularToElementSides, TSM.Part oInputPart)
        {
            try
            {
                oLineSegmentPerpendicularToElementSides.Point1 = new T3D.Point(0, -CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET, -CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH);
                oLineSegmentPerpendicularToElementSides.Point2 = new T3D.Point(0, CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET, -CONCRETE_COVER_THICKNESS_CALCULATION_DEPTH);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Probe line through the given sample point, parallel to plugin Y and 10000 mm to each
        /// side of it. New points are created first, so the sample point itself is not moved.
        /// </summary>
        private void GetLineSegmentPerpendicularToElementSidesInsideElement(ref T3D.LineSegment oLineSegmentPerpendicularToElementSides, TSM.Part oInputPart, T3D.Point oCheckConcreteCoverToleranceOnThisPoint)
        {
            try
            {
                oLineSegmentPerpendicularToElementSides.Point1 = new T3D.Point(oCheckConcreteCoverToleranceOnThisPoint);
                oLineSegmentPerpendicularToElementSides.Point1.Y -= CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET;
                oLineSegmentPerpendicularToElementSides.Point2 = new T3D.Point(oCheckConcreteCoverToleranceOnThisPoint);
                oLineSegmentPerpendicularToElementSides.Point2.Y += CONCRETE_COVER_THICKNESS_CALCULATION_SIDE_OFFSET;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes 150 for one strand and 180 for two to four strands; any other count leaves the
        /// caller's value unchanged.
        /// </summary>
        private bool GetAutomaticExtrusionBasedOnNumberOfStrands(ref double dAutomaticExtrusionBasedOnBarSize)
        {
            bool bIsOk = true;

            try
            {
                if (m_iSelectedNumberOfStrands == 1)//if numberofstrand == 1 => lifting 1 bar => extends down to 150mm from concrete surface
                {
                    dAutomaticExtrusionBasedOnBarSize = LOOP_AUTOMATIC_TOP_DISTANCE_FOR_1_STRAND;
                }
                else if (m_iSelectedNumberOfStrands == 2 || m_iSelectedNumberOfStrands == 3 || m_iSelectedNumberOfStrands == 4)//for strandbundle of n => extends down to 180mm from concrete surface
                {
                    dAutomaticExtrusionBasedOnBarSize = LOOP_AUTOMATIC_TOP_DISTANCE_FOR_STRAND_BUNDLE;
                }
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;

        }

        /// <summary>
        /// Only the two listed grade strings are recognised; any other grade gives 0.
        /// </summary>
        private double GetSteelUltimateStrength(string sLoopGrade)
        {
            double dUltimateStrenght = 0;
            if (sLoopGrade == "1570/1770")
            {
                dUltimateStrenght = m_oSpecification.GetCharacteristicUltimateStrenght(LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1570_1770);
            }
            else if (sLoopGrade == "1630/1860")
            {
                dUltimateStrenght = m_oSpecification.GetCharacteristicUltimateStrenght(LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1630_1860);
            }
            return dUltimateStrenght;
        }

        /// <summary>
        /// Same grade mapping as GetSteelUltimateStrength; other grades give 0.
        /// </summary>
        private double GetSteelPartialFactor(string sLoopGrade)
        {
            double dPartialFactor = 0;
            if (sLoopGrade == "1570/1770")
            {
                dPartialFactor = m_oSpecification.GetSteelPartialFactor(LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1570_1770);
            }
            else if (sLoopGrade == "1630/1860")
            {
                dPartialFactor = m_oSpecification.GetSteelPartialFactor(LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1630_1860);
            }
            return dPartialFactor;
        }

        /// <summary>
        /// Copies geometry, material and load values from the current fields and the specification
        /// into the check data. Returns whatever IsInitialized reports for the filled data. Cover
        /// tolerance here comes from the loop geometry values.
        /// </summary>
        private bool FillCapacityCheckData(ref LiftingLoopCapacityCheck.StrandLoopCapacityCheckData oCapacityCheckData)
        {
            oCapacityCheckData.oGeometry.dStrandDiameter = m_dStrandDiameter;
            oCapacityCheckData.oGeometry.iNumberOfStrands = m_iSelectedNumberOfStrands;
            oCapacityCheckData.oGeometry.dLoopOpeningAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians;
            oCapacityCheckData.oGeometry.dLoopRotationAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
            oCapacityCheckData.oGeometry.dConcreteCoverThicknessOnStraightPart = m_oData.oCapacityCheckValues.dConcreteCoverThicknessOnStraightPart;
            oCapacityCheckData.oGeometry.bIsStrandBent = m_oData.oCapacityCheckValues.bIsStrandBent;
            oCapacityCheckData.oGeometry.dConcreteCoverThicknessAtBending = m_oData.oCapacityCheckValues.dConcreteCoverThicknessAtBending;
            oCapacityCheckData.oGeometry.dConcreteCoverTolerance = m_oData.oObjects.oLoop.oGeometry.dConcreteCoverTolerance;
            oCapacityCheckData.oGeometry.dLiftingAngleInRadiansInLoopCoordinateSystem = m_oData.oCapacityCheckValues.dLiftingAngleInRadiansInLoopCoordinateSystem;
            oCapacityCheckData.oGeometry.bIsBentInsideSleeve = m_oData.oCapacityCheckValues.bBentWithinPipe;
            oCapacityCheckData.oGeometry.dLiftingDeviceDiameter = m_oData.oCapacityCheckValues.dLiftingDeviceDiameter;

            oCapacityCheckData.oMaterial.oSteel.dPartialFactor = GetSteelPartialFactor(m_oData.oObjects.oLoop.oAttributes.sGrade);
            oCapacityCheckData.oMaterial.oSteel.dUltimateStrength = GetSteelUltimateStrength(m_oData.oObjects.oLoop.oAttributes.sGrade);
            oCapacityCheckData.oMaterial.oSteel.dPartialFactor = GetSteelPartialFactor(m_oData.oObjects.oLoop.oAttributes.sGrade);

            oCapacityCheckData.oMaterial.oConcrete.dPartialFactor = m_oSpecification.GetConcretePartialFactor();
            oCapacityCheckData.oMaterial.oConcrete.dLiftingStrength = m_oData.oCapacityCheckValues.oMaterial.oConcrete.dLiftingStrength;

            oCapacityCheckData.oLoad.dSelfWeightPartialFactor = m_oSpecification.GetSelfWeightPartialFactor();
            oCapacityCheckData.oLoad.dDynamicLoadPartialFactor = m_oSpecification.GetDynamicLoadPartialFactor();
            oCapacityCheckData.oLoad.dDynamicCoefficient = m_oData.oCapacityCheckValues.dDynamicCoefficient;
            oCapacityCheckData.oLoad.dLoopPercentOfElementWeight = m_oData.oCapacityCheckValues.dLoopPercentOfElementWeight;

            return oCapacityCheckData.IsInitialized();
        }

        /// <summary>
        /// Inserts the model objects in plugin coordinates. First it gets the final polygon, then
        /// inserts the optional recess and the top part, which must exist before the rebars because
        /// it becomes their father. It then inserts one rebar per strand, writes the description,
        /// reruns the capacity check and optionally opens the external calculator. A failed check
        /// shows a message and returns false, but the inserted objects stay in the model.
        /// </summary>
        public bool InsertModelObjects()
        {
            bool bIsOk = true;

            try
            {
                //Set the plugin coordinate system temporarily as the current one to enter the 
                //remaining data points into the model
                T3D.CoordinateSystem oPluginCoordinateSystem = new T3D.CoordinateSystem();
                // The coordinate system is built before switching planes because
                // CreatePluginCoordinateSystem transforms the input points into the plane that is
                // current when it runs.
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
                    ref oUserPickedLevelLeftPoint, ref oUserPickedLevelRightPoint, ref oRebarPolygon);

                //CreateRecess
                if (m_oData.oObjects.oRecess.bToBeCreated)
                    CreateRecess(oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint);

                //Generate small part
                InsertRebarTopSmallPart(ref m_oTopSmallPart);
                // The GUID of the inserted top part is passed as the last argument to the external
                // calculator.
                string sLoopGUID = m_oModel.GetGUIDByIdentifier(m_oTopSmallPart.Identifier);


                //Create Rebar
                TSM.SingleRebar oLiftingLoopStrand = new TSM.SingleRebar();
                // Strands sit side by side across plugin Y, centred on zero at one diameter
                // spacing: n strands get Y = (k - (n-1)/2)·d for k = 0…n-1, so 3 strands of 12.5
                // sit at -12.5, 0 and 12.5. One strand keeps the polygon's own Y. A count outside
                // 1 to 4 inserts no rebar.
                switch (m_iSelectedNumberOfStrands)
                {
                    case 1:
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);
                        break;

                    case 2:
                        SetRebarPolygonTransverseLocation(-0.5 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);

                        SetRebarPolygonTransverseLocation(0.5 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);

                        break;

                    case 3:
                        SetRebarPolygonTransverseLocation(-1 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);

                        SetRebarPolygonTransverseLocation(0, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);

                        SetRebarPolygonTransverseLocation(1 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);
                        break;

                    case 4:
                        SetRebarPolygonTransverseLocation(-1.5 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);

                        SetRebarPolygonTransverseLocation(-0.5 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);

                        SetRebarPolygonTransverseLocation(0.5 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);

                        SetRebarPolygonTransverseLocation(1.5 * m_dStrandDiameter, ref oRebarPolygon);
                        InsertRebarInTheModel(oRebarPolygon, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLiftingLoopStrand);
                        break;
                }

                //set rebar size lenght and bending info
                SetLoopSizeLengthAndBendingInfo(oLiftingLoopStrand);

                // Runs with the final strand count, diameter and cover values from Initialize.
                bIsOk = RunCapacityCheck();
                if (!bIsOk)
                {
                    MessageBox.Show(CAPACITY_CHECK_CALCULATION_FAILED);
                }

                if (m_oData.oCapacityCheckValues.bOpenCapacityCheckCalculator)
                {
                    OpenCapacityCheckExternalProgram(sLoopGUID);
                }

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOldTransformationPlane);
            }
            catch
            {
                bIsOk = false;
            }


            return bIsOk;

        }

        /// <summary>
        /// Sets every polygon point's Y to the given absolute value rather than adding an offset;
        /// the points are changed in place, so later inserts see the new Y.
        /// </summary>
        private bool SetRebarPolygonTransverseLocation(double dCoordinate, ref Tekla.Structures.Model.Polygon oRebarPolygon)
        {
            bool bIsOk = true;

            try
            {
                for (int i = 0; i < oRebarPolygon.Points.Count; i++)
                {
                    (oRebarPolygon.Points[i] as T3D.Point).Y = dCoordinate;

                }
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        /// <summary>
        /// Builds a text such as "2xØ12.5, L = 1450" from the count, rebar size and LENGTH report.
        /// It appends the bend marker when the polygon has more than four points. The text
        /// overwrites the PRODUCT_DESCR set when the top part was inserted.
        /// </summary>
        private bool SetLoopSizeLengthAndBendingInfo(TSM.SingleRebar oLiftingLoopStrand)
        {
            bool bIsOk = true;

            double dRebarLenght = 0;
            string sResult = string.Empty;
            string sAnchoringLenght = string.Empty;
            try
            {
                oLiftingLoopStrand.GetReportProperty("LENGTH", ref dRebarLenght);

                sResult = m_iSelectedNumberOfStrands + "xØ" + oLiftingLoopStrand.Size + ", L = " + dRebarLenght;

                if (oLiftingLoopStrand.Polygon.Points.Count > AMOUNT_OF_POLYGON_POINTS_IF_REBAR_HAS_NOT_BEEN_BENT)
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

        /// <summary>
        /// Inserts a short beam across the top of the loop and adds it to the picked part's
        /// assembly. Its centre height works out to extrusion - d/2: extrusion 150, d 12.5 and
        /// radius 20 give a shift of 117.5 and Z = 117.5 + 20 + 6.25 = 143.75. Its ends lie at X =
        /// ±d/2, so its length is one diameter.
        /// </summary>
        private bool InsertRebarTopSmallPart(ref TSM.Beam oTopSmallPart)
        {
            bool bIsOk = true;

            try
            {
                double dVerticalShift = (m_oData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface - m_dStrandDiameter - m_oData.oObjects.oLoop.oGeometry.dBendingRadius);

                //Insert top small part
                T3D.Point oTopSmallPartStartPoint = new T3D.Point(0, 0, dVerticalShift);
                oTopSmallPartStartPoint.X += 0.5 * m_dStrandDiameter;
                oTopSmallPartStartPoint.Z += m_oData.oObjects.oLoop.oGeometry.dBendingRadius + 0.5 * m_dStrandDiameter;

                T3D.Point oTopSmallPartEndPoint = new T3D.Point(0, 0, dVerticalShift);
                oTopSmallPartEndPoint.X += -0.5 * m_dStrandDiameter;
                oTopSmallPartEndPoint.Z += m_oData.oObjects.oLoop.oGeometry.dBendingRadius + 0.5 * m_dStrandDiameter;

                oTopSmallPart = new TSM.Beam(oTopSmallPartStartPoint, oTopSmallPartEndPoint);
                // Profile width is one diameter and height is the bundle width, for example
                // "12.5*25" for two strands of 12.5.
                oTopSmallPart.Profile.ProfileString = m_dStrandDiameter + "*" + m_iSelectedNumberOfStrands * m_dStrandDiameter;
                oTopSmallPart.Material.MaterialString = m_oData.oObjects.oLoop.oAttributes.sGrade;
                oTopSmallPart.Position.Depth = Position.DepthEnum.MIDDLE;
                oTopSmallPart.PartNumber = new NumberingSeries(m_oData.oObjects.oSmallPart.oAttributes.sPrefix, m_oData.oObjects.oSmallPart.oAttributes.iStartNumber);
                oTopSmallPart.AssemblyNumber = new NumberingSeries(m_oData.oObjects.oSmallPart.oAttributes.sPrefix, m_oData.oObjects.oSmallPart.oAttributes.iStartNumber);
                oTopSmallPart.Finish = m_oData.oObjects.oSmallPart.oAttributes.sFinish;
                oTopSmallPart.Name = m_oData.oObjects.oSmallPart.oAttributes.sName;
                oTopSmallPart.Class = m_oData.oObjects.oSmallPart.oAttributes.iClass.ToString();
                oTopSmallPart.Insert();
                // User properties are written after Insert, so they are set on the part that now
                // exists in the model.
                oTopSmallPart.SetUserProperty("PRODUCT_CODE", m_oData.oObjects.oSmallPart.oAttributes.sProductCode);
                oTopSmallPart.SetUserProperty("PRODUCT_DESCR", m_oData.oObjects.oSmallPart.oAttributes.sProductDescription);
                oTopSmallPart.SetUserProperty("PRODUCT_WEIGHT", m_oData.oObjects.oSmallPart.oAttributes.dProductWeight);
                oTopSmallPart.SetUserProperty("PRODUCT_UNIT", m_oData.oObjects.oSmallPart.oAttributes.sProductUnit);
                AddTopSmallPart2UserPickedPartAssembly(oTopSmallPart);

            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        /// <summary>
        /// Finds the picked part's assembly by its type name and adds the top part's assembly to
        /// it. For types other than Beam, PolyBeam and ContourPlate the assembly stays null, and
        /// the inner catch absorbs the resulting exception, so the method still returns true.
        /// </summary>
        private bool AddTopSmallPart2UserPickedPartAssembly(TSM.Beam oTopSmallPart)
        {
            bool bIsOk = true;
            try
            {
                //find existing assembly
                TSM.Assembly oExistingAssembly = null;
                switch (m_oInputs.GetInputPartType().Name)
                {
                    case "Beam":
                        TSM.Beam oAssemblyBeam = m_oInputs.Part as TSM.Beam;
                        oExistingAssembly = oAssemblyBeam.GetAssembly();
                        break;
                    case "PolyBeam":
                        TSM.PolyBeam oAssemblyPolyBeam = m_oInputs.Part as TSM.PolyBeam;
                        oExistingAssembly = oAssemblyPolyBeam.GetAssembly();
                        break;
                    case "ContourPlate":
                        TSM.ContourPlate oAssemblyContourPlate = m_oInputs.Part as TSM.ContourPlate;
                        oExistingAssembly = oAssemblyContourPlate.GetAssembly();
                        break;
                }

                try//for some reason there are problems with some objects when adding new parts to assembly => eg env.  door thrshold => can't reproduce this problem 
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
        /// Cuts a recess into the picked part with a vertical mould beam centred between the two
        /// level points, from Z = -height up to Z = 2. The profile dimensions are: offset·2 + span,
        /// offset·2, and both of these plus 2·inclination + 2·slope, where slope =
        /// 2·inclination/height. Offset 20, span 100, inclination 10 and height 50 give
        /// "PRMD140*40*160.8*60.8".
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
                // The boolean operative class makes the mould act as a cutting part rather than a
                // real part.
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
                // Once the boolean part exists, the mould beam is deleted, leaving only the cut on
                // the picked part.
                oRecessMould.Delete();
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }


        /// <summary>
        /// Fills the rebar from the polygon and the small part and loop attributes, with the top
        /// part as father, then inserts it. Each bend radius is the user radius minus 2 mm, so 20
        /// gives 18. It adds two radius values always, plus one before them when right bending is
        /// possible and one after them when left bending is possible.
        /// </summary>
        private bool InsertRebarInTheModel(Tekla.Structures.Model.Polygon oRebarPolygon, T3D.Point oUserPickedLevelLeftPoint, T3D.Point oUserPickedLevelRightPoint, bool bIsLeftBendingPossible, bool bIsRightBendingPossible, ref TSM.SingleRebar oLiftingLoopStrand)
        {
            bool bIsOk = true;

            try
            {
                //Create Rebar
                double dBendingRadiusDepth = 2;

                oLiftingLoopStrand.Polygon = oRebarPolygon;
                oLiftingLoopStrand.Father = m_oTopSmallPart;
                oLiftingLoopStrand.Name = m_oData.oObjects.oSmallPart.oAttributes.sName;
                oLiftingLoopStrand.Class = DEFAULT_LOOP_REBAR_CLASS;
                oLiftingLoopStrand.Size = m_oData.oObjects.oLoop.oAttributes.sSize;
                oLiftingLoopStrand.NumberingSeries.StartNumber = m_oData.oObjects.oSmallPart.oAttributes.iStartNumber;
                oLiftingLoopStrand.NumberingSeries.Prefix = m_oData.oObjects.oSmallPart.oAttributes.sPrefix;
                oLiftingLoopStrand.Grade = m_oData.oObjects.oLoop.oAttributes.sGrade;
                oLiftingLoopStrand.OnPlaneOffsets = new System.Collections.ArrayList();
                oLiftingLoopStrand.OnPlaneOffsets.Add(0.0);

                double dUserInputBendingRadius = m_oData.oObjects.oLoop.oGeometry.dBendingRadius;
                if (bIsRightBendingPossible)
                    oLiftingLoopStrand.RadiusValues.Add(dUserInputBendingRadius - dBendingRadiusDepth);
                oLiftingLoopStrand.RadiusValues.Add(dUserInputBendingRadius - dBendingRadiusDepth);
                oLiftingLoopStrand.RadiusValues.Add(dUserInputBendingRadius - dBendingRadiusDepth);
                if (bIsLeftBendingPossible)
                    oLiftingLoopStrand.RadiusValues.Add(dUserInputBendingRadius - dBendingRadiusDepth);

                oLiftingLoopStrand.Insert();
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;
        }

        /// <summary>
        /// Creates D30 helper beams along every polygon segment and one between the two level
        /// points, all with class "2"; any failure stops the loop and returns false.
        /// </summary>
        private bool InsertAuxiliarBeamsInTheModel(Tekla.Structures.Model.Polygon oRebarPolygon, T3D.Point oUserPickedLevelLeftPoint, T3D.Point oUserPickedLevelRightPoint)
        {
            bool bIsOk = true;

            try
            {
                //Create auxiliar parts
                for (int i = 0; i < oRebarPolygon.Points.Count - 1; i++)
                {
                    TSM.Beam oBeamOne = new TSM.Beam(oRebarPolygon.Points[i] as T3D.Point, oRebarPolygon.Points[i + 1] as T3D.Point);
                    oBeamOne.Profile.ProfileString = AUXILIAR_BEAM_PROFILE;
                    oBeamOne.Position.Depth = TSM.Position.DepthEnum.MIDDLE;
                    oBeamOne.Material.MaterialString = "Steel_Undefined";
                    oBeamOne.Class = "2";
                    oBeamOne.Insert();
                }

                TSM.Beam oBeamTwo = new TSM.Beam(oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint);
                oBeamTwo.Profile.ProfileString = AUXILIAR_BEAM_PROFILE;
                oBeamTwo.Position.Depth = TSM.Position.DepthEnum.MIDDLE;
                oBeamTwo.Material.MaterialString = "Steel_Undefined";
                oBeamTwo.Class = "2";
                oBeamTwo.Insert();
            }
            catch
            {
                bIsOk = false;
            }

            return bIsOk;

        }

        /// <summary>
        /// Chooses the branch by the argument's type name but casts m_oInputs.Part. Types other
        /// than Beam, PolyBeam and ContourPlate, and any exception, give null.
        /// </summary>
        private Tekla.Structures.Model.Part GetPartPartOfModelObject(TSM.ModelObject oModelObject)
        {
            try
            {
                switch (oModelObject.GetType().Name)
                {
                    case "Beam":
                        TSM.Beam oBeam = m_oInputs.Part as TSM.Beam;
                        return oBeam;

                    case "PolyBeam":
                        TSM.PolyBeam oPolyBeam = m_oInputs.Part as TSM.PolyBeam;
                        return oPolyBeam;

                    case "ContourPlate":
                        TSM.ContourPlate oContourPlate = m_oInputs.Part as TSM.ContourPlate;
                        return oContourPlate;
                }
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Maps the input origin and direction points into the current plane's local coordinates.
        /// The axes run from origin to each direction point and are both negated, so a first
        /// direction point one unit along local +X gives an X axis of (-1,0,0). Returns false and
        /// leaves the output unchanged on exception.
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
