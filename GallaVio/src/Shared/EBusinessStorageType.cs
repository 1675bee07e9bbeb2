namespace GallaVio.Shared
{
    /// <summary>
    /// Represents business storages types.
    /// </summary>
    public enum EBusinessStorageType
    {
        /// <summary>
        /// Undefined type.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Local storage type.
        /// </summary>
        Local = 1,

        /// <summary>
        /// SMB storage type.
        /// </summary>
        SMB = 2,

        /// <summary>
        /// Storage by FTP.
        /// </summary>
        FTP = 3,

        /// <summary>
        /// Storage on Microsoft cloud.
        /// </summary>
        Microsoft365 = 4,

        /// <summary>
        /// Amazon Simple Storage Service.
        /// </summary>
        AmazonS3 = 5,

        /// <summary>
        /// Compatible with Amazon S3 API Storage - It is usually on premise Storage.
        /// Requires Local Key.
        /// </summary>
        S3Compatible = 6,

        /// <summary>
        /// Eldalin Cloud storage type - since 2.0.x version.
        /// </summary>
        EldalinCloud = 7,

        /// <summary>
        /// Storage type since 4.2.x version.
        /// </summary>
        NFS = 8,

        /// <summary>
        /// Wasabi S3 compatible storage service.
        /// </summary>
        Wasabi = 9,

        /// <summary>
        /// Backblaze BackupBlaze S3 compatible storage service.
        /// </summary>
        BackblazeB2 = 10,

        /// <summary>
        /// Google Cloud Storage.
        /// </summary>
        GoogleCloudStorage = 11,

        /// <summary>
        /// Azure Storage.
        /// </summary>
        Azure = 12,

        /// <summary>
        /// XBA storage.
        /// </summary>
        XBAStorage = 13
    }
}
