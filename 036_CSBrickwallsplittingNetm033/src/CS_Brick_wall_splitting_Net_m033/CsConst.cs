namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>
    /// Constants of the plug-in.
    /// </summary>
    public static class CsConst
    {
        /// <summary>
        /// Text used where a value cannot be written.
        /// </summary>
        public const string EMPTY_VALUE_STRING = "";

        /// <summary>
        /// Culture names.
        /// </summary>
        public static class LOC
        {
            /// <summary>
            /// The invariant culture, so numbers are written the same under every locale.
            /// </summary>
            public const string INDEPENDENT = "";
        }
    }
}
