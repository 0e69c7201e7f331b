namespace Common
{
    /// <summary>
    /// Classe auxiliar para usar globalmente as enumerações do aplicativo
    /// </summary>
    public static class Variables
    {
        /// <summary>
        /// Enumeração para tipos de argola
        /// </summary>
        public enum LoopTypeEnum
        {
            /// <summary>
            /// Loop type options, kept as short codes.
            /// </summary>
            SC,
            SCR
        }

        /// <summary>
        /// Enumeração para tipos de dimensionamento da argola
        /// </summary>
        public enum DimensionsTypeEnum
        {
            Automatic,
            Custom
        }

        /// <summary>
        /// Enumeração para ângulos de içamento da argola
        /// </summary>
        public enum LiftingAngleEnum
        {
            /// <summary>
            /// The leading underscore makes names like 0 and 30 valid identifiers; the numbers are
            /// lifting angles in degrees.
            /// </summary>
            _0,
            _30
        }

        /// <summary>
        /// Enumeração para tamanhos de argola
        /// </summary>
        public enum LoopSizeEnum
        {
            /// <summary>
            /// ConvertToLoopSizeEnum matches these names with the underscore removed, so renaming a
            /// member changes which input text is accepted. _12 is the fallback for unknown text.
            /// </summary>
            _12,
            _16L,
            _16,
            _20L,
            _20,
            _25LX,
            _25L,
            _25,
            _32L,
            _32
        }
    }
}
