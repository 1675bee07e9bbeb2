/*
 * Progress of a transfer: the total size and the amount transferred so far.
 */
namespace FenvoTra.IO.Listener
{
    public interface IProgressListener
    {
        long Size { get; set; }
        long Transferred { get; set; }
    }
}
