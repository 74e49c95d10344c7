namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="AdvertFacebookCaptionType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum AdvertFacebookCaptionType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        MakeModelPrice = 10,
        [EnumMember]
        Features = 20,
        [EnumMember]
        Features2 = 0x16,
        [EnumMember]
        Custom = 30
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="AdvertFacebookSlideType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum AdvertFacebookSlideType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        VehicleImage = 10,
        [EnumMember]
        Blank = 20,
        [EnumMember]
        Video = 30
    }

    [Flags, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="AdvertMediumFlags", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum AdvertMediumFlags
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Facebook = 1,
        [EnumMember]
        Google = 2,
        [EnumMember]
        All = 3
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="AttachmentFileType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum AttachmentFileType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        File = 10,
        [EnumMember]
        Image = 20
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="AutoResEmailFollowUpType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum AutoResEmailFollowUpType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        FollowedUpEmail = 20,
        [EnumMember]
        FollowedUpOther = 30,
        [EnumMember]
        FollowedUpPhone = 10
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="BlobMetaType", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities")]
    public enum BlobMetaType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        FacebookSlideIndex = 20,
        [EnumMember]
        ImageTheme = 10
    }
}
