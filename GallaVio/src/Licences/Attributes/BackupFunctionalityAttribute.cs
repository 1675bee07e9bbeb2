/*
 * Declares an empty marker attribute allowed only on fields.
 */
using System;

namespace GallaVio.Licences.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class BackupFunctionalityAttribute : Attribute
    {
    }
}
