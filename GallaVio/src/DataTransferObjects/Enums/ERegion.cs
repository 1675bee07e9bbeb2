/*
 * Service regions as bit flags, where each named value is its own power of two, so several regions
 * combine into one value with bitwise OR.
 */
using System;

namespace GallaVio.DataTransferObjects.Enums
{
    /// <summary>
    /// Represents service regions.
    /// </summary>
    [Flags]
    public enum ERegion
    {
        /// <summary>
        /// Zero sets no bits, so HasFlag(Untrusted) is true for every value.
        /// </summary>
        Untrusted = 0,

        EldalinOneEmea = 1,

        EldalinOneAmerica = 2,

        [Obsolete]
        EldalinOneAsia = 4,

        EldalinOneAPAC = 8,

        EldalinOnePoland = 16,

        GitProtectEmea = 32,

        GitProtectAmerica = 64,

        [Obsolete]
        GitProtectAsia = 128,

        GitProtectAPAC = 256,

        GitProtectPoland = 512,

        QuaveTo = 1024,

        Testing = 8192,

        Presentation = 16384,

        Development = 32768,

        SystemNotifications = 262144
    }
}
