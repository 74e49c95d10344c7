#pragma warning disable

using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Extensions
{
   /// <summary>
   /// Holds string helpers that take a comparison mode.
   /// </summary>
   public static class StringExtensions
   {
      /// <summary>
      /// Determines whether a match occurs within the source string.
      /// </summary>
      /// 
      /// <param name="source">This is the source string to evaluate.</param>
      /// <param name="toCheck">The value to look for within the source string.</param>
      /// <param name="comp">An enumeration indicating specifics about how to evaluate the comparison within the source string.</param>
      /// 
      /// <returns>Returns a value indicating if the specified value was found within source string.</returns>
      public static bool Contains(this string source, string toCheck, StringComparison comp)
      {
         var match = false;

         // If either string is null the result is false, and no exception is thrown.
         if ((source != null) && (toCheck != null))
         {
            // An empty toCheck is found at index 0, so it always matches a non-null source.
            match = (source.IndexOf(toCheck, comp) >= 0);
         }

         return match;
      }
   }
}
