namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DODealershipAdvertSetting", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Admin", IsReference = true)]
    [System.SerializableAttribute()]
    public class DODealershipAdvertSetting : DOBase
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AdvertMediumFlags AdvertMediumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowPOAAdvertsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanPublishInstagramAdvertsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealershipShortCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacebookClientCustomerIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacebookClientPageIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAdvertFbSlideConfig FacebookSlide1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAdvertFbSlideConfig FacebookSlide2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAdvertFbSlideConfig FacebookSlide3Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAdvertFbSlideConfig FacebookSlide4Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAdvertFbSlideConfig FacebookSlide5Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAdvertFbSlideConfig FacebookSlide6Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FacebookVehicleLinkUrlField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DOAdvertGoogleConfig GoogleConfigField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Text_AdvertHeaderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Text_ArrivingSoonField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Text_AvailableNowField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Text_JustArrivedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Text_OnSaleField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AdvertMediumFlags AdvertMedium
        {
            get
            {
                return AdvertMediumField;
            }
            set
            {
                if ((AdvertMediumField.Equals(value) != true))
                {
                    AdvertMediumField = value;
                    RaisePropertyChanged("AdvertMedium");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowPOAAdverts
        {
            get
            {
                return AllowPOAAdvertsField;
            }
            set
            {
                if ((AllowPOAAdvertsField.Equals(value) != true))
                {
                    AllowPOAAdvertsField = value;
                    RaisePropertyChanged("AllowPOAAdverts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanPublishInstagramAdverts
        {
            get
            {
                return CanPublishInstagramAdvertsField;
            }
            set
            {
                if ((CanPublishInstagramAdvertsField.Equals(value) != true))
                {
                    CanPublishInstagramAdvertsField = value;
                    RaisePropertyChanged("CanPublishInstagramAdverts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipShortCode
        {
            get
            {
                return DealershipShortCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(DealershipShortCodeField, value) != true))
                {
                    DealershipShortCodeField = value;
                    RaisePropertyChanged("DealershipShortCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacebookClientCustomerId
        {
            get
            {
                return FacebookClientCustomerIdField;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookClientCustomerIdField, value) != true))
                {
                    FacebookClientCustomerIdField = value;
                    RaisePropertyChanged("FacebookClientCustomerId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacebookClientPageId
        {
            get
            {
                return FacebookClientPageIdField;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookClientPageIdField, value) != true))
                {
                    FacebookClientPageIdField = value;
                    RaisePropertyChanged("FacebookClientPageId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAdvertFbSlideConfig FacebookSlide1
        {
            get
            {
                return FacebookSlide1Field;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookSlide1Field, value) != true))
                {
                    FacebookSlide1Field = value;
                    RaisePropertyChanged("FacebookSlide1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAdvertFbSlideConfig FacebookSlide2
        {
            get
            {
                return FacebookSlide2Field;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookSlide2Field, value) != true))
                {
                    FacebookSlide2Field = value;
                    RaisePropertyChanged("FacebookSlide2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAdvertFbSlideConfig FacebookSlide3
        {
            get
            {
                return FacebookSlide3Field;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookSlide3Field, value) != true))
                {
                    FacebookSlide3Field = value;
                    RaisePropertyChanged("FacebookSlide3");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAdvertFbSlideConfig FacebookSlide4
        {
            get
            {
                return FacebookSlide4Field;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookSlide4Field, value) != true))
                {
                    FacebookSlide4Field = value;
                    RaisePropertyChanged("FacebookSlide4");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAdvertFbSlideConfig FacebookSlide5
        {
            get
            {
                return FacebookSlide5Field;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookSlide5Field, value) != true))
                {
                    FacebookSlide5Field = value;
                    RaisePropertyChanged("FacebookSlide5");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAdvertFbSlideConfig FacebookSlide6
        {
            get
            {
                return FacebookSlide6Field;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookSlide6Field, value) != true))
                {
                    FacebookSlide6Field = value;
                    RaisePropertyChanged("FacebookSlide6");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacebookVehicleLinkUrl
        {
            get
            {
                return FacebookVehicleLinkUrlField;
            }
            set
            {
                if ((object.ReferenceEquals(FacebookVehicleLinkUrlField, value) != true))
                {
                    FacebookVehicleLinkUrlField = value;
                    RaisePropertyChanged("FacebookVehicleLinkUrl");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOAdvertGoogleConfig GoogleConfig
        {
            get
            {
                return GoogleConfigField;
            }
            set
            {
                if ((object.ReferenceEquals(GoogleConfigField, value) != true))
                {
                    GoogleConfigField = value;
                    RaisePropertyChanged("GoogleConfig");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text_AdvertHeader
        {
            get
            {
                return Text_AdvertHeaderField;
            }
            set
            {
                if ((object.ReferenceEquals(Text_AdvertHeaderField, value) != true))
                {
                    Text_AdvertHeaderField = value;
                    RaisePropertyChanged("Text_AdvertHeader");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text_ArrivingSoon
        {
            get
            {
                return Text_ArrivingSoonField;
            }
            set
            {
                if ((object.ReferenceEquals(Text_ArrivingSoonField, value) != true))
                {
                    Text_ArrivingSoonField = value;
                    RaisePropertyChanged("Text_ArrivingSoon");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text_AvailableNow
        {
            get
            {
                return Text_AvailableNowField;
            }
            set
            {
                if ((object.ReferenceEquals(Text_AvailableNowField, value) != true))
                {
                    Text_AvailableNowField = value;
                    RaisePropertyChanged("Text_AvailableNow");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text_JustArrived
        {
            get
            {
                return Text_JustArrivedField;
            }
            set
            {
                if ((object.ReferenceEquals(Text_JustArrivedField, value) != true))
                {
                    Text_JustArrivedField = value;
                    RaisePropertyChanged("Text_JustArrived");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text_OnSale
        {
            get
            {
                return Text_OnSaleField;
            }
            set
            {
                if ((object.ReferenceEquals(Text_OnSaleField, value) != true))
                {
                    Text_OnSaleField = value;
                    RaisePropertyChanged("Text_OnSale");
                }
            }
        }
    }
}
