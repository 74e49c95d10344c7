/*
 * Field kinds from String (0) to List (3); each ...Type alias shares the value of the member just
 * before it.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum FieldType
    {
        String = 0,
        TextBoxType = String,
        TextArea,
        TextBoxMultiLineType = TextArea,
        Decimal,
        DecimalType = Decimal,
        List,
        ComboType = List
    }
}
