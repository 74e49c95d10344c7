namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOProductOrderAttachment", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder", IsReference=true)]
    public class DOProductOrderAttachment : DOBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] AttachmentDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private AttachmentFileType AttachmentFileTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private DOProductOrder ProductOrderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProductOrderAttachmentIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ProductOrderIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] AttachmentData {
            get {
                return this.AttachmentDataField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentDataField, value) != true)) {
                    this.AttachmentDataField = value;
                    this.RaisePropertyChanged("AttachmentData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AttachmentFileType AttachmentFileType {
            get {
                return this.AttachmentFileTypeField;
            }
            set {
                if ((this.AttachmentFileTypeField.Equals(value) != true)) {
                    this.AttachmentFileTypeField = value;
                    this.RaisePropertyChanged("AttachmentFileType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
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
        public DOProductOrder ProductOrder {
            get {
                return this.ProductOrderField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductOrderField, value) != true)) {
                    this.ProductOrderField = value;
                    this.RaisePropertyChanged("ProductOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductOrderAttachmentId {
            get {
                return this.ProductOrderAttachmentIdField;
            }
            set {
                if ((this.ProductOrderAttachmentIdField.Equals(value) != true)) {
                    this.ProductOrderAttachmentIdField = value;
                    this.RaisePropertyChanged("ProductOrderAttachmentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductOrderId {
            get {
                return this.ProductOrderIdField;
            }
            set {
                if ((this.ProductOrderIdField.Equals(value) != true)) {
                    this.ProductOrderIdField = value;
                    this.RaisePropertyChanged("ProductOrderId");
                }
            }
        }
    }
}
