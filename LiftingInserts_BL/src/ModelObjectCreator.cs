using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace LiftingInserts_BL_Namespace
{
    /// <summary>
    /// Inserts the lifting inserts of one cast unit: the lifting loops on the chosen face, the
    /// lifting hole or the lifting anchor for lifting the element upright, the wall end loops and
    /// the centre of gravity mark. Everything is computed in the element's coordinate system, the
    /// one of the cast unit's main part: x along the element from its start, y across its height,
    /// z across its width. Each step returns false on any exception instead of throwing.
    /// </summary>
    public class ModelObjectCreator
    {
        #region Fields

        /// <summary>
        /// Loop distances not given are automatic: a fifth of the element's length (or height)
        /// from each end, which is the same as 0.3 of it from the middle.
        /// </summary>
        private const double AUTOMATIC_LOOP_DISTANCE_FROM_END_PER_LENGTH = 0.2;
        private const double NOT_GIVEN_DISTANCE = double.MaxValue;
        /// <summary>
        /// The smallest hole the dialog offers, taken when the diameter is automatic (0).
        /// </summary>
        private const double AUTOMATIC_LIFTING_HOLE_DIAMETER = 70.0;
        private const double PLASTIC_PIPE_WALL_THICKNESS = 3.0;
        private const double STEEL_PIPE_WALL_THICKNESS = 5.0;
        private const string PLASTIC_PIPE_MATERIAL = "PE";
        private const string STEEL_PIPE_MATERIAL = "S235JR";
        /// <summary>
        /// The second input point of an insert lies this far out along the face normal: it gives
        /// the direction the insert stands in.
        /// </summary>
        private const double DIRECTION_POINT_DISTANCE = 100.0;
        private const int CUSTOM_OBJECT_NUMBER = -1;
        private const string CAST_UNIT_NOT_FOUND = "The picked object is not a part of a cast unit.";
        private const string FAILED_TO_CREATE_COMPONENT = "Failed to create component: ";

        private Model m_oModel;
        private ModelObjectCreatorData m_oData;
        private Inputs m_oInputs;
        /// <summary>
        /// The ID of the plug-in instance that inserts the objects.
        /// </summary>
        private int m_iPluginIdentifier;

        private Assembly m_oCastUnit;
        private Part m_oMainPart;
        private List<Part> m_lCastUnitParts;

        // in the element's coordinate system
        private Point m_oElementMinimumPoint;
        private Point m_oElementMaximumPoint;
        private Point m_oCenterOfGravity;
        private List<double> m_lLoopLongitudinalCoordinates;

        #endregion Fields

        #region Initialize

        /// <summary>
        /// Takes the data and finds the cast unit of the input and its parts. Returns false, with
        /// a message, when the input belongs to no cast unit.
        /// </summary>
        public bool Initialize(ModelObjectCreatorData oData, Inputs oInputs, int iPluginIdentifier)
        {
            bool bInitialized = true;
            try
            {
                m_oModel = new Model();
                m_oData = oData;
                m_oInputs = oInputs;
                m_iPluginIdentifier = iPluginIdentifier;

                m_oCastUnit = m_oInputs.GetInputCastUnit();
                m_oMainPart = m_oCastUnit == null ? null : m_oCastUnit.GetMainPart() as Part;
                if (m_oMainPart == null)
                {
                    MessageBox.Show(CAST_UNIT_NOT_FOUND, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                m_lCastUnitParts = new List<Part> { m_oMainPart };
                foreach (object oSecondary in m_oCastUnit.GetSecondaries())
                {
                    if (oSecondary is Part)
                        m_lCastUnitParts.Add(oSecondary as Part);
                }
            }
            catch
            {
                bInitialized = false;
            }
            return bInitialized;
        }

        #endregion Initialize

        #region Insert model objects

        /// <summary>
        /// The loops come first: the lifting hole is placed from them. Each kind of insert is
        /// tried even when an earlier one failed; the result is false if any failed.
        /// </summary>
        public bool InsertModelObjects()
        {
            bool bIsOk = true;

            TransformationPlane oOldTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(m_oMainPart.GetCoordinateSystem()));

                bIsOk = ReadElementGeometry();

                bIsOk &= InsertLiftingLoops();

                if (m_oData.oLoops.eVerticalLiftingType == LoopData.eVerticalLiftingTypes.OutOfPlane)
                {
                    bIsOk &= InsertLiftingHole();
                }
                else if (m_oData.oLoops.eVerticalLiftingType == LoopData.eVerticalLiftingTypes.InVisible)
                {
                    bIsOk &= InsertLiftingAnchor();
                }

                // Dimension type 0 means no wall end loops.
                if (m_oData.oWallEndLoops.iWallLoopDimensionType != 0)
                {
                    bIsOk &= InsertWallEndLoops();
                }

                if (m_oData.oCenterOfGravity.iMarkCenterOfGravity == Variables.YesNoEnum.Yes)
                {
                    bIsOk &= InsertCenterOfGravityMark();
                }
            }
            catch
            {
                bIsOk = false;
            }

            m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOldTransformationPlane);

            return bIsOk;
        }

        #endregion Insert model objects

        #region Element geometry

        /// <summary>
        /// The box of the whole cast unit and its centre of gravity, in the current plane.
        /// </summary>
        private bool ReadElementGeometry()
        {
            bool bIsOk = true;
            try
            {
                Point oMinimum, oMaximum;
                GetPartBox(m_oMainPart, out m_oElementMinimumPoint, out m_oElementMaximumPoint);
                foreach (Part oPart in m_lCastUnitParts)
                {
                    GetPartBox(oPart, out oMinimum, out oMaximum);
                    m_oElementMinimumPoint = new Point(Math.Min(oMinimum.X, m_oElementMinimumPoint.X), Math.Min(oMinimum.Y, m_oElementMinimumPoint.Y), Math.Min(oMinimum.Z, m_oElementMinimumPoint.Z));
                    m_oElementMaximumPoint = new Point(Math.Max(oMaximum.X, m_oElementMaximumPoint.X), Math.Max(oMaximum.Y, m_oElementMaximumPoint.Y), Math.Max(oMaximum.Z, m_oElementMaximumPoint.Z));
                }

                m_oCenterOfGravity = new Point();
                bIsOk = CenterOfGravity.GetAssemblyCOG(m_oModel, m_oMainPart, ref m_oCenterOfGravity);
            }
            catch
            {
                bIsOk = false;
            }
            return bIsOk;
        }

        private static void GetPartBox(Part oPart, out Point oMinimumPoint, out Point oMaximumPoint)
        {
            Solid oSolid = oPart.GetSolid();
            oMinimumPoint = oSolid.MinimumPoint;
            oMaximumPoint = oSolid.MaximumPoint;
        }

        /// <summary>
        /// The middle of the main part's box: the centre line the offsets of holes, anchors and
        /// wall end loops can be measured from.
        /// </summary>
        private Point GetMainPartMiddlePoint()
        {
            Point oMinimum, oMaximum;
            GetPartBox(m_oMainPart, out oMinimum, out oMaximum);
            return new Point(0.5 * (oMinimum.X + oMaximum.X), 0.5 * (oMinimum.Y + oMaximum.Y), 0.5 * (oMinimum.Z + oMaximum.Z));
        }

        /// <summary>
        /// Coordinates of the loops along one direction of the element, which runs from dStart to
        /// dEnd (either way round). Dimension type 0: two loops at the distance either side of the
        /// centre of gravity; 1: one loop at the distance from the start; 2: two loops, at the
        /// distance from the start and at the one from the end. A distance not given is
        /// automatic (AUTOMATIC_LOOP_DISTANCE_FROM_END_PER_LENGTH).
        /// </summary>
        private static List<double> GetLoopCoordinates(int iDimensionType, double dDistanceFromCenterOfGravity, double dDistanceFromStart, double dDistanceFromEnd,
            double dStart, double dEnd, double dCenterOfGravity)
        {
            double dLength = Math.Abs(dEnd - dStart);
            double dDirection = Math.Sign(dEnd - dStart);
            double dAutomaticDistanceFromEnd = AUTOMATIC_LOOP_DISTANCE_FROM_END_PER_LENGTH * dLength;

            if (dDistanceFromCenterOfGravity == NOT_GIVEN_DISTANCE)
                dDistanceFromCenterOfGravity = 0.5 * dLength - dAutomaticDistanceFromEnd;
            if (dDistanceFromStart == NOT_GIVEN_DISTANCE)
                dDistanceFromStart = dAutomaticDistanceFromEnd;
            if (dDistanceFromEnd == NOT_GIVEN_DISTANCE)
                dDistanceFromEnd = dAutomaticDistanceFromEnd;

            List<double> lCoordinates = new List<double>();
            if (iDimensionType == 0)
            {
                lCoordinates.Add(dCenterOfGravity - dDirection * dDistanceFromCenterOfGravity);
                lCoordinates.Add(dCenterOfGravity + dDirection * dDistanceFromCenterOfGravity);
            }
            else if (iDimensionType == 1)
            {
                lCoordinates.Add(dStart + dDirection * dDistanceFromStart);
            }
            else if (iDimensionType == 2)
            {
                lCoordinates.Add(dStart + dDirection * dDistanceFromStart);
                lCoordinates.Add(dEnd - dDirection * dDistanceFromEnd);
            }
            return lCoordinates;
        }

        #endregion Element geometry

        #region Lifting loops

        /// <summary>
        /// One insert per loop on the chosen face of the top or bottom part, along the element by
        /// the dimension type, across the face at the transverse offset from the centre of
        /// gravity or from the face's centre line.
        /// </summary>
        private bool InsertLiftingLoops()
        {
            bool bIsOk = true;
            try
            {
                LoopData oLoops = m_oData.oLoops;
                LoopData.eLiftingPartPositionEnum ePosition = oLoops.eLiftingPartPosition;
                bool bTopPart = ePosition <= LoopData.eLiftingPartPositionEnum.TopPartLeftFace;
                // face index 0 top, 1 bottom, 2 right, 3 left
                int iFace = (int)ePosition % 4;

                // The top part reaches highest, the bottom part lowest.
                Part oLiftingPart = bTopPart
                    ? m_lCastUnitParts.OrderByDescending(p => p.GetSolid().MaximumPoint.Y).First()
                    : m_lCastUnitParts.OrderBy(p => p.GetSolid().MinimumPoint.Y).First();
                Point oMinimum, oMaximum;
                GetPartBox(oLiftingPart, out oMinimum, out oMaximum);

                bool bFromCenterOfGravity = oLoops.iHorizontalLiftingLoopOffsetType == (int)LoopData.eOffsetTypes.VerticalDirection;
                Vector oNormal;
                double dY, dZ;
                if (iFace < 2)
                {
                    // top or bottom face: across it is the element's width
                    dY = iFace == 0 ? oMaximum.Y : oMinimum.Y;
                    dZ = (bFromCenterOfGravity ? m_oCenterOfGravity.Z : 0.5 * (oMinimum.Z + oMaximum.Z)) + oLoops.dHorizontalLiftingLoopTransverseOffset;
                    oNormal = new Vector(0, iFace == 0 ? 1 : -1, 0);
                }
                else
                {
                    // right or left face: across it is the element's height
                    dZ = iFace == 2 ? oMaximum.Z : oMinimum.Z;
                    dY = (bFromCenterOfGravity ? m_oCenterOfGravity.Y : 0.5 * (oMinimum.Y + oMaximum.Y)) + oLoops.dHorizontalLiftingLoopTransverseOffset;
                    oNormal = new Vector(0, 0, iFace == 2 ? 1 : -1);
                }

                m_lLoopLongitudinalCoordinates = GetLoopCoordinates(oLoops.iLoopDimensionType, oLoops.dLoopDistanceFromCenterOfGravity, oLoops.dLoopDistanceFromStartOfElement,
                    oLoops.dLoopDistanceFromEndOfElement, m_oElementMinimumPoint.X, m_oElementMaximumPoint.X, m_oCenterOfGravity.X);

                string sComponentName = GetComponentName(oLoops.eHorizontalLiftingLoopComponenType, oLoops.sHorizontalLiftingLoopCustomComponentName);
                foreach (double dX in m_lLoopLongitudinalCoordinates)
                {
                    bIsOk &= InsertLiftingInsert(sComponentName, oLoops.sHorizontalLiftingLoopStandardFile, oLoops.eLiftingLoopCreationType,
                        oLoops.dHorizontalLoopAsCustomComponentOffsetOutsideOfElement, new Point(dX, dY, dZ), oNormal);
                }
            }
            catch
            {
                bIsOk = false;
            }
            return bIsOk;
        }

        /// <summary>
        /// The suite's plug-in for each loop type; the custom component type takes the name given
        /// in the dialog.
        /// </summary>
        private static string GetComponentName(LoopData.eHorizontalLiftingLoopComponenTypes eComponentType, string sCustomComponentName)
        {
            switch (eComponentType)
            {
                case LoopData.eHorizontalLiftingLoopComponenTypes.LoadBearing: return "LiftingLoopRoundBar";
                case LoopData.eHorizontalLiftingLoopComponenTypes.Montage: return "LiftingLoopStrand";
                case LoopData.eHorizontalLiftingLoopComponenTypes.Circle: return "RennoLin";
                case LoopData.eHorizontalLiftingLoopComponenTypes.Custom: return "PNLF";
                case LoopData.eHorizontalLiftingLoopComponenTypes.FlatPlate: return "RaltetixAN";
                case LoopData.eHorizontalLiftingLoopComponenTypes.Dywidag: return "IxnovanPBLoop";
                case LoopData.eHorizontalLiftingLoopComponenTypes.Reinforcement: return "IxnovanSALoop";
                default: return sCustomComponentName;
            }
        }

        /// <summary>
        /// Inserts one component with its attribute file at a point of a face. As a custom
        /// component it stands out of the face by the offset; as an element it sits on the face
        /// and joins the cast unit.
        /// </summary>
        private bool InsertLiftingInsert(string sComponentName, string sAttributeFile, eLiftingInsertCreationTypes eCreationType, double dOffsetOutsideOfElement,
            Point oFacePoint, Vector oOutwardNormal)
        {
            bool bIsOk = true;
            try
            {
                Point oInsertPoint = new Point(oFacePoint);
                if (eCreationType == eLiftingInsertCreationTypes.AsCustomComponent)
                {
                    oInsertPoint = oFacePoint + oOutwardNormal * dOffsetOutsideOfElement;
                }

                Component oComponent = new Component();
                oComponent.Name = sComponentName;
                oComponent.Number = CUSTOM_OBJECT_NUMBER;
                oComponent.LoadAttributesFromFile(sAttributeFile);

                ComponentInput oComponentInput = new ComponentInput();
                oComponentInput.AddOneInputPosition(oInsertPoint);
                oComponentInput.AddOneInputPosition(oInsertPoint + oOutwardNormal * DIRECTION_POINT_DISTANCE);
                oComponent.SetComponentInput(oComponentInput);

                if (!oComponent.Insert())
                {
                    MessageBox.Show(FAILED_TO_CREATE_COMPONENT + sComponentName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (eCreationType == eLiftingInsertCreationTypes.Element)
                {
                    m_oCastUnit.Add(oComponent);
                    m_oCastUnit.Modify();
                }
            }
            catch
            {
                bIsOk = false;
            }
            return bIsOk;
        }

        #endregion Lifting loops

        #region Lifting hole

        /// <summary>
        /// A hole through the main part across its width, beyond the loop nearest the element's
        /// end by the longitudinal offset but at least one diameter from the end face, at the
        /// vertical offset from the centre of gravity or the centre line. When asked, a pipe of
        /// the hole's diameter lines it and joins the cast unit.
        /// </summary>
        private bool InsertLiftingHole()
        {
            bool bIsOk = true;
            try
            {
                LiftingHoleGeometryData oGeometry = m_oData.oLiftingHoles.oGeometry;
                double dDiameter = oGeometry.dLiftingHoleDiameter == 0 ? AUTOMATIC_LIFTING_HOLE_DIAMETER : oGeometry.dLiftingHoleDiameter;

                double dX = Math.Min(m_lLoopLongitudinalCoordinates.Max() + oGeometry.dLiftingHoleOffsetFromLoopCenterLongitudinalDimension, m_oElementMaximumPoint.X - dDiameter);
                double dY = (oGeometry.eLiftingHoleOffsetType == LiftingHoleGeometryData.eOffsetTypes.CenterOfGravity ? m_oCenterOfGravity.Y : GetMainPartMiddlePoint().Y)
                    + oGeometry.dLiftingHoleOffsetFromCoGOrCenterLineVerticalDirection;
                Point oMinimum, oMaximum;
                GetPartBox(m_oMainPart, out oMinimum, out oMaximum);
                Point oStartPoint = new Point(dX, dY, oMinimum.Z);
                Point oEndPoint = new Point(dX, dY, oMaximum.Z);

                Beam oHole = new Beam(oStartPoint, oEndPoint);
                oHole.Profile.ProfileString = "D" + dDiameter;
                oHole.Class = BooleanPart.BooleanOperativeClassName;
                oHole.Insert();

                BooleanPart oCut = new BooleanPart();
                oCut.Father = m_oMainPart;
                oCut.SetOperativePart(oHole);
                bIsOk = oCut.Insert();
                oHole.Delete();

                if (m_oData.oLiftingHoles.CreateLiftingHoleReinforcing == Variables.YesNoEnum.Yes)
                {
                    bool bPlastic = m_oData.oLiftingHoles.oAttributes.eLiftingHoleReinforcingPipeMaterial == eLiftingHolePipeMaterial.StainlessSat;
                    Beam oPipe = new Beam(oStartPoint, oEndPoint);
                    oPipe.Profile.ProfileString = "PD" + dDiameter + "*" + (bPlastic ? PLASTIC_PIPE_WALL_THICKNESS : STEEL_PIPE_WALL_THICKNESS);
                    oPipe.Material.MaterialString = bPlastic ? PLASTIC_PIPE_MATERIAL : STEEL_PIPE_MATERIAL;
                    oPipe.Class = m_oData.oLiftingHoles.oAttributes.iLiftingHolePipeClass.ToString();
                    bIsOk &= oPipe.Insert();
                    m_oCastUnit.Add(oPipe);
                    m_oCastUnit.Modify();
                }
            }
            catch
            {
                bIsOk = false;
            }
            return bIsOk;
        }

        #endregion Lifting hole

        #region Lifting anchor

        /// <summary>
        /// One anchor on the element's end face, at the vertical and depth-wise offsets from the
        /// centre of gravity or from the face's centre.
        /// </summary>
        private bool InsertLiftingAnchor()
        {
            LiftingAnchorData oAnchor = m_oData.oLiftingAnchor;
            Point oReference = oAnchor.iLiftingAnchorOffsetType == 0 ? m_oCenterOfGravity : GetMainPartMiddlePoint();
            Point oFacePoint = new Point(m_oElementMaximumPoint.X, oReference.Y + oAnchor.dLiftingAnchorVerticalOffset, oReference.Z + oAnchor.dLiftingAnchorDepthWiseOffset);

            return InsertLiftingInsert(oAnchor.sLiftingAnchorCustomComponentName, oAnchor.sLiftingAnchorAttributeFile, oAnchor.sLiftingAnchorCreationType,
                oAnchor.dLiftingAnchorAsCustomComponentOffsetOutOfElement, oFacePoint, new Vector(1, 0, 0));
        }

        #endregion Lifting anchor

        #region Wall end loops

        /// <summary>
        /// One insert per loop on the start face of the whole cast unit or the end face of its
        /// main part, along the face's height by the dimension type (from the top and the
        /// bottom, or either side of the centre of gravity), across the width at the transverse
        /// offset from the centre of gravity or the centre line.
        /// </summary>
        private bool InsertWallEndLoops()
        {
            bool bIsOk = true;
            try
            {
                WallEndLoopData oWallEndLoops = m_oData.oWallEndLoops;
                double dX = m_oElementMinimumPoint.X;
                Vector oNormal = new Vector(-1, 0, 0);
                if (oWallEndLoops.eWallLiftingPartPosition == WallEndLoopData.eWallEndLiftingPartPosition.Primary)
                {
                    Point oMinimum, oMaximum;
                    GetPartBox(m_oMainPart, out oMinimum, out oMaximum);
                    dX = oMaximum.X;
                    oNormal = new Vector(1, 0, 0);
                }

                double dZ = (oWallEndLoops.iWallEndLiftingLoopOffsetType == (int)LoopData.eOffsetTypes.VerticalDirection ? m_oCenterOfGravity.Z : GetMainPartMiddlePoint().Z)
                    + oWallEndLoops.dWallEndLiftingLoopTransverseOffset;

                // The dimension types follow those of the loops, shifted by the "no loops" type 0.
                List<double> lHeights = GetLoopCoordinates(oWallEndLoops.iWallLoopDimensionType - 1, oWallEndLoops.dWallLoopDistanceFromCenterOfGravity,
                    oWallEndLoops.dWallLoopDistanceFromStartOfElement, oWallEndLoops.dWallLoopDistanceFromEndOfElement,
                    m_oElementMaximumPoint.Y, m_oElementMinimumPoint.Y, m_oCenterOfGravity.Y);

                // The wall end list lacks the RaltetixAN anchor: from FlatPlate on, its types stand one further in the loop list.
                int iLoopType = (int)oWallEndLoops.eWallEndLiftingLoopComponenType;
                if (oWallEndLoops.eWallEndLiftingLoopComponenType >= WallEndLoopData.eWallEndLiftingLoopComponenTypes.FlatPlate)
                    iLoopType++;
                string sComponentName = GetComponentName((LoopData.eHorizontalLiftingLoopComponenTypes)iLoopType, oWallEndLoops.sWallEndLiftingLoopCustomComponentName);
                foreach (double dY in lHeights)
                {
                    bIsOk &= InsertLiftingInsert(sComponentName, oWallEndLoops.WallEndLiftingLoopStandardFile, oWallEndLoops.eWallEndLiftingLoopCreationType,
                        oWallEndLoops.dWallEndLiftingLoopAsCustomComponentOffsetOutsideOfElement, new Point(dX, dY, dZ), oNormal);
                }
            }
            catch
            {
                bIsOk = false;
            }
            return bIsOk;
        }

        #endregion Wall end loops

        #region Center of gravity mark

        /// <summary>
        /// A cube of the symbol size centred on the cast unit's centre of gravity, with the mark's
        /// name and numbering.
        /// </summary>
        private bool InsertCenterOfGravityMark()
        {
            bool bIsOk = true;
            try
            {
                CenterOfGravityData oMark = m_oData.oCenterOfGravity;
                double dHalfSize = 0.5 * oMark.dCenteOfGravitySymbolSize;

                Beam oMarkPart = new Beam(new Point(m_oCenterOfGravity.X - dHalfSize, m_oCenterOfGravity.Y, m_oCenterOfGravity.Z),
                    new Point(m_oCenterOfGravity.X + dHalfSize, m_oCenterOfGravity.Y, m_oCenterOfGravity.Z));
                oMarkPart.Profile.ProfileString = oMark.dCenteOfGravitySymbolSize + "*" + oMark.dCenteOfGravitySymbolSize;
                oMarkPart.Name = oMark.sCenterOfGravityPartName;
                oMarkPart.PartNumber = new NumberingSeries(oMark.sCenterOfGravityPartPrefx, oMark.iCenterOfGravityPartStartNumber);
                bIsOk = oMarkPart.Insert();
            }
            catch
            {
                bIsOk = false;
            }
            return bIsOk;
        }

        #endregion Center of gravity mark
    }
}
