using PelviVex;
using static PelviVex.Enums;

namespace LordeRa
{
    /// <summary>
    /// Fallback values that PluginMain.SetInputDefaultValues applies when a dialog field was left
    /// empty. Enum defaults are stored as the list index that the UIData getter reads.
    /// </summary>
    public class DefaultUIValues
    {
        /// <summary>
        /// Static lables for ContainerPage labels.
        /// </summary>
        #region UIContainerPage
        public const double LoopShareOfElementWeight = 50;
        public const LiftingAngleEnum LiftingAngle = LiftingAngleEnum._30;
        #endregion

        /// <summary>
        /// Static lables for PBLiftingLoop labels.
        /// </summary>
        #region PBLiftingLoop
        public const LoopSizeEnum LoopSize = LoopSizeEnum.Automatic;
        public const LoopTypeEnum LoopType = LoopTypeEnum.PBKAndPB;
        public const ConcreteStrengthEnum ConcreteStrength = ConcreteStrengthEnum._15;
        public const double LoopLength = 1600.0;

        public const string ProductDescription = "";
        public const string ProductCode = "";
        public const string Finish = "";
        /// <summary>
        /// Product numbering starts from 1 when no start number is given.
        /// </summary>
        public const int StartNumber = 1;

        #endregion
    }
}
