using System.Dynamic;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Facebook;
using System.Security.Cryptography;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
    }
}
