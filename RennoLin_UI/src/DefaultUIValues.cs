/*
 * Holds named default values for the panel's cover, loop and attribute fields. They equal the
 * literals that PluginMain.SetInputDefaultValues writes into fields left unset.
 */
namespace AlleRex
{
    using Tekla.Structures.Plugins;

    public class DefaultUIValues
    {
        #region Panel
        public const double RebarOffsetFromTop = 0.0;
        
        /// <summary>
        /// Both cover thicknesses default to 40, and the loop share of element weight defaults to
        /// 50.
        /// </summary>
        public const double LeftCoverThickness = 40.0;
        
        public const double RightCoverThickness = 40.0;

        public const double LoopShareOfElementWeight = 50.0;

        public const int LoopDimensionsType = 0;

        public const int LoopType = 0;

        public const int LoopSize = 0;

        public const int LoopLiftingAngle = 0;

        // Attributes
        public const string ProductDescription = "";

        public const string ProductCode = "";

        public const string Finish = "";

        public const int StartNumber = 1;
        #endregion Panel
    }
}
