#region Usings

using System;
using System.IO;

using DiscUtils;
using DiscUtils.Ntfs;
using DiscUtils.Streams;

using FenvoTra.Raw.Tools;
using FenvoTra.Utils;

#endregion

namespace FenvoTra.IO.Tools
{
    /// <summary>
    /// Class for working with file system (not stream)
    /// </summary>
    public class FileManager
    {
        #region Private Members

        /// <summary>
        /// Lower bound used in the argument checks for offset and length.
        /// </summary>
        private static readonly int ZERO = 0;

        #endregion

        #region Static Methods

        /// <summary>
        /// Checks if given extension is reconginzed
        /// </summary>
        /// <param name="ext">File extension with or without dot</param>
        /// <returns>True if extension is allowed</returns>
        public static bool CheckImageExtension(string ext)
        {
            // A missing extension is accepted, so a file without one is treated as an image.
            if (string.IsNullOrEmpty(ext))
            {
                return true;
            }

            if (!ext.StartsWith("."))
            {
                ext = "." + ext;
            }

            // The comparison ignores case, so "VHD", ".vhd" and "Vhdx" all pass.
            ext = ext.ToLower();

            return ".raw".Equals(ext) || ".vhd".Equals(ext) || ".vhdx".Equals(ext);
        }

        /// <summary>
        /// Return RAW representation of content
        /// If content is RAW, only reposition of stream is applied.
        /// If its VHD or VHDX, the "real data" from file is returned
        /// </summary>
        /// <param name="content">Input content (RAW, VHD, VHDX)</param>
        /// <returns>Substream of RAW data</returns>
        public static Stream GetRawStream(Stream content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content", "Content stream is null");
            }

            // The original position is restored in the finally block, whichever format is detected
            // and even if probing fails.
            long position = content.Position;

            try
            {
                Stream raw = null;

                try
                {
                    // VHD is probed first, then VHDX. Probe failures are ignored, and anything not
                    // recognised is treated as raw data.
                    raw = RawTool.GetFromVhdStream(content);
                }
                catch
                {
                    // skip
                }

                if (raw == null)
                {
                    try
                    {
                        raw = RawTool.GetFromVhdxStream(content);
                    }
                    catch
                    {
                        // skip
                    }
                }

                if (raw == null)
                {
                    // Ownership.None means disposing this substream leaves content open.
                    raw = new DiscUtils.Streams.SubStream(content, Ownership.None, 0, content.Length);
                }

                return raw;

            }
            finally
            {
                content.Position = position;
            }
        }

        /// <summary>
        /// Opens VHD, VHDX, or RAW filename as byte-sensitive RAW stream. VHD and VHDX are expanded to RAW.
        /// </summary>
        /// <param name="path">Full file path to image file</param>
        /// <param name="mode">File mode</param>
        /// <param name="access">File access</param>
        /// <returns>Byte-sensitive RAW stream</returns>
        public static Stream OpenRawStream(string path, FileMode mode, FileAccess access)
        {
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Path is null or empty", "path");
            }

            // The file must already exist, so FileMode.Create or CreateNew cannot make a new image
            // here.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Path does not exist:" + path);
            }

            //get file extension
            String ext = Path.GetExtension(path);

            if (!CheckImageExtension(ext))
            {
                throw new Exception("Unsupported image extension: " + ext);
            }

            //open file stream
            Stream file = File.Open(path, mode, access, FileShare.Read);

            //create concat stream: original file + raw file from image
            ConcatStream concated = new ConcatStream(Ownership.Dispose, new SparseStream[] {
                                                        new SubStream(file, Ownership.Dispose, Value.Zero, Value.Zero), // only for header
                                                        SparseStream.FromStream(FileManager.GetRawStream(file), Ownership.Dispose)
                                                    });

            // The ConcatStream owns both parts. The zero-length first part owns the file, so
            // disposing the result closes the file.
            return concated;
        }
        #endregion

        #region NTFS

        /// <summary>
        /// Opens NTFS file system
        /// </summary>
        /// <param name="content">NTFS content</param>
        /// <param name="offset">NTFS offset in content</param>
        /// <param name="length">Length</param>
        /// <returns>File system of NTFS</returns>
        public static NtfsFileSystem OpenNtfsFileSystem(Stream content, long offset, long length)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content", "Content stream is null");
            }

            // Offset 0 is allowed. Only negative offsets are rejected.
            if (offset < ZERO)
            {
                throw new ArgumentException("Offset can not be < " + ZERO, "offset");
            }

            // Length zero is rejected. A negative length means "up to the end of content".
            if (length == ZERO)
            {
                throw new ArgumentException("Length can not be = " + ZERO, "length");
            }

            long contentSize = content.Length;
            if (offset > contentSize)
            {
                throw new ArgumentException("Offset can not be > content size: " + offset + " > " + contentSize);
            }

            if (length < ZERO)
            {
                // Example: content of 1000 bytes with offset 100 gives length 900.
                length = contentSize - offset;
            }

            long offsetLength = offset + length;

            if (offsetLength > contentSize)
            {
                throw new ArgumentException("Offset + length > content size: " + offsetLength + " > " + contentSize);
            }

            Stream stream;

            // A substream is created only when the region does not cover the whole content.
            if (offset > ZERO || offsetLength < contentSize)
            {
                stream = new DiscUtils.Streams.SubStream(content, offset, length);
            }
            else
            {
                stream = content;
            }

            return new NtfsFileSystem(stream);
        }

        /// <summary>
        /// Opens file from NTFS filesystem
        /// </summary>
        /// <param name="ntfs">File system</param>
        /// <param name="path">File path</param>
        /// <param name="mode">File mode</param>
        /// <param name="access">File access</param>
        /// <returns>Stream</returns>
        public static Stream OpenFileFromNtfs(NtfsFileSystem ntfs, String path, FileMode mode, FileAccess access)
        {
            if (ntfs == null)
            {
                throw new ArgumentNullException("ntfs", "NTFS filesystem is null");
            }

            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Path is null or empty", "path");
            }

            // These options are changed on the caller's file system object and stay changed after
            // this call. They let hidden and system files be found and opened.
            ntfs.NtfsOptions.HideHiddenFiles = false;
            ntfs.NtfsOptions.HideSystemFiles = false;

            if (!ntfs.FileExists(path))
            {
                throw new FileNotFoundException("Path not found", path);
            }

            return ntfs.OpenFile(path, mode, access);
        }
        #endregion

        #region Path and extension proccess

        /// <summary>
        /// Return absolute or relative path, in the same folder, with changed extension
        /// </summary>
        /// <param name="path">File path ( absolute or relative )</param>
        /// <param name="ext">File path extension</param>
        /// <returns>Path with changed extension</returns>
        public static String GetPathWithExtension(string path, string ext)
        {
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Path is null or empty", "path");
            }

            if (String.IsNullOrEmpty(ext))
            {
                // An empty extension removes the existing extension.
                ext = String.Empty;
            }
            else if (!ext.StartsWith("."))
            {
                ext = "." + ext;
            }

            bool isRooted = Path.IsPathRooted(path);
            String newpath;
            String name = Path.GetFileNameWithoutExtension(path);

            if (isRooted)
            {
                String folder = Path.GetDirectoryName(path);
                char slash = Path.DirectorySeparatorChar;
                // Example: "C:\a\b.raw" with "vhd" gives "C:\a\b.vhd".
                newpath = folder + slash + name + ext;
            }
            else
            {
                // An unrooted path keeps its relative folder. Example: "x\b.raw" with "vhd" gives
                // "x\b.vhd", and "b.raw" gives "b.vhd".
                newpath = Path.Combine(Path.GetDirectoryName(path), name + ext);
            }

            return newpath;
        }

        /// <summary>
        /// Return new file path with new extension
        /// </summary>
        /// <param name="path">File path with or without extension</param>
        /// <param name="ext">New file extension</param>
        /// <returns>New file path</returns>
        public static String ChangePathExtension(String path, String ext)
        {
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Path is null or empty", "path");
            }

            FileInfo fi = new FileInfo(path);

            if (!fi.Exists)
            {
                throw new FileNotFoundException("Path does not exist: " + path);
            }

            String newpath = GetPathWithExtension(path, ext);

            // An existing target is never overwritten. The call fails instead.
            if (File.Exists(newpath))
            {
                throw new IOException("Path already exist: " + newpath);
            }

            fi.MoveTo(newpath);

            return newpath;
        }

        /// <summary>
        /// Moves file to new path
        /// </summary>
        /// <param name="path">Current path of the file</param>
        /// <param name="newPath">Moves to new path</param>
        public static void MovePath(string path, string newPath)
        {
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Path is null or empty", "path");
            }
            if (String.IsNullOrEmpty(newPath))
            {
                throw new ArgumentException("New path is null or empty", "newPath");
            }

            FileInfo fi = new FileInfo(path);

            if (!fi.Exists)
            {
                throw new FileNotFoundException("Path does not exist: " + path);
            }

            // An existing target is never overwritten. The call fails instead.
            if (File.Exists(newPath))
            {
                throw new IOException("New path already exist: " + newPath);
            }

            fi.MoveTo(newPath);
        }
        #endregion
    }
}
