using System;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Marker set on some data object enums; no code reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class ServiceImplEnumAttribute : Attribute
    {
    }
}
