namespace FenvoTra.Utils
{
    /// <summary>
    /// Common integer values; used both as int and as long.
    /// </summary>
    public static class Value
    {
        public const int Zero = 0;

        public const int One = 1;

        public const int Invalid = -1;
    }
}
