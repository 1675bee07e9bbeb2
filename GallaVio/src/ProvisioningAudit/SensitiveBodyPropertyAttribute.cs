/*
 * Declares an empty marker attribute allowed only on properties, at most once each.
 */
using System;

namespace GallaVio.ProvisioningAudit
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class SensitiveBodyPropertyAttribute : Attribute
    {
    }
}
