using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Intelligence
{
    /// <summary>
    /// Thin wrapper that passes vehicle description requests through to the Elbelio API
    /// business rule.
    /// </summary>
    public class AIProviderElbelio
    {
        private readonly BRElbelioAPI _brElbelioAPI;

        public AIProviderElbelio(BRElbelioAPI brElbelioAPI)
        {
            this._brElbelioAPI = brElbelioAPI;
        }

        /// <summary>
        /// Any failure or null result from the external service passes straight through to the
        /// caller.
        /// </summary>
        public string GenerateVehicleDescription(DOVehicle vehicle)
        {
            return _brElbelioAPI.GenerateVehicleDescription(vehicle);
        }
    }
}
