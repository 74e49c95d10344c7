/*
 * Serializable, read-only event data carrying one integer; the value is stored as a full int, so
 * nothing limits it to the 16-bit range.
 */
#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Events
{
   [Serializable]
   public class Integer16EventArgs : EventArgs
   {
      private int integer16Value;

      public int Integer16Value
      {
         get
         {
            return this.integer16Value;
         }
      }

      public Integer16EventArgs(int integer16Value)
      {
         this.integer16Value = integer16Value;
      }
   }
}
