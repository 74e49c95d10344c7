#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Extensions
{
   /// <summary>
   /// Holds the text translation helper.
   /// </summary>
   public static class TranslationExtensions
   {
      /// <summary>
      /// Translates the text into the current language. No translation resources are held here,
      /// so the text comes back as given.
      /// </summary>
      public static string TT(this string text)
      {
         return text;
      }
   }
}
