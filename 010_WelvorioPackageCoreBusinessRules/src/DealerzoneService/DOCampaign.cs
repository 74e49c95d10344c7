namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOCampaign", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Campaign", IsReference=true)]
    public class DOCampaign : DOBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private DTOCampaignConfiguration CampaignConfigField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CampaignIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CampaignLifetimePeriodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CampaignTimePeriodType CampaignLifetimeTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private DOCampaignParam[] CampaignParametersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private DOCampaignProgram CampaignProgramField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CampaignProgramIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid CampaignReferenceGuidField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CampaignReferenceIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CreateOutgoingOpportunityActivtyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomListNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DealershipIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DealershipShortCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int DuplicateExclusionPeriodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CampaignTemplateType FallbackTemplateType1Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private CampaignTemplateType FallbackTemplateType2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IgnoreDailyLimitsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsPromotionalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime LastRanDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CampaignListDateType ListDateTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverrideCreditCheckField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProductIdEmailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProductIdLetterField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProductIdSmsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RecurringPeriodType RecurringPeriodTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime SpecificDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int SuggestedVehiclesCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TaskStartTimeEmailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TaskStartTimeLetterField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TaskStartTimeSmsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TemplateContentEmailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TemplateContentLetterField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TemplateContentSmsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TemplateContentSubjectField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CampaignTemplateType TemplateTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TimePeriodAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private CampaignTimePeriodType TimePeriodTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private TimePrepositionType TimePrepTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TotalSmsMessageCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DTOCampaignConfiguration CampaignConfig {
            get {
                return this.CampaignConfigField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignConfigField, value) != true)) {
                    this.CampaignConfigField = value;
                    this.RaisePropertyChanged("CampaignConfig");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignId {
            get {
                return this.CampaignIdField;
            }
            set {
                if ((this.CampaignIdField.Equals(value) != true)) {
                    this.CampaignIdField = value;
                    this.RaisePropertyChanged("CampaignId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignLifetimePeriod {
            get {
                return this.CampaignLifetimePeriodField;
            }
            set {
                if ((this.CampaignLifetimePeriodField.Equals(value) != true)) {
                    this.CampaignLifetimePeriodField = value;
                    this.RaisePropertyChanged("CampaignLifetimePeriod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CampaignTimePeriodType CampaignLifetimeType {
            get {
                return this.CampaignLifetimeTypeField;
            }
            set {
                if ((this.CampaignLifetimeTypeField.Equals(value) != true)) {
                    this.CampaignLifetimeTypeField = value;
                    this.RaisePropertyChanged("CampaignLifetimeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOCampaignParam[] CampaignParameters {
            get {
                return this.CampaignParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignParametersField, value) != true)) {
                    this.CampaignParametersField = value;
                    this.RaisePropertyChanged("CampaignParameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DOCampaignProgram CampaignProgram {
            get {
                return this.CampaignProgramField;
            }
            set {
                if ((object.ReferenceEquals(this.CampaignProgramField, value) != true)) {
                    this.CampaignProgramField = value;
                    this.RaisePropertyChanged("CampaignProgram");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignProgramId {
            get {
                return this.CampaignProgramIdField;
            }
            set {
                if ((this.CampaignProgramIdField.Equals(value) != true)) {
                    this.CampaignProgramIdField = value;
                    this.RaisePropertyChanged("CampaignProgramId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CampaignReferenceGuid {
            get {
                return this.CampaignReferenceGuidField;
            }
            set {
                if ((this.CampaignReferenceGuidField.Equals(value) != true)) {
                    this.CampaignReferenceGuidField = value;
                    this.RaisePropertyChanged("CampaignReferenceGuid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignReferenceId {
            get {
                return this.CampaignReferenceIdField;
            }
            set {
                if ((this.CampaignReferenceIdField.Equals(value) != true)) {
                    this.CampaignReferenceIdField = value;
                    this.RaisePropertyChanged("CampaignReferenceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreateOutgoingOpportunityActivty {
            get {
                return this.CreateOutgoingOpportunityActivtyField;
            }
            set {
                if ((this.CreateOutgoingOpportunityActivtyField.Equals(value) != true)) {
                    this.CreateOutgoingOpportunityActivtyField = value;
                    this.RaisePropertyChanged("CreateOutgoingOpportunityActivty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomListName {
            get {
                return this.CustomListNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomListNameField, value) != true)) {
                    this.CustomListNameField = value;
                    this.RaisePropertyChanged("CustomListName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DealershipID {
            get {
                return this.DealershipIDField;
            }
            set {
                if ((this.DealershipIDField.Equals(value) != true)) {
                    this.DealershipIDField = value;
                    this.RaisePropertyChanged("DealershipID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DealershipShortCode {
            get {
                return this.DealershipShortCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DealershipShortCodeField, value) != true)) {
                    this.DealershipShortCodeField = value;
                    this.RaisePropertyChanged("DealershipShortCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DuplicateExclusionPeriod {
            get {
                return this.DuplicateExclusionPeriodField;
            }
            set {
                if ((this.DuplicateExclusionPeriodField.Equals(value) != true)) {
                    this.DuplicateExclusionPeriodField = value;
                    this.RaisePropertyChanged("DuplicateExclusionPeriod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CampaignTemplateType FallbackTemplateType1 {
            get {
                return this.FallbackTemplateType1Field;
            }
            set {
                if ((this.FallbackTemplateType1Field.Equals(value) != true)) {
                    this.FallbackTemplateType1Field = value;
                    this.RaisePropertyChanged("FallbackTemplateType1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CampaignTemplateType FallbackTemplateType2 {
            get {
                return this.FallbackTemplateType2Field;
            }
            set {
                if ((this.FallbackTemplateType2Field.Equals(value) != true)) {
                    this.FallbackTemplateType2Field = value;
                    this.RaisePropertyChanged("FallbackTemplateType2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreDailyLimits {
            get {
                return this.IgnoreDailyLimitsField;
            }
            set {
                if ((this.IgnoreDailyLimitsField.Equals(value) != true)) {
                    this.IgnoreDailyLimitsField = value;
                    this.RaisePropertyChanged("IgnoreDailyLimits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPromotional {
            get {
                return this.IsPromotionalField;
            }
            set {
                if ((this.IsPromotionalField.Equals(value) != true)) {
                    this.IsPromotionalField = value;
                    this.RaisePropertyChanged("IsPromotional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastRanDate {
            get {
                return this.LastRanDateField;
            }
            set {
                if ((this.LastRanDateField.Equals(value) != true)) {
                    this.LastRanDateField = value;
                    this.RaisePropertyChanged("LastRanDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CampaignListDateType ListDateType {
            get {
                return this.ListDateTypeField;
            }
            set {
                if ((this.ListDateTypeField.Equals(value) != true)) {
                    this.ListDateTypeField = value;
                    this.RaisePropertyChanged("ListDateType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideCreditCheck {
            get {
                return this.OverrideCreditCheckField;
            }
            set {
                if ((this.OverrideCreditCheckField.Equals(value) != true)) {
                    this.OverrideCreditCheckField = value;
                    this.RaisePropertyChanged("OverrideCreditCheck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductIdEmail {
            get {
                return this.ProductIdEmailField;
            }
            set {
                if ((this.ProductIdEmailField.Equals(value) != true)) {
                    this.ProductIdEmailField = value;
                    this.RaisePropertyChanged("ProductIdEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductIdLetter {
            get {
                return this.ProductIdLetterField;
            }
            set {
                if ((this.ProductIdLetterField.Equals(value) != true)) {
                    this.ProductIdLetterField = value;
                    this.RaisePropertyChanged("ProductIdLetter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductIdSms {
            get {
                return this.ProductIdSmsField;
            }
            set {
                if ((this.ProductIdSmsField.Equals(value) != true)) {
                    this.ProductIdSmsField = value;
                    this.RaisePropertyChanged("ProductIdSms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecurringPeriodType RecurringPeriodType {
            get {
                return this.RecurringPeriodTypeField;
            }
            set {
                if ((this.RecurringPeriodTypeField.Equals(value) != true)) {
                    this.RecurringPeriodTypeField = value;
                    this.RaisePropertyChanged("RecurringPeriodType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SpecificDate {
            get {
                return this.SpecificDateField;
            }
            set {
                if ((this.SpecificDateField.Equals(value) != true)) {
                    this.SpecificDateField = value;
                    this.RaisePropertyChanged("SpecificDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SuggestedVehiclesCount {
            get {
                return this.SuggestedVehiclesCountField;
            }
            set {
                if ((this.SuggestedVehiclesCountField.Equals(value) != true)) {
                    this.SuggestedVehiclesCountField = value;
                    this.RaisePropertyChanged("SuggestedVehiclesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TaskStartTimeEmail {
            get {
                return this.TaskStartTimeEmailField;
            }
            set {
                if ((this.TaskStartTimeEmailField.Equals(value) != true)) {
                    this.TaskStartTimeEmailField = value;
                    this.RaisePropertyChanged("TaskStartTimeEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TaskStartTimeLetter {
            get {
                return this.TaskStartTimeLetterField;
            }
            set {
                if ((this.TaskStartTimeLetterField.Equals(value) != true)) {
                    this.TaskStartTimeLetterField = value;
                    this.RaisePropertyChanged("TaskStartTimeLetter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TaskStartTimeSms {
            get {
                return this.TaskStartTimeSmsField;
            }
            set {
                if ((this.TaskStartTimeSmsField.Equals(value) != true)) {
                    this.TaskStartTimeSmsField = value;
                    this.RaisePropertyChanged("TaskStartTimeSms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemplateContentEmail {
            get {
                return this.TemplateContentEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplateContentEmailField, value) != true)) {
                    this.TemplateContentEmailField = value;
                    this.RaisePropertyChanged("TemplateContentEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemplateContentLetter {
            get {
                return this.TemplateContentLetterField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplateContentLetterField, value) != true)) {
                    this.TemplateContentLetterField = value;
                    this.RaisePropertyChanged("TemplateContentLetter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemplateContentSms {
            get {
                return this.TemplateContentSmsField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplateContentSmsField, value) != true)) {
                    this.TemplateContentSmsField = value;
                    this.RaisePropertyChanged("TemplateContentSms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TemplateContentSubject {
            get {
                return this.TemplateContentSubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplateContentSubjectField, value) != true)) {
                    this.TemplateContentSubjectField = value;
                    this.RaisePropertyChanged("TemplateContentSubject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CampaignTemplateType TemplateType {
            get {
                return this.TemplateTypeField;
            }
            set {
                if ((this.TemplateTypeField.Equals(value) != true)) {
                    this.TemplateTypeField = value;
                    this.RaisePropertyChanged("TemplateType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimePeriodAmount {
            get {
                return this.TimePeriodAmountField;
            }
            set {
                if ((this.TimePeriodAmountField.Equals(value) != true)) {
                    this.TimePeriodAmountField = value;
                    this.RaisePropertyChanged("TimePeriodAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CampaignTimePeriodType TimePeriodType {
            get {
                return this.TimePeriodTypeField;
            }
            set {
                if ((this.TimePeriodTypeField.Equals(value) != true)) {
                    this.TimePeriodTypeField = value;
                    this.RaisePropertyChanged("TimePeriodType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimePrepositionType TimePrepType {
            get {
                return this.TimePrepTypeField;
            }
            set {
                if ((this.TimePrepTypeField.Equals(value) != true)) {
                    this.TimePrepTypeField = value;
                    this.RaisePropertyChanged("TimePrepType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalSmsMessageCount {
            get {
                return this.TotalSmsMessageCountField;
            }
            set {
                if ((this.TotalSmsMessageCountField.Equals(value) != true)) {
                    this.TotalSmsMessageCountField = value;
                    this.RaisePropertyChanged("TotalSmsMessageCount");
                }
            }
        }
    }
}
