/*
 * Serializable event data pairing a string with an untyped object; both can be replaced after
 * construction.
 */
#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Events
{
   [Serializable]
   public class PosterVehicleEventArgs : EventArgs
   {
      private string wildcardValue;
      /// <summary>
      /// Typed as object, so receivers must cast it; binary serialization of these args only
      /// succeeds if the assigned object is itself serializable.
      /// </summary>
      private object vehicle;

      public string WildcardValue
      {
         get
         {
            return this.wildcardValue;
         }
         set
         {
            this.wildcardValue = value;
         }
      }

      public object Vehicle
      {
         get
         {
            return this.vehicle;
         }
         set
         {
            this.vehicle = value;
         }
      }

      public PosterVehicleEventArgs(string wildcardValue, object vehicle)
      {
         this.WildcardValue = wildcardValue;
         this.Vehicle = vehicle;
      }
   }
}
