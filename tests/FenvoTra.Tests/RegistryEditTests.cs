/*
 * Builds a 16 MiB disk image in memory, with or without an MBR partition table, and formats an
 * NTFS volume on it with DiscUtils. A small registry hive is stored on that volume,
 * RawTool.EditRegistry edits values in it, and the values are read back with hivexsh. hivexsh also
 * creates the hive's keys and values, through Run, which feeds it a script on standard input and
 * requires exit code 0. BuildImage returns the volume stream so ReadValue can reopen the same NTFS
 * volume after the edit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using DiscUtils;
using DiscUtils.Ntfs;
using DiscUtils.Partitions;
using FenvoTra.Raw.Tools;
using FenvoTra.Registry;
using Xunit;

namespace FenvoTra.Tests
{
    // Needs libhivex0 (the edit) and libhivex-bin (hivexsh fills the test hive and reads it back).
    public class RegistryEditTests
    {
        /// <summary>
        /// Location of the hive inside the NTFS volume, used both to write it and to read it back.
        /// </summary>
        private const string Hive = @"\Windows\System32\config\SYSTEM";
        /// <summary>
        /// Key prefix under which the test hive holds TimeOutValue and ImagePath. The trailing
        /// backslash lets a value name be appended directly.
        /// </summary>
        private const string Disk = @"ControlSet001\Services\disk\";

        [Fact]
        public void EditRegistrySetsValuesInPartitionedImage()
        {
            using (MemoryStream image = BuildImage(true, out Stream volume))
            {
                // A null hive path is passed, and the edit still reaches the hive stored at Hive.
                Dictionary<string, EEditRegistryResult> results = RawTool.EditRegistry(image, null, new Dictionary<string, string>
                {
                    { Disk + "TimeOutValue", "200" }, { Disk + "ImagePath", "abc" }, { Disk + "Missing", "1" }
                });
                // TimeOutValue changes from 60 to 200. ImagePath already holds abc, so it is found
                // but not updated. A value that does not exist reports NotFound.
                Assert.Equal(EEditRegistryResult.FoundAndUpdated, results[Disk + "TimeOutValue"]);
                Assert.Equal(EEditRegistryResult.FoundAndNotUpdated, results[Disk + "ImagePath"]);
                Assert.Equal(EEditRegistryResult.NotFound, results[Disk + "Missing"]);
                Assert.Equal("200", ReadValue(volume, "TimeOutValue"));
                Assert.Equal("abc", ReadValue(volume, "ImagePath"));
                // An empty dictionary of changes is rejected with ArgumentException.
                Assert.Throws<ArgumentException>(() => RawTool.EditRegistry(image, null, new Dictionary<string, string>()));
            }
        }

        [Fact]
        public void EditRegistryOnBareVolumeReportsErrorsAndMissingHive()
        {
            using (MemoryStream image = BuildImage(false, out Stream volume))
            {
                Dictionary<string, EEditRegistryResult> results = RawTool.EditRegistry(image, Hive, new Dictionary<string, string>
                {
                    { Disk + "TimeOutValue", "-5" }, { Disk + "ImagePath", @"\SystemRoot\disk.sys" }, { @"ControlSet002\Services\disk\ImagePath", "x" }
                });
                // -5 for the DWORD TimeOutValue gives Error and leaves 60 in place, while
                // ImagePath in the same call is still updated.
                Assert.Equal(EEditRegistryResult.Error, results[Disk + "TimeOutValue"]);
                Assert.Equal(EEditRegistryResult.FoundAndUpdated, results[Disk + "ImagePath"]);
                // ControlSet002 does not exist in the hive, so that path reports NotFound.
                Assert.Equal(EEditRegistryResult.NotFound, results[@"ControlSet002\Services\disk\ImagePath"]);
                Assert.Equal("60", ReadValue(volume, "TimeOutValue"));
                Assert.Equal(@"\SystemRoot\disk.sys", ReadValue(volume, "ImagePath"));
                // No SOFTWARE hive exists on the volume, so its value reports NotFound.
                results = RawTool.EditRegistry(image, @"\Windows\System32\config\SOFTWARE", new Dictionary<string, string> { { Disk + "ImagePath", "x" } });
                Assert.Equal(EEditRegistryResult.NotFound, results[Disk + "ImagePath"]);
            }
        }

        private static MemoryStream BuildImage(bool partitioned, out Stream volume)
        {
            MemoryStream image = new MemoryStream();
            // 16 << 20 bytes is 16 MiB.
            image.SetLength(16 << 20);
            Geometry geometry = Geometry.FromCapacity(image.Length);
            volume = image;
            long first = 0;
            // When partitioned, the volume is the partition's own stream and formatting is given
            // the partition's first sector. Otherwise the whole image is the volume, starting at
            // sector 0.
            if (partitioned)
            {
                BiosPartitionTable table = BiosPartitionTable.Initialize(image, geometry);
                int index = table.Create(WellKnownPartitionType.WindowsNtfs, true);
                PartitionInfo partition = table.Partitions[index];
                volume = partition.Open();
                first = partition.FirstSector;
            }
            // The last argument is the sector count of the volume, its length divided by 512.
            using (NtfsFileSystem ntfs = NtfsFileSystem.Format(volume, "Test", geometry, first, volume.Length / 512))
            {
                ntfs.CreateDirectory(@"Windows\System32\config");
                using (Stream file = ntfs.OpenFile(Hive, FileMode.Create))
                {
                    byte[] hive = MakeHive();
                    file.Write(hive, 0, hive.Length);
                }
            }
            return image;
        }

        // Smallest hive hivex opens: regf base block, one hbin with the root key (nk), its security
        // cell (sk) and free space; hivexsh then adds the keys and values.
        private static byte[] MakeHive()
        {
            byte[] hive = new byte[0x2000];
            Put(hive, 0, 0x66676572, 1, 1, 0, 0, 1, 3, 0, 1, 0x20, 0x1000, 1);
            // The base block's checksum is the XOR of the 127 32-bit words before offset 0x1FC,
            // stored at 0x1FC. It must be computed after the fields above are written.
            int sum = 0;
            for (int i = 0; i < 0x1FC; i += 4)
            {
                sum ^= BitConverter.ToInt32(hive, i);
            }
            Put(hive, 0x1FC, sum);
            Put(hive, 0x1000, 0x6E696268, 0, 0x1000);
            Put(hive, 0x1020, -88, 0x002C6B6E);
            Put(hive, 0x1038, 0, 0, -1, -1, 0, -1, 0x78, -1);
            Put(hive, 0x106C, 4, 0x544F4F52);
            Put(hive, 0x1078, -48, 0x6B73, 0x78, 0x78, 1, 20, unchecked((int)0x80000001));
            Put(hive, 0x10A8, 0xF58);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, hive);
            // The script creates ControlSet001\Services\disk and sets two values on it:
            // TimeOutValue as a dword of 60 and ImagePath as the string abc. It then commits them
            // to the file.
            Run("hivexsh", "-w " + path, "add ControlSet001\ncd ControlSet001\nadd Services\ncd Services\nadd disk\ncd disk\n"
                + "setval 2\nTimeOutValue\ndword:60\nImagePath\nstring:abc\ncommit\n");
            hive = File.ReadAllBytes(path);
            File.Delete(path);
            return hive;
        }

        /// <summary>
        /// Writes each value as 4 bytes in the machine's byte order, at consecutive offsets
        /// starting from offset.
        /// </summary>
        private static void Put(byte[] buffer, int offset, params int[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                BitConverter.GetBytes(values[i]).CopyTo(buffer, offset + 4 * i);
            }
        }

        private static string ReadValue(Stream volume, string name)
        {
            string path = Path.GetTempFileName();
            // The NTFS volume is opened again from the same stream, so it sees what EditRegistry
            // wrote into the image.
            using (NtfsFileSystem ntfs = new NtfsFileSystem(volume))
            using (Stream hive = ntfs.OpenFile(Hive, FileMode.Open))
            using (FileStream file = File.Create(path))
            {
                hive.CopyTo(file);
            }
            // hivexsh changes to the disk key, without the trailing backslash, and lists the one
            // named value. The trimmed output is compared as the value's text.
            string value = Run("hivexsh", path, "cd " + Disk.TrimEnd('\\') + "\nlsval " + name + "\n").Trim();
            File.Delete(path);
            return value;
        }

        /// <summary>
        /// Closing standard input lets the program see the end of its script. Reading all output
        /// before WaitForExit keeps a full output pipe from blocking the process.
        /// </summary>
        private static string Run(string program, string arguments, string input)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }
    }
}
