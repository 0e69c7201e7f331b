using Common;

namespace LiftingInserts_BL_Namespace
{
    /// <summary>
    /// How a lifting insert is made: AsCustomComponent a component standing out of the element
    /// by its offset; Element a component on the element's face that joins the cast unit.
    /// </summary>
    public enum eLiftingInsertCreationTypes
    {
        AsCustomComponent,
        Element
    }

    /// <summary>
    /// The lifting hole's reinforcing pipe, in the dialog's order: a 3 mm plastic pipe, a 5 mm
    /// steel pipe.
    /// </summary>
    public enum eLiftingHolePipeMaterial
    {
        StainlessSat,
        Iron
    }

    public enum eLiftingPartMaterial
    {
        Iron,
        StaionParlstap
    }

    /// <summary>
    /// Root data object of the creator. The constructor creates every group, so none is null.
    /// </summary>
    public class ModelObjectCreatorData
    {
        #region Fields

        public LoopData oLoops;
        public LiftingHoleData oLiftingHoles;
        public AttributeData Attributes;
        public LiftingAnchorData oLiftingAnchor;
        public WallEndLoopData oWallEndLoops;
        public CenterOfGravityData oCenterOfGravity;

        #endregion

        #region Constructor

        public ModelObjectCreatorData()
        {
            oLoops = new LoopData();
            oLiftingHoles = new LiftingHoleData();
            Attributes = new AttributeData();
            oLiftingAnchor = new LiftingAnchorData();
            oWallEndLoops = new WallEndLoopData();
            oCenterOfGravity = new CenterOfGravityData();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks that every group of data is there.
        /// <returns>true if all groups are set, false if not.</returns>
        /// </summary>
        public bool IsInitialized()
        {
            return oLoops != null && oLiftingHoles != null && oLiftingHoles.oGeometry != null && oLiftingHoles.oAttributes != null
                && Attributes != null && oLiftingAnchor != null && oWallEndLoops != null && oCenterOfGravity != null;
        }

        #endregion
    }

    /// <summary>
    /// The lifting hole and its reinforcing pipe.
    /// </summary>
    public class LiftingHoleData
    {
        public LiftingHoleGeometryData oGeometry = new LiftingHoleGeometryData();
        public LiftingHoleAttributeData oAttributes = new LiftingHoleAttributeData();
        /// <summary>
        /// Yes: a pipe of the hole's diameter lines the hole.
        /// </summary>
        public Variables.YesNoEnum CreateLiftingHoleReinforcing;
    }

    public class LiftingHoleAttributeData
    {
        public eLiftingHolePipeMaterial eLiftingHoleReinforcingPipeMaterial;
        public eLiftingPartMaterial eLiftingStudMaterial;
        public int iLiftingHolePipeClass;
    }

    /// <summary>
    /// Attributes of the stirrups.
    /// </summary>
    public class AttributeData
    {
        public string StirrupName;
        public string StirrupPrefix;
        public int StirrupStartNumber;
        public int StirrupClass;
        public string StirrupGrade;
    }

    /// <summary>
    /// The lifting anchor on the element's end face, for turning the element over.
    /// </summary>
    public class LiftingAnchorData
    {
        /// <summary>
        /// 0: the offsets are measured from the centre of gravity; 1: from the centre line of
        /// the end face.
        /// </summary>
        public int iLiftingAnchorOffsetType;
        public string sLiftingAnchorCustomComponentName;
        public string sLiftingAnchorAttributeFile;
        public double dLiftingAnchorAsCustomComponentOffsetOutOfElement;
        /// <summary>
        /// Across the element's width.
        /// </summary>
        public double dLiftingAnchorDepthWiseOffset;
        /// <summary>
        /// Across the element's height.
        /// </summary>
        public double dLiftingAnchorVerticalOffset;
        public eLiftingInsertCreationTypes sLiftingAnchorCreationType;
    }

    /// <summary>
    /// The part that marks the cast unit's centre of gravity.
    /// </summary>
    public class CenterOfGravityData
    {
        public Variables.YesNoEnum iMarkCenterOfGravity;
        public int iCenterOfGravityPartStartNumber;
        public string sCenterOfGravityPartName;
        public string sCenterOfGravityPartPrefx;
        /// <summary>
        /// The edge of the mark, a cube centred on the centre of gravity.
        /// </summary>
        public double dCenteOfGravitySymbolSize;
    }
}
