using DiscUtils;
using DiscUtils.Streams;
using System;
using System.IO;
using System.Linq;
using FenvoTra.IO.Tools;
using FenvoTra.Utils;

namespace FenvoTra.Raw.Tools
{
    /// <summary>
    /// Class focused only on image conversion
    /// Making converts between vhd/vhdx/raw formats
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// Convert RAW image to VHD image in place or given vhdPath location. pass null to autogenerate
        /// </summary>
        /// <param name="rawPath"> RAW image file path</param>
        /// <param name="vhdPath"> Location to save the final VHD image</param>
        /// <param name="inPlace"> If you want to apply modifications in place on passed RAW image and not makeo a copy to final vhdPath</param>
        /// <param name="listener"> To receive progress notification about operation and be able to cancel it</param>
        /// <returns>The VHD path on function complete. Will be same as 'vhdPath' param if passed or appended .vhd extension to RAW image path file </returns>
        public static string ConvertRawToVhd(string rawPath, string vhdPath, bool inPlace, IO.Listener.IProgressListener listener)
        {
            if (string.IsNullOrEmpty(rawPath))
                throw new System.ArgumentException("RAW path is null or empty", "rawPath");

            if (!File.Exists(rawPath))
                throw new FileNotFoundException("RAW path does not exits: " + rawPath);

            if (string.IsNullOrEmpty(vhdPath))
                vhdPath = FileManager.GetPathWithExtension(rawPath, ".vhd");

            bool renameFile = true;

            // When both paths name the same file there is nothing to rename. The call is forced
            // into in-place mode, and renameFile is cleared so the file is neither moved before
            // converting nor moved back after a failure.
            if (rawPath.Equals(vhdPath))
            {
                inPlace = true;
                renameFile = false;
            }

            if (inPlace)
            {
                // The RAW file is renamed to the VHD name first. The conversion below then grows
                // that same file under its final name, and no second copy is made.
                if (renameFile)
                    FileManager.MovePath(rawPath, vhdPath); //move image so the following stream function can found it

                try
                {
                    using (FileStream fs = File.Open(vhdPath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                    {
                        if (listener != null)
                        {
                            // This size is read before any byte of the stream changes, because the
                            // conversion writes into fs and alters its length.
                            long vhd_size = RawTool.GetVhdSizeFromRaw(fs); // calc vhd size before modifying the stream
                            // Progress covers only the bytes added beyond the existing RAW data.
                            // For example, a RAW of 1,048,576 bytes with a VHD size of 1,049,088
                            // gives a Size of 512.
                            listener.Size = vhd_size - fs.Length; // set size to see progress only from this point
                            RawTool.ConvertToVhdStream(new IO.ProgressStream(fs, listener, IO.Mode.Write));
                        }
                        else
                        {
                            RawTool.ConvertToVhdStream(fs);
                        }
                    }
                }
                catch
                {
                    // On failure the file takes back its RAW name, but only if it was renamed
                    // above. When the paths were equal, no rename happened and none is undone.
                    // The failure then reaches the caller.
                    if (renameFile)
                        FileManager.MovePath(vhdPath, rawPath); //reset image path failed operation
                    throw;
                }
            }
            else
            {
                // An existing target is refused because OpenOrCreate below would write over its
                // bytes instead of starting from an empty file.
                if (File.Exists(vhdPath))
                    throw new System.IO.IOException("VHD path already exists: " + vhdPath);

                using (FileStream fsFrom = File.Open(rawPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (FileStream fsTo = File.Open(vhdPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
                using (Stream stream = RawTool.GetVhdStream(fsFrom))
                {
                    if (listener != null)
                    {
                        // The total is the full length of the converted stream, which is every
                        // byte that will be written to fsTo.
                        listener.Size = stream.Length;
                        IO.ProgressStream progStream = new IO.ProgressStream(fsTo, listener, IO.Mode.Write);
                        StreamTool.ReadAndWrite(stream, Value.Invalid, null, progStream);
                    }
                    else
                    {
                        StreamTool.ReadAndWrite(stream, Value.Invalid, null, fsTo);
                    }
                }
            }

            return vhdPath;
        }

        /// <summary>
        /// Convert VHD image to RAW image in place or given rawPath location. pass null to autogenerate
        /// </summary>
        /// <param name="vhdPath"> VHD image file path</param>
        /// <param name="rawPath"> Location to save the final RAW image</param>
        /// <param name="inPlace"> If you want to apply modifications in place on passed VHD image and not makeo a copy to final rawPath</param>
        /// <param name="listener"> To receive progress notification about operation and be able to cancel it</param>
        /// <returns>The RAW path on function complete. Will be same as 'rawPath' param if passed or appended .raw extension to VHD image path file </returns>
        public static string ConvertVhdToRaw(string vhdPath, string rawPath, bool inPlace, IO.Listener.IProgressListener listener)
        {
            if (string.IsNullOrEmpty(vhdPath))
                throw new System.ArgumentException("VHD path is null or empty", "vhdPath");

            if (!File.Exists(vhdPath))
                throw new FileNotFoundException("VHD path does not exits: " + vhdPath);

            if (string.IsNullOrEmpty(rawPath))
                rawPath = FileManager.GetPathWithExtension(vhdPath, ".raw");

            bool renameFile = true;

            // When both paths name the same file, the call is forced into in-place mode and
            // nothing is renamed before or after the conversion.
            if (vhdPath.Equals(rawPath))
            {
                inPlace = true;
                renameFile = false;
            }

            if (inPlace)
            {
                // The VHD file is renamed to the RAW name first so the conversion below works on
                // the file under its final name.
                if (renameFile)
                    FileManager.MovePath(vhdPath, rawPath); //move image so the following stream function can found it

                try
                {
                    using (FileStream fs = File.Open(rawPath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                    {
                        // The listener is not passed in this branch, so an in-place VHD to RAW
                        // conversion reports no progress and cannot be cancelled through it.
                        RawTool.ConvertFromVhdStream(fs);
                    }
                }
                catch
                {
                    // On failure the file takes back its VHD name, but only if it was renamed
                    // above. The failure then reaches the caller.
                    if (renameFile)
                        FileManager.MovePath(rawPath, vhdPath); //reset image path failed operation
                    throw;
                }
            }
            else
            {
                // An existing target is refused because OpenOrCreate would write over its bytes.
                if (File.Exists(rawPath))
                    throw new System.IO.IOException("RAW path already exists: " + rawPath);

                using (FileStream fsFrom = File.Open(vhdPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (FileStream fsTo = File.Open(rawPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
                using (Stream stream = RawTool.GetFromVhdStream(fsFrom))
                {
                    if (listener != null)
                    {
                        // The total is the full length of the converted stream, which is every
                        // byte that will be written.
                        listener.Size = stream.Length;
                        IO.ProgressStream progStream = new IO.ProgressStream(fsTo, listener, IO.Mode.Write);
                        StreamTool.ReadAndWrite(stream, Value.Invalid, null, progStream);
                    }
                    else
                    {
                        StreamTool.ReadAndWrite(stream, Value.Invalid, null, fsTo);
                    }
                }
            }

            return rawPath;
        }


        /// <summary>
        /// Convert RAW image to VHDX image in place or given vhdxPath location. pass null to autogenerate
        /// </summary>
        /// <param name="rawPath"> RAW image file path</param>
        /// <param name="vhdxPath"> Location to save the final VHDX image</param>
        /// <param name="inPlace"> If you want to apply modifications in place on passed RAW image and not makeo a copy to final vhdxPath</param>
        /// <param name="listener"> To receive progress notification about operation and be able to cancel it</param>
        /// <returns>The VHDX path on function complete. Will be same as 'vhdxPath' param if passed or appended .vhdx extension to RAW image path file </returns>
        public static string ConvertRawToVhdx(string rawPath, string vhdxPath, bool inPlace, IO.Listener.IProgressListener listener)
        {
            if (string.IsNullOrEmpty(rawPath))
                throw new System.ArgumentException("RAW path is null or empty", "rawPath");

            if (!File.Exists(rawPath))
                throw new System.IO.FileNotFoundException("RAW path does not exits: " + rawPath);

            if (string.IsNullOrEmpty(vhdxPath))
                vhdxPath = FileManager.GetPathWithExtension(rawPath, ".vhdx");

            bool renameFile = true;

            // When both paths name the same file, the call is forced into in-place mode and the
            // rename and its rollback are skipped.
            if (rawPath.Equals(vhdxPath))
            {
                inPlace = true;
                renameFile = false;
            }

            if (inPlace)
            {
                // The RAW file is renamed to the VHDX name first so the conversion below works on
                // the file under its final name.
                if (renameFile)
                    FileManager.MovePath(rawPath, vhdxPath); //move image so the following stream function can found it

                try
                {
                    using (FileStream fs = File.Open(vhdxPath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                    {
                        if (listener != null)
                        {
                            // Here Size is the whole VHDX size read from the RAW data before any
                            // change. This differs from the VHD path, which counts only the added
                            // bytes.
                            listener.Size = RawTool.GetVhdxSizeFromRaw(fs);
                            RawTool.ConvertToVhdxStream(new IO.ProgressStream(fs, listener, IO.Mode.Write));
                        }
                        else
                        {
                            RawTool.ConvertToVhdxStream(fs);
                        }
                    }
                }
                catch
                {
                    // On failure the file takes back its RAW name, but only if it was renamed
                    // above. The failure then reaches the caller.
                    if (renameFile)
                        FenvoTra.IO.Tools.FileManager.MovePath(vhdxPath, rawPath); //reset image path failed operation
                    throw;
                }
            }
            else
            {
                // An existing target is refused because OpenOrCreate would write over its bytes.
                if (File.Exists(vhdxPath))
                    throw new System.IO.IOException("VHDX path already exists: " + vhdxPath);

                using (FileStream fsFrom = File.Open(rawPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (FileStream fsTo = File.Open(vhdxPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
                using (Stream stream = RawTool.GetVhdxStream(fsFrom))
                {
                    if (listener != null)
                    {
                        // The total is the full length of the converted stream.
                        listener.Size = stream.Length;
                        IO.ProgressStream progStream = new IO.ProgressStream(fsTo, listener, IO.Mode.Write);
                        StreamTool.ReadAndWrite(stream, Value.Invalid, null, progStream);
                    }
                    else
                    {
                        StreamTool.ReadAndWrite(stream, Value.Invalid, null, fsTo);
                    }
                }
            }

            return vhdxPath;
        }

        /// <summary>
        /// Convert VHDX image to RAW image at given rawPath location. pass null to autogenerate
        /// </summary>
        /// <param name="vhdxPath"> VHDX image file path</param>
        /// <param name="rawPath"> Location to save the final RAW image</param>
        /// <param name="inPlace"> In place mode is not supported and makes the call fail</param>
        /// <param name="listener"> To receive progress notification about operation and be able to cancel it</param>
        /// <returns>The RAW path on function complete. Will be same as 'rawPath' param if passed or appended .raw extension to VHDX image path file </returns>
        public static string ConvertVhdxToRaw(string vhdxPath, string rawPath, bool inPlace, IO.Listener.IProgressListener listener)
        {
            if (string.IsNullOrEmpty(vhdxPath))
                throw new System.ArgumentException("VHDX path is null or empty", "vhdxPath");

            if (!File.Exists(vhdxPath))
                throw new System.IO.FileNotFoundException("VHDX path does not exits: " + vhdxPath);

            if (string.IsNullOrEmpty(rawPath))
                rawPath = FileManager.GetPathWithExtension(vhdxPath, ".raw");

            // Equal paths would mean converting in place, which this method does not support. They
            // are routed into the in-place check so the call throws.
            if (vhdxPath.Equals(rawPath))
            {
                inPlace = true; //for now this is not supported
            }

            // This throws whenever in-place is requested or implied, before any file is opened or
            // created.
            if (inPlace)
                throw new Exception("In place mode not supported");

            // An existing target is refused because OpenOrCreate would write over its bytes.
            if (File.Exists(rawPath))
                throw new System.IO.IOException("RAW path already exists: " + rawPath);

            using (FileStream fsFrom = File.Open(vhdxPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (FileStream fsTo = File.Open(rawPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
            using (Stream stream = RawTool.GetFromVhdxStream(fsFrom))
            {
                if (listener != null)
                {
                    // The total is the full length of the converted stream.
                    listener.Size = stream.Length;
                    IO.ProgressStream progStream = new IO.ProgressStream(fsTo, listener, IO.Mode.Write);
                    StreamTool.ReadAndWrite(stream, Value.Invalid, null, progStream);
                }
                else
                {
                    StreamTool.ReadAndWrite(stream, Value.Invalid, null, fsTo);
                }
            }

            return rawPath;
        }


        /// <summary>
        /// Convert VHD image to VHDX image
        /// </summary>
        /// <param name="vhdPath"> VHD image file path</param>
        /// <param name="vhdxPath"> Location to save the final VHDX image</param>
        /// <param name="listener"> To receive progress notification about operation and be able to cancel it</param>
        /// <returns>The VHDX path on function complete.</returns>
        public static string ConvertVhdToVhdx(string vhdPath, string vhdxPath, IO.Listener.IProgressListener listener)
        {
            if (string.IsNullOrEmpty(vhdPath))
                throw new System.ArgumentException("VHD path is null or empty", "vhdPath");

            if (!File.Exists(vhdPath))
                throw new FileNotFoundException("VHD path does not exits: " + vhdPath);

            // This method has no in-place mode. An equal target path exists already, so it is
            // rejected by the check below.
            if (string.IsNullOrEmpty(vhdxPath))
                vhdxPath = FileManager.GetPathWithExtension(vhdPath, ".vhdx");

            // An existing target is refused because OpenOrCreate would write over its bytes.
            if (File.Exists(vhdxPath))
                throw new System.IO.IOException("VHDX path already exists: " + vhdxPath);

            using (FileStream fsFrom = File.Open(vhdPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (FileStream fsTo = File.Open(vhdxPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
            using (Stream stream = RawTool.GetVhdxStreamFromVhdStream(fsFrom))
            {
                if (listener != null)
                {
                    // The total is the full length of the converted stream.
                    listener.Size = stream.Length;
                    IO.ProgressStream progStream = new IO.ProgressStream(fsTo, listener, IO.Mode.Write);
                    StreamTool.ReadAndWrite(stream, Value.Invalid, null, progStream);
                }
                else
                {
                    StreamTool.ReadAndWrite(stream, Value.Invalid, null, fsTo);
                }
            }

            return vhdxPath;
        }

        /// <summary>
        /// Convert VHDX image to VHD image
        /// </summary>
        /// <param name="vhdxPath"> VHDX image file path</param>
        /// <param name="vhdPath"> Location to save the final VHD image</param>
        /// <param name="listener"> To receive progress notification about operation and be able to cancel it</param>
        /// <returns>The VHD path on function complete. Will be same as 'vhdPath' param if passed or appended .vhd extension to VHDX image path file </returns>
        public static string ConvertVhdxToVhd(string vhdxPath, string vhdPath, IO.Listener.IProgressListener listener)
        {
            if (string.IsNullOrEmpty(vhdxPath))
                throw new System.ArgumentException("VHDX path is null or empty", "vhdxPath");

            if (!File.Exists(vhdxPath))
                throw new System.IO.FileNotFoundException("VHDX path does not exits: " + vhdxPath);

            // This method has no in-place mode. An equal target path exists already, so it is
            // rejected by the check below.
            if (string.IsNullOrEmpty(vhdPath))
                vhdPath = FileManager.GetPathWithExtension(vhdxPath, ".vhd");

            // An existing target is refused because OpenOrCreate would write over its bytes.
            if (File.Exists(vhdPath))
                throw new System.IO.IOException("VHD path already exists: " + vhdPath);

            using (FileStream fsFrom = File.Open(vhdxPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (FileStream fsTo = File.Open(vhdPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
            using (Stream stream = RawTool.GetVhdStreamFromVhdxStream(fsFrom))
            {
                if (listener != null)
                {
                    // The total is the full length of the converted stream.
                    listener.Size = stream.Length;
                    IO.ProgressStream progStream = new IO.ProgressStream(fsTo, listener, IO.Mode.Write);
                    StreamTool.ReadAndWrite(stream, Value.Invalid, null, progStream);
                }
                else
                {
                    StreamTool.ReadAndWrite(stream, Value.Invalid, null, fsTo);
                }
            }

            return vhdPath;
        }

        /// <summary>
        /// Create a VMDK description for the given image file.
        /// </summary>
        /// <param name="imagePath"> Image file path</param>
        /// <param name="vmdkPath"> Location to save the final VMDK descriptor file</param>
        /// <param name="diskAdapterType"> Disk adapter type to write in the descriptor</param>
        /// <returns>The VMDK path that holds the descriptor</returns>
        public static string CreateVmdkDescription(string imagePath, string vmdkPath, string diskAdapterType)
        {
            if (string.IsNullOrEmpty(imagePath))
                throw new System.ArgumentException("Image path is null or empty", "imagePath");

            if (!File.Exists(imagePath))
                throw new FileNotFoundException("Image path does not exist: " + imagePath);

            // The descriptor is placed beside the image by default, under the same name with a
            // .vmdk extension.
            if (string.IsNullOrEmpty(vmdkPath))
                vmdkPath = FileManager.GetPathWithExtension(imagePath, ".vmdk");

            // An existing descriptor is never overwritten.
            if (File.Exists(vmdkPath))
                throw new System.IO.IOException("VMDK path already exists: " + vmdkPath);

            // Only the file name goes into the descriptor, not the full path. The descriptor
            // therefore has to stay in the same folder as the image to find it.
            string imageName = Path.GetFileName(imagePath);
            // The extension is lower-cased so names such as .VHD or .Vhdx also match the cases
            // below.
            string ext = Path.GetExtension(imagePath).ToLower();
            byte[] vmdkBytes;

            // The format is chosen from the extension alone. The file contents are not checked
            // against the extension.
            switch (ext)
            {
                //is .raw
                case "":
                case ".raw":
                    using (FileStream fsFrom = File.Open(imagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        vmdkBytes = RawTool.CreateVmdkDescriptionForRaw(fsFrom, imageName, diskAdapterType);
                    }
                    break;

                //is .vhd
                case ".vhd":
                    using (FileStream fsFrom = File.Open(imagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        vmdkBytes = RawTool.CreateVmdkDescriptionForVhd(fsFrom, imageName, diskAdapterType);
                    }
                    break;

                //is .vhdx
                case ".vhdx":
                    using (FileStream fsFrom = File.Open(imagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        vmdkBytes = RawTool.CreateVmdkDescriptionForVhdx(fsFrom, imageName, diskAdapterType);
                    }
                    break;

                // Any other extension throws before the VMDK file is opened, so no empty
                // descriptor is left behind.
                default:
                    throw new Exception("Image format not supported for extension: " + ext);
            }

            // The descriptor bytes are fully built before this point, so the target file is
            // created only after the image was read successfully.
            using (FileStream fsTo = File.Open(vmdkPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
            {
                fsTo.Write(vmdkBytes, 0, vmdkBytes.Length);
            }

            return vmdkPath;
        }
    }
}
