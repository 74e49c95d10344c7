namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Basics page of the motorhome form: a motor vehicle's basics (make, model, registration), those of the passenger vehicle page.
/// </summary>
public class MotorhomeBasics : PassengerVehicleBasics
{
}
