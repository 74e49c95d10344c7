namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Exterior page of the motorhome form: the living body's exterior, as on the caravan page.
/// </summary>
public class MotorhomeExterior : CaravanExterior
{
}
