/*
 * Exception carrying a numeric status code and a separate internal message, both set through
 * setters after construction; with only a parameterless constructor, Message stays the base
 * default.
 */
#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Exceptions
{
   public class ApiException : Exception
   {
      private int statusCode;
      private string internalMessage;

      public int StatusCode
      {
         get
         {
            return statusCode;
         }
         set
         {
            statusCode = value;
         }
      }

      public string InternalMessage
      {
         get
         {
            return internalMessage;
         }
         set
         {
            internalMessage = value;
         }
      }

      public ApiException()
      {
      }
   }
}
