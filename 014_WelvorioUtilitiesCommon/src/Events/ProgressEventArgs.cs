/*
 * Serializable progress report for event handlers: a message plus optional range and position, all
 * fixed at construction through private setters, and a Cancel flag that is the only value a
 * handler can change.
 */
using System;

#pragma warning disable

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Events
{
   [Serializable]
   public class ProgressEventArgs : EventArgs
   {
      private string message;
      private int minimum;
      private int maximum;
      private int position;
      private bool cancel;

      public string Message
      {
         get
         {
            return this.message;
         }
         private set
         {
            this.message = value;
         }
      }

      public int Minimum
      {
         get
         {
            return this.minimum;
         }
         private set
         {
            this.minimum = value;
         }
      }

      public int Maximum
      {
         get
         {
            return maximum;
         }
         private set
         {
            this.maximum = value;
         }
      }

      public int Position
      {
         get
         {
            return this.position;
         }
         private set
         {
            this.position = value;
         }
      }

      public bool Cancel
      {
         get
         {
            return this.cancel;
         }
         set
         {
            this.cancel = value;
         }
      }

      /// <summary>
      /// Position -1 marks a report with no position; Minimum and Maximum stay 0.
      /// </summary>
      public ProgressEventArgs(string message)
      {
         this.Position = -1;
         this.Message = message;
      }

      /// <summary>
      /// Only position and message are set, so Minimum and Maximum stay 0, e.g. (3, "Copying")
      /// gives a 0..0 range with Position 3.
      /// </summary>
      public ProgressEventArgs(int position, string message)
      {
         this.Position = position;
         this.Message = message;
      }

      /// <summary>
      /// There is no check that minimum &lt;= position &lt;= maximum; values are stored as given.
      /// </summary>
      public ProgressEventArgs(int minimum, int maximum, int position, string message)
      {
         this.Minimum = minimum;
         this.Maximum = maximum;
         this.Position = position;
         this.Message = message;
      }
   }
}
