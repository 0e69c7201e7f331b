/*
 * Constant defaults for the anchor dialog: anchor size, concrete strength, attribute file, weight
 * share, lifting angle, and rebar prefix, start number and class.
 */
using static TorlaRa.Enums;

namespace LanneRex
{
    public class DefaultUIValues
    {
        public const double AnchorShareOfElementWeight = 50;
        public const double AngleOfLifting = 0;
        public const AnchorSizeEnum AnchorSize = AnchorSizeEnum.Automatic;
        public const ConcreteStrengthEnum ConcreteStrength = ConcreteStrengthEnum._20;
        public const string AttributeFile = "standard";
        public const string RebarPrefix = "";
        public const int RebarStartNumber = 1;
        public const int RebarClass = 501;
    }
}
