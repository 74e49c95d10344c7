namespace Welvorio.Utilities.Common.Events {
  /// <summary>
  /// Represents the method that handles events related to <see cref="Boolean"/>
  /// type parameter values
  /// </summary>
  public delegate void BooleanEventHandler(object sender, BooleanEventArgs e);

  /// <summary>
  /// Represents the method that handles events related to <see cref="Decimal"/>
  /// type parameter values
  /// </summary>
  public delegate void DecimalEventHandler(object sender, DecimalEventArgs e);

  /// <summary>
  /// Represents the method that handles events related to <see cref="Int16"/>
  /// type parameter values
  /// </summary>
  public delegate void Integer16EventHandler(object sender, Integer16EventArgs e);

  /// <summary>
  /// Represents the method that handles events related to <see cref="PosterVehicle"/>
  /// type parameter values
  /// </summary>
  public delegate void PosterVehicleEventHandler(object sender, PosterVehicleEventArgs e);

  /// <summary>
  /// Represents the method that handles events related to <see cref="Int32"/>
  /// type parameter values
  /// </summary>
  public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

  /// <summary>
  /// Represents the method that handles events related to <see cref="String"/>
  /// type parameter values
  /// </summary>
  public delegate void TextEventHandler(object sender, TextEventArgs e);
}
