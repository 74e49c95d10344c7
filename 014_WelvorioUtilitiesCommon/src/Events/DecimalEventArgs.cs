/*
 * Serializable event data carrying one decimal; the value is fixed at construction because the
 * property has no setter.
 */
#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Events
{
   [Serializable]
   public class DecimalEventArgs : EventArgs
   {
      private decimal decimalValue;

      public decimal DecimalValue
      {
         get
         {
            return this.decimalValue;
         }
      }

      public DecimalEventArgs(decimal decimalValue)
      {
         this.decimalValue = decimalValue;
      }
   }
}
