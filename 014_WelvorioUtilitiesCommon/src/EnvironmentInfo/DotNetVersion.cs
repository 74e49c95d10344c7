/*
 * Plain mutable holder for one .NET Framework entry that DotNetVersionInfo.Versions fills from the
 * registry; its properties are unvalidated strings and stay null until set.
 */
#pragma warning disable

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.EnvironmentInfo
{
   public class DotNetVersion
   {
      /// <summary>
      /// Subkey path under the NDP key: either the top-level name or that name, a backslash and one
      /// child name.
      /// </summary>
      private string key;
      private string version;
      private string servicePack;
      private string install;

      public string Key
      {
         get
         {
            return this.key;
         }
         set
         {
            this.key = value;
         }
      }

      public string Version
      {
         get
         {
            return this.version;
         }
         set
         {
            this.version = value;
         }
      }

      public string ServicePack
      {
         get
         {
            return this.servicePack;
         }
         set
         {
            this.servicePack = value;
         }
      }

      public string Install
      {
         get
         {
            return this.install;
         }
         set
         {
            this.install = value;
         }
      }
   }
}
