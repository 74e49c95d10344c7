/*
 * Serializable event data carrying one bool, which, unlike the read-only decimal and text
 * variants, any holder can overwrite through the public setter.
 */
#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Events
{
   [Serializable]
   public class BooleanEventArgs : EventArgs
   {
      private bool booleanValue;

      public bool BooleanValue
      {
         get
         {
            return this.booleanValue;
         }
         set
         {
            this.booleanValue = value;
         }
      }

      public BooleanEventArgs(bool booleanValue)
      {
         this.booleanValue = booleanValue;
      }
   }
}
