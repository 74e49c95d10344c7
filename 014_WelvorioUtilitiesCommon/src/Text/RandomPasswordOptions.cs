namespace Welvorio.Utilities.Common.Text {
  /// <summary>
  /// Specifies generation options for producing a random password
  /// </summary>
  public enum RandomPasswordOptions {
    /// <summary>
    /// The password can only contain upper- and lower-case letters. Note: Do not OR this value to <see cref="AlphaNumeric"/> alter generation of random passwords.
    /// </summary>
    Alpha = 1,
    /// <summary>
    /// The password can only contain the numbers zero (0) through nine (9). Note: Do not OR this value to <see cref="AlphaNumeric"/> alter generation of random passwords.
    /// </summary>
    Numeric = 2,
    /// <summary>
    /// The password can be any combination of <see cref="Numeric"/> and <see cref="Alpha"/>. Note: Do not OR this value to any other options.
    /// </summary>
    AlphaNumeric = Alpha | Numeric,
    /// <summary>
    /// The password can be any combination of <see cref="AlphaNumeric"/> and these characters - !,&amp;@#$. Note: Do not OR this value to <see cref="AlphaNumeric"/> alter generation of random passwords.
    /// </summary>
    AlphaNumericSpecial = 4,
    /// <summary>
    /// The password can be any combination of special characters only - ~!@#$%*()-_=+?.,|{}^&amp;;:'"/\`[]. Currently, ONLY numbers and letters are allowed in the password. Note: Do not OR this value to <see cref="AlphaNumeric"/> alter generation of random passwords.
    /// </summary>
    NumericExtended = 5,
  }
}
