/*
 * Describes a configurable form as a collection of DOConfigField entries, plus related product
 * references and additional questions. Callers ask whether a given FormFieldType is configured
 * through GetConfigField or HasConfigField, and both read the lazily created ConfigFields
 * collection. IsContactRequired builds on HasConfigField to decide whether business customers need
 * contact-person details. Its setters store values without any change tracking.
 */
using System;
using System.Collections.Generic;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	[DatabaseTable("")]
	public sealed class DOConfigForm : DOBaseCustom
	{
		public DOConfigForm()
			: this(true)
		{
		}
		public DOConfigForm(bool init)
			: base(init)
		{
			Initialize(init);
		}
		public override Guid Id
		{
			get
			{
				return _guid;
			}
            set
            {
                _guid = value;
            }
		}

        #region data properties
        private Guid _guid;

        private DOBaseCollection _ConfigFields;

        public DOBaseCollection ConfigFields
        {
            get
            {
                // Created on first read, so callers never see null here and can add entries
                // straight away; there is no setter to replace the collection.
                if (_ConfigFields == null)
                {
                    _ConfigFields = new DOBaseCollection();
                }
                return _ConfigFields;
            }
        }
        #endregion

        #region logical fields
        public DOConfigField GetConfigField(FormFieldType fieldType)
        {
            // Returns the first matching field, so if two entries share a FieldType only the
            // earlier one is ever seen; yields null when none matches.
            return ConfigFields.GetFirstItem<DOConfigField>(fld => fld.FieldType == fieldType);
        }
        public bool HasConfigField(FormFieldType fieldType)
        {
            return GetConfigField(fieldType) != null;
        }
        /// <summary>
        /// Only a Business contact can require contact details; it does so when any one of the five
        /// contact-person fields is configured. Any other class returns false. The customer must
        /// not be null, because ContactClass is read on it.
        /// </summary>
        public bool IsContactRequired(DOContactBase customer)
        {
            if (customer.ContactClass == ContactClass.Business)
            {
                return HasConfigField(FormFieldType.Customer_ContactSalutation) || HasConfigField(FormFieldType.Customer_ContactFirstName) ||
                    HasConfigField(FormFieldType.Customer_ContactLastName) || HasConfigField(FormFieldType.Customer_ContactBirthDate) ||
                    HasConfigField(FormFieldType.Customer_ContactJobTitle);
            }
            return false;
        }

        private List<ProductRefEnum> _relatedProductRefEnums;
        public List<ProductRefEnum> RelatedProductRefEnums
        {
            get 
            {
                // Recreated on read whenever it is null, so assigning null through the setter just
                // resets the list to empty on the next read.
                if (_relatedProductRefEnums == null)
                    _relatedProductRefEnums = new List<ProductRefEnum>();

                return _relatedProductRefEnums;
            }
            set { _relatedProductRefEnums = value; }
        }

        /// <summary>
        /// Created eagerly here, unlike the lazy lists above, but the setter can replace it with
        /// null and the getter will then return null.
        /// </summary>
        private List<DODealerzoneQuestion> _additionalQuestionEnum = new List<DODealerzoneQuestion>();

        public List<DODealerzoneQuestion> AdditionalQuestions
        {
            get { return _additionalQuestionEnum; }
            set { _additionalQuestionEnum = value; }
        }
        
        #endregion

    }
}
