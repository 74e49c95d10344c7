using System;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.Extensions
{
   public static class EnumInnerTypeExtensions
   {
      /// <summary>
      /// True when the enum's backing type is one of the integral types byte, sbyte, ushort,
      /// short, uint, int, ulong or long.
      /// </summary>
      public static bool IsNumericInnerType(this Enum value)
      {
         switch (value.GetTypeCode())
         {
            case TypeCode.Byte:
            case TypeCode.SByte:
            case TypeCode.UInt16:
            case TypeCode.Int16:
            case TypeCode.UInt32:
            case TypeCode.Int32:
            case TypeCode.UInt64:
            case TypeCode.Int64:
               return true;
            default:
               return false;
         }
      }
   }
}
