namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Exterior page of the boat form: colours, exterior features and fittings, as on the passenger vehicle page.
/// </summary>
public class BoatExterior : PassengerVehicleExterior
{
}
