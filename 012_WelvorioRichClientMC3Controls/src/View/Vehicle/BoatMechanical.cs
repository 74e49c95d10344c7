namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Mechanical page of the boat form: the passenger vehicle's page, whose lookups are read for
/// the vehicle's own class.
/// </summary>
public class BoatMechanical : PassengerVehicleMechanical
{
}
