using System;

namespace GallaVio.DataTransferObjects.Enums
{
    /// <summary>
    /// Represents Special privilege given to the Management License
    /// </summary>
    /// <remarks>
    /// The <see cref="EManagementFeature">it</see> should be the same as on <br/>
    /// GallaVio.Licences.Enum.MspFeatures
    /// </remarks>
    public enum EManagementFeature
    {
        /// <summary>
        /// Undefined 
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// MSP control agent supported since 4.0.x
        /// </summary>
        MspAutoLogin = 1
        

    }

}
