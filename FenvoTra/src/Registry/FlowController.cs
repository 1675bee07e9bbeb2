/*
 * Writes text values from machine metadata JSON into values of a registry hive file inside a raw
 * disk or NTFS volume image. EditRegistryKeysFromMetadata first marks every entry NotFound. It
 * then searches the NTFS volumes from GetNtfsVolumes and hands only the first one holding the hive
 * path to EditHive. EditHive copies the hive to a host temporary file, because hivex works on file
 * paths. It sets each value with SetValue, commits, closes, and only then copies the file back
 * into the volume. All three steps share and overwrite one results dictionary, and a failed commit
 * or write back turns every FoundAndUpdated result into Error.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using DiscUtils;
using DiscUtils.Ntfs;

using Newtonsoft.Json;

#endregion

namespace FenvoTra.Registry
{
    /// <summary>
    /// Applies the registry entries of machine metadata to a hive inside a disk image. The hive is
    /// edited by hivex (libhivex.so.0) in a temporary copy that is written back after the commit.
    /// </summary>
    public class FlowController
    {
        #region Private Members

        /// <summary>
        /// The native loader resolves this library at the first call, and every hivex import below
        /// needs it.
        /// </summary>
        private const string HIVEX = "libhivex.so.0";

        /// <summary>
        /// Flag for hivex_open that lets the handle change and commit the hive.
        /// </summary>
        private const int HIVEX_OPEN_WRITE = 4;

        /// <summary>
        /// Registry type codes. SetValue converts text only for these four, and a value of any
        /// other type ends as Error.
        /// </summary>
        private const int REG_SZ = 1;

        private const int REG_EXPAND_SZ = 2;

        private const int REG_DWORD = 4;

        private const int REG_QWORD = 11;

        /// <summary>
        /// hivex's hive_set_value
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HiveSetValue
        {
            /// <summary>
            /// Value name only, without its key path.
            /// </summary>
            public string Key;

            /// <summary>
            /// Registry type code. SetValue passes the stored type back, so a value never changes
            /// type.
            /// </summary>
            public int Type;

            /// <summary>
            /// Byte count of the data at Value. It is size_t in C, hence UIntPtr.
            /// </summary>
            public UIntPtr Length;

            /// <summary>
            /// Address of the pinned managed array in SetValue, valid only until the pin is freed.
            /// </summary>
            public IntPtr Value;
        }

        /// <summary>
        /// Returns a hive handle, or zero when the file cannot be opened.
        /// </summary>
        [DllImport(HIVEX)]
        private static extern IntPtr hivex_open(string filename, int flags);

        /// <summary>
        /// Releases the handle. EditHive calls it once for each handle that opened.
        /// </summary>
        [DllImport(HIVEX)]
        private static extern int hivex_close(IntPtr h);

        [DllImport(HIVEX)]
        private static extern IntPtr hivex_root(IntPtr h);

        /// <summary>
        /// Returns the named child node, or zero when there is none.
        /// </summary>
        [DllImport(HIVEX)]
        private static extern IntPtr hivex_node_get_child(IntPtr h, IntPtr node, string name);

        /// <summary>
        /// Returns the named value of the node, or zero when there is none.
        /// </summary>
        [DllImport(HIVEX)]
        private static extern IntPtr hivex_node_get_value(IntPtr h, IntPtr node, string key);

        /// <summary>
        /// Returns the raw bytes of a value in a buffer the caller must release with free, plus the
        /// type and byte length. Returns zero on failure.
        /// </summary>
        [DllImport(HIVEX)]
        private static extern IntPtr hivex_value_value(IntPtr h, IntPtr value, out int type, out UIntPtr length);

        /// <summary>
        /// Sets one value on the node in memory; nothing reaches the file before hivex_commit.
        /// Returns 0 on success.
        /// </summary>
        [DllImport(HIVEX)]
        private static extern int hivex_node_set_value(IntPtr h, IntPtr node, ref HiveSetValue value, int flags);

        /// <summary>
        /// A null filename writes the hive back to the file it was opened from. Returns 0 on
        /// success.
        /// </summary>
        [DllImport(HIVEX)]
        private static extern int hivex_commit(IntPtr h, string filename, int flags);

        /// <summary>
        /// Releases the buffers that hivex_value_value allocates.
        /// </summary>
        [DllImport("libc")]
        private static extern void free(IntPtr ptr);

        #endregion

        #region Static Methods

        /// <summary>
        /// Sets the registry entries of the metadata in the hive found in the content
        /// </summary>
        /// <param name="json">Metadata (MachineData) as JSON</param>
        /// <param name="content">Raw disk or NTFS volume</param>
        /// <param name="regPath">Path of the hive in the NTFS volume</param>
        /// <returns>Result per entry key</returns>
        public static Dictionary<string, EEditRegistryResult> EditRegistryKeysFromMetadata(Stream json, Stream content, string regPath)
        {
            MachineData data;
            // leaveOpen keeps the caller's json stream open. A byte order mark, if present,
            // overrides UTF-8.
            using (StreamReader reader = new StreamReader(json, Encoding.UTF8, true, 1024, true))
            {
                // An empty document deserializes to null, and reading P2VRegistryEntries below
                // then throws.
                data = JsonConvert.DeserializeObject<MachineData>(reader.ReadToEnd());
            }

            // Entries stay NotFound when no volume holds the hive.
            Dictionary<string, EEditRegistryResult> results = new Dictionary<string, EEditRegistryResult>();
            // Duplicate keys share one result slot, so there is one result per distinct key.
            foreach (P2VRegistryEntries entry in data.P2VRegistryEntries)
            {
                results[entry.Key] = EEditRegistryResult.NotFound;
            }

            // Volumes are produced lazily. A partition stream is disposed when the loop moves past
            // it or breaks.
            foreach (Stream volume in GetNtfsVolumes(content))
            {
                using (NtfsFileSystem ntfs = new NtfsFileSystem(volume))
                {
                    // Files with hidden or system attributes are still found by FileExists and
                    // OpenFile.
                    ntfs.NtfsOptions.HideHiddenFiles = false;
                    ntfs.NtfsOptions.HideSystemFiles = false;
                    if (ntfs.FileExists(regPath))
                    {
                        EditHive(ntfs, regPath, data.P2VRegistryEntries, results);
                        // Only the first volume that holds the path is edited, even if later ones
                        // hold it too.
                        break;
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// The content itself when it is an NTFS volume, else its NTFS partitions
        /// </summary>
        private static IEnumerable<Stream> GetNtfsVolumes(Stream content)
        {
            // A bare NTFS volume is used as is, and no partitions are searched.
            if (NtfsFileSystem.Detect(content))
            {
                yield return content;
                yield break;
            }

            // Otherwise the partitions found by VolumeManager are tried in order, and those
            // without NTFS are skipped.
            foreach (LogicalVolumeInfo info in new VolumeManager(content).GetLogicalVolumes())
            {
                // This stream stays open while the caller uses it. It is disposed when the caller
                // asks for the next volume or stops.
                using (Stream volume = info.Open())
                {
                    if (NtfsFileSystem.Detect(volume))
                    {
                        yield return volume;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the hive out to a temporary file, sets the entries there and copies it back
        /// </summary>
        private static void EditHive(NtfsFileSystem ntfs, string regPath, List<P2VRegistryEntries> entries, Dictionary<string, EEditRegistryResult> results)
        {
            // Creates an empty file, which File.Create below overwrites. The outer finally always
            // deletes it.
            string hivePath = Path.GetTempFileName();
            try
            {
                using (Stream hive = ntfs.OpenFile(regPath, FileMode.Open, FileAccess.Read))
                using (FileStream file = File.Create(hivePath))
                {
                    // hivex reads host files only, so the hive is copied out of the NTFS image
                    // first.
                    hive.CopyTo(file);
                }

                IntPtr h = hivex_open(hivePath, HIVEX_OPEN_WRITE);
                // When hivex cannot open the copy, every entry becomes Error and the volume is
                // never written.
                if (h == IntPtr.Zero)
                {
                    foreach (P2VRegistryEntries entry in entries)
                    {
                        results[entry.Key] = EEditRegistryResult.Error;
                    }
                    return;
                }

                bool changed = false;
                try
                {
                    foreach (P2VRegistryEntries entry in entries)
                    {
                        results[entry.Key] = SetValue(h, entry.Key, entry.Value);
                        // Records whether any value was actually rewritten.
                        changed |= results[entry.Key] == EEditRegistryResult.FoundAndUpdated;
                    }
                    // The commit runs only when a value changed. A nonzero result clears changed
                    // so the downgrade below runs.
                    changed = changed && hivex_commit(h, null, 0) == 0;
                }
                finally
                {
                    // The handle is closed even if SetValue throws.
                    hivex_close(h);
                }

                if (changed)
                {
                    try
                    {
                        // Only an IOException from this write back is caught, and it leads to the
                        // downgrade below. Other exceptions propagate after the temporary file is
                        // deleted.
                        using (Stream hive = ntfs.OpenFile(regPath, FileMode.Open, FileAccess.Write))
                        using (FileStream file = File.OpenRead(hivePath))
                        {
                            // The committed hive can differ in size, so the file in the volume is
                            // sized to the copy first. A shorter hive therefore leaves no old
                            // tail.
                            hive.SetLength(file.Length);
                            file.CopyTo(hive);
                        }
                        // A successful write back skips the downgrade below.
                        return;
                    }
                    catch (IOException)
                    {
                    }
                }

                // The commit or the write back failed: nothing reported as updated was stored.
                foreach (string key in results.Keys.ToList())
                {
                    // Entries with NotFound or FoundAndNotUpdated keep their result; only claimed
                    // updates become Error.
                    if (results[key] == EEditRegistryResult.FoundAndUpdated)
                    {
                        results[key] = EEditRegistryResult.Error;
                    }
                }
            }
            finally
            {
                File.Delete(hivePath);
            }
        }

        /// <summary>
        /// Sets one value (Key\Path\ValueName) to the text converted to the stored value's type
        /// </summary>
        private static EEditRegistryResult SetValue(IntPtr h, string key, string text)
        {
            // Example: for A\B\Name, split is 3, the path parts are A and B, and the value name is
            // Name. With no backslash, split is -1 and Math.Max makes the path empty. The node
            // then stays the root and the value name is the whole key.
            int split = key.LastIndexOf('\\');
            IntPtr node = hivex_root(h);
            // Empty parts are dropped, so a leading or doubled backslash walks the same nodes as a
            // single one.
            foreach (string name in key.Substring(0, Math.Max(split, 0)).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Any missing step along the path gives NotFound, and nothing is written.
                node = hivex_node_get_child(h, node, name);
                if (node == IntPtr.Zero)
                {
                    return EEditRegistryResult.NotFound;
                }
            }

            string valueName = key.Substring(split + 1);
            IntPtr value = hivex_node_get_value(h, node, valueName);
            if (value == IntPtr.Zero)
            {
                return EEditRegistryResult.NotFound;
            }

            int type;
            UIntPtr length;
            IntPtr stored = hivex_value_value(h, value, out type, out length);
            if (stored == IntPtr.Zero)
            {
                return EEditRegistryResult.Error;
            }
            // The stored bytes are copied before the native buffer is freed, for the comparisons
            // below.
            byte[] old = new byte[(int)length];
            Marshal.Copy(stored, old, 0, old.Length);
            free(stored);

            byte[] data = null;
            uint dword;
            ulong qword;
            // NumberStyles.None accepts decimal digits only. A sign, spaces, a hex prefix or a
            // number above uint.MaxValue fails the parse and leaves data null. Example: text 1
            // gives bytes 01 00 00 00 on a little-endian host.
            if (type == REG_DWORD && uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out dword))
            {
                // BitConverter uses host byte order, which matches the registry's little-endian
                // layout on little-endian hosts.
                data = BitConverter.GetBytes(dword);
            }
            else if (type == REG_QWORD && ulong.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out qword))
            {
                data = BitConverter.GetBytes(qword);
            }
            else if (type == REG_SZ || type == REG_EXPAND_SZ)
            {
                // A stored string may or may not end with its terminator.
                if (Encoding.Unicode.GetString(old).TrimEnd('\0') == text)
                {
                    return EEditRegistryResult.FoundAndNotUpdated;
                }
                data = Encoding.Unicode.GetBytes(text + "\0");
            }

            // Data is null for any other type or an unparsable number. The stored value then stays
            // unchanged and the result is Error.
            if (data == null)
            {
                return EEditRegistryResult.Error;
            }
            // Equal bytes skip the write, for example a stored DWORD 01 00 00 00 with text 1.
            if (data.SequenceEqual(old))
            {
                return EEditRegistryResult.FoundAndNotUpdated;
            }

            // The array is pinned so the collector cannot move it while hivex reads through its
            // address. The pin is freed in finally after the call.
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                // The stored type is passed back unchanged.
                HiveSetValue set = new HiveSetValue() { Key = valueName, Type = type, Length = (UIntPtr)data.Length, Value = pinned.AddrOfPinnedObject() };
                return hivex_node_set_value(h, node, ref set, 0) == 0 ? EEditRegistryResult.FoundAndUpdated : EEditRegistryResult.Error;
            }
            finally
            {
                pinned.Free();
            }
        }

        #endregion
    }
}
