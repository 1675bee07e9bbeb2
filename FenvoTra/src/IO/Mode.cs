/*
 * Two-valued choice between reading and writing for IO operations.
 */
namespace FenvoTra.IO
{
    public enum Mode { Read, Write }
}
