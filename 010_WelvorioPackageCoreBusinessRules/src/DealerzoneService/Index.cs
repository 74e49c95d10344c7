namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="Gender", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum Gender
    {
        [EnumMember]
        Unspecified = 0,
        [EnumMember]
        Male = 1,
        [EnumMember]
        Female = 2
    }
}

namespace Welvorio.Package.Core.BusinessRules
{
    using System;

    public enum AdvertFacebookCaptionType
    {
        None = 0,
        MakeModelPrice = 10,
        Features = 20,
        Features2 = 0x16,
        Custom = 30
    }

    public enum AdvertFacebookSlideType
    {
        None = 0,
        VehicleImage = 10,
        Blank = 20,
        Video = 30
    }

    [Flags]
    public enum AdvertMediumFlags
    {
        None = 0,
        Facebook = 1,
        Google = 2,
        All = 3
    }

    public enum BlobMetaType
    {
        None = 0,
        ImageTheme = 10,
        FacebookSlideIndex = 20
    }

    public enum ServingStatus
    {
        SERVING = 0,
        NONE = 1,
        ENDED = 2,
        PENDING = 3,
        SUSPENDED = 4
    }

    public enum CampaignStatus
    {
        UNKNOWN = 0,
        ENABLED = 1,
        PAUSED = 2,
        REMOVED = 3,
        NONE = 0x2710
    }
}
