namespace FenvoTra.Registry
{
    /// <summary>
    /// Logical disk of a hard drive in machine metadata
    /// </summary>
    public class LogicalDisk
    {
    }
}
