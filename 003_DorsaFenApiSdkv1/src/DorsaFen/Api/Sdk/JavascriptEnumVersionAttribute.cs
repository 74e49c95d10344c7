/*
 * An attribute that only stores the version name string passed to its constructor.
 */
using System;

namespace DorsaFen.Api.Sdk
{
    public class JavascriptEnumVersionAttribute : Attribute
    {
        public JavascriptEnumVersionAttribute(string versionName)
        {
            this.VersionName = versionName;
        }

        public string VersionName { get; set; }
    }
}
