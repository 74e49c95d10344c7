namespace Welvorio.Utilities.Common.SelfCert {
  /// <summary>
  /// Enumeration of key types.
  /// </summary>
  public enum KeyType {
    /// <summary>
    /// Represents the key exchange algorithm.
    /// </summary>
    Exchange  = 1,
    
    /// <summary>
    /// Represents the digital signature algorithm.
    /// </summary>
    Signature = 2
  }
}
