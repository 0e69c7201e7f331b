namespace TorlaRa
{
    public class Enums
    {
        /// <summary>
        /// Automatic means the anchor size is chosen from the load rather than picked.
        /// </summary>
        public enum AnchorSizeEnum
        {
            Automatic,
            AN25,
            AN40,
            AN60,
        }

        public enum ConcreteStrengthEnum
        {
            /// <summary>
            /// The leading underscore is there only because an enum name cannot start with a digit.
            /// </summary>
            _20, //B20 grade concrete
            _30, //B30 grade concrete
        }

        public enum LiftingAngleEnum
        {
            /// <summary>
            /// Lifting angle in degrees.
            /// </summary>
            _0,
            _30
        }

        public enum SortDirection
        {
            Ascending,  // smallest value first
            Descending  // largest value first
        }

        /// <summary>
        /// The axis used first when sorting.
        /// </summary>
        public enum SortPrimaryDirection
        {
            X,
            Y
        }
    }
}
