/*
 * Converts the raw image named by the one command-line argument first to VHD, then to VHDX, each
 * with a new console listener for progress, then writes a VMDK descriptor with adapter "scsi" and
 * prints the three returned paths. Any other argument count prints the usage and returns 1.
 */
using System;
using System.IO;
using FenvoTra.IO.Listener;
using FenvoTra.Raw.Tools;

namespace FenvoTra.Example
{
    /// <summary>
    /// Converts a raw image to VHD and VHDX beside it and writes a VMDK descriptor for it.
    /// Usage: mono FenvoTra.Example.exe &lt;raw image&gt;
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Prints the percentage at every tenth
        /// </summary>
        private class ConsoleListener : AProgressListener
        {
            /// <summary>
            /// -1 never equals percent / 10, so the first update always prints.
            /// </summary>
            private int last = -1;

            public ConsoleListener()
                : base(0)
            {
            }

            protected override void Updated(long transferred, long size, byte percent)
            {
                // Prints only when the tenth changes: percents 0, 5, 12 give tenths 0, 0, 1, so
                // lines appear at 0 and 12.
                if (percent / 10 != last)
                {
                    last = percent / 10;
                    Console.WriteLine("  " + percent + " % of " + size + " bytes");
                }
            }
        }

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: mono FenvoTra.Example.exe <raw image>");
                return 1;
            }

            string raw = Path.GetFullPath(args[0]);

            Console.WriteLine("RAW -> VHD");
            string vhd = Converter.ConvertRawToVhd(raw, null, false, new ConsoleListener());
            Console.WriteLine("RAW -> VHDX");
            // A new listener here starts its tenth counter again at -1.
            string vhdx = Converter.ConvertRawToVhdx(raw, null, false, new ConsoleListener());
            string vmdk = Converter.CreateVmdkDescription(raw, null, "scsi");

            Console.WriteLine("VHD:  " + vhd);
            Console.WriteLine("VHDX: " + vhdx);
            Console.WriteLine("VMDK: " + vmdk);
            return 0;
        }
    }
}
