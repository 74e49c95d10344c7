/*
 * Abstract base for exceptions whose Message is built once by string.Format from a format string
 * and arguments, with two free-form custom fields; every non-serialization constructor funnels
 * into init, and the serialization pair below round-trips all five fields.
 */
#pragma warning disable

using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Welvorio.Utilities.Common.Exceptions
{
   [Serializable]
   public abstract class ElbeLioException : Exception, ISerializable
   {
      private string unformattedMessage;
      private object[] args;
      private string message;
      private string customField1;
      private string customField2;

      protected ElbeLioException()
      {
         this.init(String.Empty, new object[0]);
      }

      /// <summary>
      /// The code string is used as a format string with no arguments, so a brace in it makes
      /// string.Format throw FormatException.
      /// </summary>
      protected ElbeLioException(string code)
      {
         this.init(code, new object[0]);
      }

      /// <summary>
      /// The base receives an empty message, but Message is overridden, so callers still see the
      /// formatted text; the base keeps the inner exception.
      /// </summary>
      protected ElbeLioException(string message, Exception innerException) : base(string.Empty, innerException)
      {
         this.init(message, new object[0]);
      }

      protected ElbeLioException(string message, params object[] args)
      {
         this.init(message, args);
      }

      /// <summary>
      /// Reads back the five names written by GetObjectData; a name missing from the stream throws
      /// SerializationException.
      /// </summary>
      protected ElbeLioException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
      {
         this.unformattedMessage = serializationInfo.GetString("UnformattedMessage");
         this.args = (object[]) serializationInfo.GetValue("Args", typeof (object[]));
         this.message = serializationInfo.GetString("FormattedMessage");
         this.customField1 = serializationInfo.GetString("CustomField1");
         this.customField2 = serializationInfo.GetString("CustomField2");
      }

      public override string Message
      {
         get
         {
            return this.message;
         }
      }

      [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
      public override void GetObjectData(SerializationInfo serializationInfo, StreamingContext streamingContext)
      {
         serializationInfo.AddValue("UnformattedMessage", this.unformattedMessage);
         serializationInfo.AddValue("Args", this.args, typeof (object[]));
         serializationInfo.AddValue("FormattedMessage", this.message);
         serializationInfo.AddValue("CustomField1", this.customField1);
         serializationInfo.AddValue("CustomField2", this.customField2);
         base.GetObjectData(serializationInfo, streamingContext);
      }

      private void init(string unformattedMessage, params object[] args)
      {
         this.unformattedMessage = unformattedMessage;
         this.args = args;
         // Formatting happens once here, e.g. ("Item {0} of {1}", 3, 5) gives "Item 3 of 5"; later
         // changes to the args array do not change Message.
         this.message = string.Format(unformattedMessage, args);
      }

      public string CustomField1
      {
         get
         {
            return this.customField1;
         }
         set
         {
            this.customField1 = value;
         }
      }

      public string CustomField2
      {
         get
         {
            return this.customField2;
         }
         set
         {
            this.customField2 = value;
         }
      }
   }
}
