namespace FenvoTra.Registry
{
    /// <summary>
    /// One registry value to set
    /// </summary>
    public class P2VRegistryEntries
    {
        /// <summary>
        /// Key path and value name relative to the hive's root: Key\Path\ValueName
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// New data as text (decimal for REG_DWORD and REG_QWORD)
        /// </summary>
        public string Value { get; set; }
    }
}
