using System;
using System.Linq;

#pragma warning disable

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Extensions
{
   public static class EnumerationExtensions
   {
      /// <summary>
      /// Checks enumeration flags for the specified value.
      /// </summary>
      /// 
      /// <param name="type">The enumeration instance to be evaluated.</param>
      /// <param name="value">The value to locate in the enumeration instance.</param>
      /// 
      /// <returns>Returns true if the value was found within the enumeration instance,
      /// otherwise false is returned.</returns>
      public static Boolean Has<T>(this Enum type, T value)
      {
         try
         {
            // Both sides are converted to Int64, so byte, short, int and long backing types work;
            // ulong values above Int64.MaxValue throw here. A value of zero always matches, since x & 0 == 0.
            // For example, 5 & 4 == 4 gives true.
            var flags = Convert.ToInt64(type);
            var flag = Convert.ToInt64(value);
            return (flags & flag) == flag;
         }
         catch
         {
            // Any conversion failure is reported as "not present" rather than thrown, so a value that
            // cannot be converted looks the same as a missing flag.
            return false;
         }
      }

      /// <summary>
      /// Checks enumeration for the specified value.
      /// </summary>
      /// 
      /// <param name="type">The enumeration instance to be evaluated.</param>
      /// <param name="value">The value to locate in the enumeration instance.</param>
      /// 
      /// <returns>Returns true if the value was found within the enumeration instance,
      /// otherwise false is returned.</returns>
      public static Boolean Is<T>(this Enum type, T value)
      {
         try
         {
            // This compares the numeric values only. Two different enum types with the same number
            // still count as equal.
            return Convert.ToInt64(type) == Convert.ToInt64(value);
         }
         catch
         {
            return false;
         }
      }

      /// <summary>
      /// Combines an enumeration instance with the specified value.
      /// </summary>
      /// 
      /// <param name="type">The enumeration instance to be evaluated.</param>
      /// <param name="value">The value to be combined with the enumeration instance.</param>
      /// 
      /// <returns>The combined enumeration instance is returned.</returns>
      /// 
      /// <exception cref="System.ArgumentException">The exception is thrown if an
      /// error occurred while casting the combined enumeration instance.</exception>
      public static T Add<T>(this Enum type, T value)
      {
         try
         {
            // Unboxing needs int-backed enums. The cast back to T then needs T to be that same
            // enum type. For example, 1 | 4 gives 5.
            return (T)(Object)(((Int32)(Object) type) | (Int32) (Object) value);
         }
         catch (Exception ex)
         {
            // Cast failures are rethrown as ArgumentException with the original error kept as the
            // inner exception.
            throw new ArgumentException($"Could not add value from {typeof(T).Name}", ex);
         }
      }
      
      /// <summary>
      /// Removes an enumeration value from an enumeration instance.
      /// </summary>
      /// 
      /// <param name="type">The enumeration instance to be evaluated.</param>
      /// <param name="value">The value to be removed from the enumeration instance.</param>
      /// 
      /// <returns>The modified enumeration instance is returned.</returns>
      /// 
      /// <exception cref="System.ArgumentException">The exception is thrown if an
      /// error occurred while casting the modified enumeration instance.</exception>
      public static T Remove<T>(this Enum type, T value)
      {
         try
         {
            // This clears the bits of value and leaves the rest unchanged. For example, 7 & ~2
            // gives 5. Removing a flag that is not set changes nothing.
            return (T)(Object)(((Int32)(Object) type) & ~(Int32) (Object) value);
         }
         catch (Exception ex)
         {
            throw new ArgumentException($"Could not remove value from {typeof(T).Name}", ex);
         }
      }
      
      /// <summary>
      /// Enumerates the flags of an enumeration instance. Flags have a value that is a integral power of 2.
      /// </summary>
      /// 
      /// <param name="e">The enumeration instance to be evaluated.</param>
      /// 
      /// <returns>An enumerable list of enumeration instances.</returns>
      public static System.Collections.Generic.IEnumerable<Enum> GetFlags(this Enum e)
      {
         // HasFlag is true for a zero-valued member, so a "None" member is always listed. Combined
         // members are listed too whenever all of their bits are set.
         return Enum.GetValues(e.GetType()).Cast<Enum>().Where(e.HasFlag);
      }

      /// <summary>
      /// Enumerates all possible values of a designated enum type.
      /// </summary>
      /// 
      /// <typeparam name="T">The type of the enumeration to enumerate over, typically auto-detected.</typeparam>
      /// <param name="value">The enum value instance to inspect, may not contain the enum type (though that would make this a bit pointless).</param>
      /// 
      /// <returns>An enumeration of all possible values for the enum type specified.</returns>
      public static System.Collections.Generic.IEnumerable<T> GetAllItems<T>(this Enum value)
      {
         // The receiver value is never read. Only T decides which values are listed.
         foreach (Enum item in Enum.GetValues(typeof(T)))
         {
            yield return (T) (Object) item;
         }
      }

      /// <summary>
      /// This works for any integral backing type because it compares through UInt64 rather than
      /// Int32. A zero member of TEnum always matches.
      /// </summary>
      public static System.Collections.Generic.IEnumerable<TEnum> GetFlags<TEnum>(this Enum source)
      {
         var baseType = source.GetTypeCode();
         if (source.IsNumericInnerType() == false)
         {
            throw new ArgumentException("Unexpected value type for flags enum, found " + baseType + ", expected numeric (byte, sbyte, ushort, short, uint, int, ulong, or long)", nameof(source));
         }

         // Convert.ToUInt64 throws on negative values of a signed backing type.
         var sourceValue = Convert.ToUInt64(source);
         foreach (var item in Enum.GetValues(typeof(TEnum)))
         {
            var itemValue = Convert.ToUInt64(item);
            // A member counts only when all of its bits are set in the source. A member that is
            // only partly set does not match.
            if (itemValue == (sourceValue & itemValue))
            {
               yield return (TEnum) item;
            }
         }
      }
   }
}
