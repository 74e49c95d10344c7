namespace Welvorio.Package.Core.DataObjects
{
    public enum ContactEmailValidationMode
    {
        // No member is named anywhere; a data object's field of this type starts at this value.
        None = 0,
        // The rules' default for the setting (BREnvironment.SelectSystemSetting); no file names it.
        Default = 9000
    }
}
