namespace TorlaRa
{
    /// <summary>
    /// Raltetix's design assumptions for AN anchors
    /// </summary>
    public class RaltetixANDesignGuide
    {
        #region private constants

        /// <summary>
        /// Fixed design values shared by all anchor sizes and concrete grades.
        /// </summary>
        private const double StirrupCenterToCenterDistance = 200;
        private const double ThickeningHeight = 600;
        private const double InnerPanelMinimumThicknessForAN60 = 150;
        /// <summary>
        /// Used as the inner panel thickness limit for the thickening.
        /// </summary>
        private const double InnerPanelMaximumThicknessForThickening = 140;
        private const double RebarMinimumConcreteCover = 20;
        private const string RebarMaterialGrade = "A500HW";
        private const string HorizontalBarDiameter = "10.0";

        #endregion

        #region public constants
	    
        /// <summary>
        /// Cut-off in perpendicular direction of the anchor.
        /// </summary>
        public const double DimensionForCuttingPartForAnchorHeight = 150;

        /// <summary>
        /// Place where the anchor is to be cut-off, not used in calcalations, not currently.
        /// </summary>
        public const double DimensionForCuttingPartForAnchorLength = 300;

        #endregion

        #region private variables, that don't have enough value to be assigned properties

	    /// <summary>
	    /// Every field is set once in the constructor and exposed read-only.
	    /// </summary>
	    private double distanceBetweenStirrups;
	    private double possibleThickeningHeight;
	    private double innerPanelMinimumThicknessForAN60Anchor;  // Raltetix's own desing guide
	    private double innerPanelThicknessForThickening;
        private double minimumConcreteCover;
	    private string rebarMaterial;
        private string horizontalBarSize;

	    private double allowedLiftingForce;
	    private double allowedLiftingAngle;

	    private double possibleThickeningWidth;
	    private double stirrupLegLength;
	    private string stirrupSize;
        private double horizontalBarLength;

	    private double cuttingPartForAnchorDepth;
	    private double cuttingPartForAnchorHeight;
	    private double cuttingPartForAnchorLength;

        #endregion

        #region public properties for the private variables

        /// <summary>
        /// The center-to-center distance between stirrup pairs
        /// </summary>
        public double DistanceBetweenStirrups 
	    {
		    get { return this.distanceBetweenStirrups; }
	    }
	    
        /// <summary>
        /// Thickening height
        /// </summary>
        public double PossibleThickeningHeight 
	    {
		    get { return this.possibleThickeningHeight; }
	    }
	    
        /// <summary>
        /// Inner panel minimum thickness needed for AN60 anchor -type lifting, is reasonable
        /// </summary>
        public double InnerPanelMinimumThicknessForAN60Anchor 
	    {
		    get { return this.innerPanelMinimumThicknessForAN60Anchor; }
	    }
	    
        /// <summary>
        /// Minimum concrete cover group within the AN-anchor subassembly. 1 -6 needed, these are the same.
        /// </summary>
        public double MinimumConcreteCover 
	    {
		    get { return this.minimumConcreteCover; }
	    }

        /// <summary>
        /// Inner panel thickness where the thickening is not needed.
        /// </summary>
        public double InnerPanelThicknessForThickening
	    {
		    get { return this.innerPanelThicknessForThickening; }
	    }
        
	    /// <summary>
        /// The material used for rebars
        /// </summary>
        public string RebarMaterial 
	    {
		    get { return this.rebarMaterial; }
	    }
        
	    /// <summary>
        /// Horizontal bar diameter
        /// </summary>
        public string HorizontalBarSize 
	    {
		    get { return this.horizontalBarSize; }
	    }

	    /// <summary>
        /// Allowed lifting strength (kN) for each anchor
        /// </summary>
        public double AllowedLiftingForce 
	    {
		    get { return this.allowedLiftingForce; }
	    }
	    
        /// <summary>
        /// Allowed lifting angle in degrees for each anchor
        /// </summary>
        public double AllowedLiftingAngle 
	    {
		    get { return this.allowedLiftingAngle; }
	    }
	    
	    /// <summary>
        /// The width of the thickening
        /// </summary>
        public double PossibleThickeningWidth 
	    {
		    get { return this.possibleThickeningWidth; }
	    }
	    
	    /// <summary>
        /// The stirrup leg length
        /// </summary>
        public double StirrupLegLength 
	    {
		    get { return this.stirrupLegLength; }
	    }
	    
	    /// <summary>
        /// The stirrup size
        /// </summary>
        public string StirrupSize 
	    {
		    get { return this.stirrupSize; }
	    }

        /// <summary>
        /// The horizontal bar length
        /// </summary>
        public double HorizontalBarLength 
	    {
		    get { return this.horizontalBarLength; }
	    }
	    
	    /// <summary>
        /// Not used in calcalations, not currently. Depth is the depth of the cutting part between the anchors
        /// </summary>
        public double CuttingPartForAnchorDepth 
	    {
		    get { return this.cuttingPartForAnchorDepth; }
	    }
	    
	    /// <summary>
        /// Not used in calcalations, not currently. Height of the cutting part for the anchor
        /// </summary>
        public double CuttingPartForAnchorHeight 
	    {
		    get { return this.cuttingPartForAnchorHeight; }
	    }
	    
	    /// <summary>
        /// Not used in calcalations, not currently. Length of the cutting part for the anchor
        /// </summary>
        public double CuttingPartForAnchorLength 
	    {
		    get { return this.cuttingPartForAnchorLength; }
	    }

        #endregion

        /// <summary>
        /// The concstructor for the assumptions
        /// </summary>
        /// <param name="anchorSize">AN25, AN40 or AN60 (Enums.AnchorSizeEnum)</param>
        /// <param name="concreteStrength">Grade 20 or 30 (Enums.ConcreteStrengthEnum)</param>
        public RaltetixANDesignGuide(Enums.AnchorSizeEnum anchorSize, Enums.ConcreteStrengthEnum concreteStrength)
        {
            // Size-independent values are set first, so they hold even when the anchor size
            // matches none of the branches below.
            this.possibleThickeningHeight = ThickeningHeight;
            this.distanceBetweenStirrups = StirrupCenterToCenterDistance;
            this.rebarMaterial = RebarMaterialGrade;
            this.innerPanelThicknessForThickening = InnerPanelMaximumThicknessForThickening;
            this.innerPanelMinimumThicknessForAN60Anchor = InnerPanelMinimumThicknessForAN60;
            this.horizontalBarSize = HorizontalBarDiameter;
            this.minimumConcreteCover = RebarMinimumConcreteCover;

            // Only the depth of the cutting part depends on the anchor size; height and length are
            // fixed.
            this.cuttingPartForAnchorHeight = DimensionForCuttingPartForAnchorHeight;
            this.cuttingPartForAnchorLength = DimensionForCuttingPartForAnchorLength;

	        // Values set per anchor size: stirrup leg length, thickening width, stirrup size and
	        // cutting depth.
	        if(anchorSize == Enums.AnchorSizeEnum.AN25)
	        {
		        // AN25 and AN40 share a 550 leg with size 8 stirrups; AN60 uses a 700 leg with
		        // size 10.
		        this.stirrupLegLength = 550;
		        this.possibleThickeningWidth = ThickeningHeight;
		        this.stirrupSize = "8";
		        this.cuttingPartForAnchorDepth = 100;

		        // Only grades 20 and 30 are handled; any other grade leaves force and angle at 0.
		        if(concreteStrength == Enums.ConcreteStrengthEnum._20)
		        {
                    // For AN25 and AN40 the allowed force is the same for both grades; only the
                    // angle changes.
                    this.allowedLiftingForce = 25;
			        this.allowedLiftingAngle = RebarMinimumConcreteCover;
		        }
		        else if(concreteStrength == Enums.ConcreteStrengthEnum._30)
		        {
                    this.allowedLiftingForce = 25;
                    this.allowedLiftingAngle = 30;
		        }
	        }
	        else if(anchorSize == Enums.AnchorSizeEnum.AN40)
	        {
		        this.stirrupLegLength = 550;
                this.possibleThickeningWidth = 1200;
		        this.stirrupSize = "8";
		        this.cuttingPartForAnchorDepth = 100;
		        if(concreteStrength == Enums.ConcreteStrengthEnum._20)
		        {
                    this.allowedLiftingForce = 40;
                    this.allowedLiftingAngle = RebarMinimumConcreteCover;
		        }
		        else if(concreteStrength == Enums.ConcreteStrengthEnum._30)
		        {
                    this.allowedLiftingForce = 40;
                    this.allowedLiftingAngle = 30;
		        }
	        }
	        else if(anchorSize == Enums.AnchorSizeEnum.AN60)
	        {
		        // Horizontal bar length is set only for AN60; for the other sizes it stays 0.
		        this.stirrupLegLength = 700;
		        this.possibleThickeningWidth = 1200;
		        this.stirrupSize = "10";
                this.horizontalBarLength = 1100;
		        this.cuttingPartForAnchorDepth = 150;

		        if(concreteStrength == Enums.ConcreteStrengthEnum._20)
		        {
                    // AN60 is the only size whose allowed force depends on the grade: 50 kN for
                    // grade 20 and 60 kN for grade 30.
                    this.allowedLiftingForce = 50;
                    this.allowedLiftingAngle = RebarMinimumConcreteCover;
		        }
		        else if(concreteStrength == Enums.ConcreteStrengthEnum._30)
		        {
                    this.allowedLiftingForce = 60;
                    this.allowedLiftingAngle = 30;
		        }
	        }
        }
    }
}
