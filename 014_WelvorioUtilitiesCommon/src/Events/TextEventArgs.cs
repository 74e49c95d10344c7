#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Events
{
   /// <summary>
   /// Serializable, read-only event data carrying one string, which may be null since the
   /// constructor stores whatever it is given.
   /// </summary>
   [Serializable]
   public class TextEventArgs : EventArgs
   {
      private string textValue;

      public string TextValue
      {
         get
         {
            return this.textValue;
         }
      }

      public TextEventArgs(string textValue)
      {
         this.textValue = textValue;
      }
   }
}
