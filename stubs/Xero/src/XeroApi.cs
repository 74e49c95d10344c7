// Stand-in for the Xero accounting API SDK (Xero.Api.*), which no registry here serves. The model
// classes only hold their values; the Xero web API cannot be reached from here, so every endpoint
// call throws a WebException, as a request to an unreachable server does.
using System;
using System.Collections.Generic;
using System.Net;
using Xero.Api.Core.Endpoints;
using Xero.Api.Core.Model;
using Xero.Api.Core.Model.Types;
using Xero.Api.Infrastructure.Model;

namespace Xero.Api.Core
{
    public class XeroCoreApi
    {
        protected XeroCoreApi()
        {
            Contacts = new XeroEndpoint<Contact>("Contacts");
            Invoices = new XeroEndpoint<Invoice>("Invoices");
            TaxRates = new XeroEndpoint<TaxRate>("TaxRates");
            TrackingCategories = new XeroEndpoint<TrackingCategory>("TrackingCategories");
        }

        public XeroEndpoint<Contact> Contacts { get; private set; }
        public XeroEndpoint<Invoice> Invoices { get; private set; }
        public XeroEndpoint<TaxRate> TaxRates { get; private set; }
        public XeroEndpoint<TrackingCategory> TrackingCategories { get; private set; }
    }

    /// <summary>The API of a private application, which signs with a certificate.</summary>
    public class XeroCore : XeroCoreApi
    {
        public XeroCore(string certificatePath, string consumerKey, string consumerSecret)
        {
            CertificatePath = certificatePath;
            ConsumerKey = consumerKey;
            ConsumerSecret = consumerSecret;
        }

        public string CertificatePath { get; private set; }
        public string ConsumerKey { get; private set; }
        public string ConsumerSecret { get; private set; }
    }
}

namespace Xero.Api.Core.Endpoints
{
    public class XeroEndpoint<T>
    {
        private readonly string _name;

        public XeroEndpoint(string name)
        {
            _name = name;
        }

        public string Filter { get; private set; }

        public XeroEndpoint<T> Where(string filter)
        {
            Filter = filter;
            return this;
        }

        /// <summary>
        /// Sends no request in this stub: it always throws a WebException with status
        /// ConnectFailure, naming the endpoint given to the constructor, whereas the Xero SDK
        /// queries the Xero API with any filter set by Where and returns the matching items.
        /// </summary>
        public IEnumerable<T> Find()
        {
            throw Unreachable();
        }

        /// <summary>
        /// Both Create overloads throw that same WebException in this stub and send nothing, unlike
        /// the Xero SDK, which posts the items to the Xero API and returns them as it saved them.
        /// </summary>
        public IEnumerable<T> Create(IEnumerable<T> items)
        {
            throw Unreachable();
        }

        public T Create(T item)
        {
            throw Unreachable();
        }

        private WebException Unreachable()
        {
            return new WebException("The Xero API cannot be reached from this build (" + _name + ").", WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace Xero.Api.Core.Model
{
    public class Contact
    {
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public List<Address> Addresses { get; set; }
    }

    public class Address
    {
        public AddressType AddressType { get; set; }
        public string AttentionTo { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class Invoice
    {
        public InvoiceType Type { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? DueDate { get; set; }
        public string Number { get; set; }
        public string Reference { get; set; }
        public LineAmountType LineAmountTypes { get; set; }
        public Contact Contact { get; set; }
        public List<LineItem> Items { get; set; }
    }

    public class LineItem
    {
        public string Description { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitAmount { get; set; }
        public decimal? TaxAmount { get; set; }
        public string TaxType { get; set; }
        public string AccountCode { get; set; }
        public ItemTracking Tracking { get; set; }
    }

    public class ItemTracking : List<ItemTrackingCategory> { }

    public class ItemTrackingCategory
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Option { get; set; }
    }

    public class TaxRate
    {
        public string Name { get; set; }
        public string TaxType { get; set; }
    }

    public class TrackingCategory
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<Option> Options { get; set; }
    }

    public class Option
    {
        public string Name { get; set; }
    }
}

namespace Xero.Api.Core.Model.Types
{
    public enum AddressType { PostOfficeBox, Street, Delivery }

    public enum InvoiceType { AccountsPayable, AccountsReceivable }

    public enum LineAmountType { Exclusive, Inclusive, NoTax }
}

namespace Xero.Api.Infrastructure.Model
{
    public class ValidationError
    {
        public string Message { get; set; }
    }
}

namespace Xero.Api.Infrastructure.Exceptions
{
    public class ValidationException : Exception
    {
        public ValidationException(string message, List<ValidationError> validationErrors) : base(message)
        {
            ValidationErrors = validationErrors;
        }

        public List<ValidationError> ValidationErrors { get; private set; }
    }
}

// Namespaces that callers import but take no type from.
namespace Xero.Api.Core.Request { internal static class NamespaceHolder { } }
namespace Xero.Api.Infrastructure.Interfaces { internal static class NamespaceHolder { } }
namespace Xero.Api.Serialization { internal static class NamespaceHolder { } }
