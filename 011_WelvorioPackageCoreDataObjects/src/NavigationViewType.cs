/*
 * Serializable navigation view type whose only member, View, is zero.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    public enum NavigationViewType
    {
        View
    }
}
