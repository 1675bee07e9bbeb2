namespace Eldalin.Core.Utils
{
    public static class SizeConverter
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };

        /// <summary>
        /// Gives a byte count in the largest binary unit that keeps the value, as printed with at
        /// most two decimals, at 1 or more, e.g. 1536 gives "1.5 KB" and 1048575 gives "1 MB".
        /// </summary>
        public static string GetSize(this long bytes)
        {
            double size = bytes;
            int unit = 0;
            while (System.Math.Abs(System.Math.Round(size, 2, System.MidpointRounding.AwayFromZero)) >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return $"{size:0.##} {Units[unit]}";
        }
    }
}
