namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Stored bit codes: 0 is unset (matches any in the type filters), 1 a staff user, 2 a customer, 4 a supplier; searches may combine them.
    /// </summary>
    [System.Flags]
    public enum ContactType
    {
        Undefined = 0,
        Employee = 1,
        User = Employee,
        Customer = 2,
        Client = Customer,
        Consumer = Customer,
        Debtor = Customer,
        DEBTOR = Customer,
        Supplier = 4,
        Creditor = Supplier,
        OurSupplier = Supplier,
        Financier = 8,
        Dealership = 16,
        Dealer = Dealership,
        Referral = 32,
        PreviousOwner = 64,
        ReconditioningCenter = 128,
        ClaimReimbursement = 256,
        IndividualDealer = 512,
        SellersOrganization = 1024,
        // The users wizard adds its users under this name; they are the staff users the lists and the login read.
        BusinessUnitContact = Employee,
        // The passenger sale's customers (its customer search): the private and business contacts Home makes.
        Passenger = Person | Company,
        // Home's new supplier, bank and finance companies (CreateForm) are made under this name; they are the suppliers the lists read.
        Contact = Supplier,
        OrphanedContact = 16384,
        Person = 32768,
        Individual = Person,
        Private = Person,
        Company = 65536,
        Business = Company,
        Organisation = Company,
        Department = 131072,
        Both = Customer | Supplier
    }
}
