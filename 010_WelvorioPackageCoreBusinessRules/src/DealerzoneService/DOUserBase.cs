namespace Welvorio.Package.Core.BusinessRules.DealerzoneService
{
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DOUserBase", Namespace = "http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Base", IsReference = true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DOUser))]
    [System.SerializableAttribute()]
    public class DOUserBase : DOBase
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Password2Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordSaltField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsernameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress
        {
            get
            {
                return EmailAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(EmailAddressField, value) != true))
                {
                    EmailAddressField = value;
                    RaisePropertyChanged("EmailAddress");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName
        {
            get
            {
                return FirstNameField;
            }
            set
            {
                if ((object.ReferenceEquals(FirstNameField, value) != true))
                {
                    FirstNameField = value;
                    RaisePropertyChanged("FirstName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName
        {
            get
            {
                return LastNameField;
            }
            set
            {
                if ((object.ReferenceEquals(LastNameField, value) != true))
                {
                    LastNameField = value;
                    RaisePropertyChanged("LastName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return PasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(PasswordField, value) != true))
                {
                    PasswordField = value;
                    RaisePropertyChanged("Password");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password2
        {
            get
            {
                return Password2Field;
            }
            set
            {
                if ((object.ReferenceEquals(Password2Field, value) != true))
                {
                    Password2Field = value;
                    RaisePropertyChanged("Password2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordSalt
        {
            get
            {
                return PasswordSaltField;
            }
            set
            {
                if ((object.ReferenceEquals(PasswordSaltField, value) != true))
                {
                    PasswordSaltField = value;
                    RaisePropertyChanged("PasswordSalt");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username
        {
            get
            {
                return UsernameField;
            }
            set
            {
                if ((object.ReferenceEquals(UsernameField, value) != true))
                {
                    UsernameField = value;
                    RaisePropertyChanged("Username");
                }
            }
        }
    }
}
