namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Interior page of the motorhome form: the living body's interior, as on the caravan page.
/// </summary>
public class MotorhomeInterior : CaravanInterior
{
}
