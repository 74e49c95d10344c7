namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Mechanical page of the machine form: the passenger vehicle's page, whose lookups are read for
/// the vehicle's own class.
/// </summary>
public class MachineMechanical : PassengerVehicleMechanical
{
}
