using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>Binds a list (the host passes what the command found); by default it is ignored.</summary>
        public virtual void Bind(DOBaseCollection doBaseCollection, string command)
        {
        }
    }
}
