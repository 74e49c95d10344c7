/*
 * Fills a DOConfigForm with the field types a sale product needs, chosen by the product's
 * ProductRefEnum and by the workflow action. ValidateProduct switches on the product. For
 * WorkflowAction.ConfigureProduct or WorkflowAction.RequestAQuote it passes a fixed list of
 * FormFieldType values to LoadFieldsForRefEnums and adds the result to pConfigForm.ConfigFields;
 * any other action skips these lists. Two cases go further. dzServiceContract10 may add a second
 * entry built from GetAdditionalQuestionsInternal. The dzMvi2 quote list gains four card fields
 * unless the payment method found through GetInsuranceProductPaymentMethods and
 * IsSaleProductPaymentMethod is Invoice. The method's own writes go only to pConfigForm.
 */
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BRDealerzone : BRBase
	{
		/// <summary>
		/// Returns nothing. Its result is the entries it adds to pConfigForm.ConfigFields, one per
		/// LoadFieldsForRefEnums call, plus pConfigForm.AdditionalQuestions in the
		/// dzServiceContract10 case. Existing entries are not cleared here. A product with no case,
		/// or an action other than ConfigureProduct or RequestAQuote, adds no field list. The one
		/// exception is the additional-question step of dzServiceContract10, which runs whatever
		/// the action.
		/// </summary>
		private void ValidateProduct(DOSaleProduct pSaleProduct, WorkflowAction pWorkflowAction, DOConfigForm pConfigForm)
		{
			#region Create local data storage. If you wish to store something inside this function then please add it here.
			// Anonymous object whose read-only SaleProduct property holds pSaleProduct; every
			// branch reads the product, sale and vehicle through it rather than through the
			// parameter.
			var localStorage = new
			{
				SaleProduct = pSaleProduct
			};
			#endregion
			// pSaleProduct and its Product are dereferenced here with no null check, so both must
			// be set before the call. If either is null, a NullReferenceException is thrown before
			// any field is added.
			switch (localStorage.SaleProduct.Product.ProductRefEnum)
			{
				// dzServiceContract5 and dzGap1 share one body, so they always receive identical
				// lists. Giving either its own fields means splitting it into a separate case, and
				// a product label added beside them gets exactly these lists.
				case ProductRefEnum.dzServiceContract5:
				case ProductRefEnum.dzGap1:
					// The else-if pair means an action matching neither branch falls through to
					// the break with nothing added.
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						// Configure list of 11 vehicle and sale fields with no client details; the
						// argument order is the order LoadFieldsForRefEnums receives.
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleColour,
								FormFieldType.Odometer
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						// Quote list of 27: every configure field above plus client identity,
						// contact and address fields, VehicleValue, VehicleMake, VehicleModel,
						// AdditionalComments and PreferredContactMethod. VehicleMake and
						// VehicleModel appear in no other list in this method.
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleMake,
								FormFieldType.VehicleModel,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleColour,
								FormFieldType.Odometer,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod
							)
						);
					}
					break;
				// Compared with dzServiceContract5, the lists drop VehicleColour and add
				// VehicleYear, VehicleVin, ExistingCover and ExistingCoverDetails. This is also
				// the only case that can append additional questions.
				case ProductRefEnum.dzServiceContract10:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						// Configure list of 14, still without client fields.
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.ExistingCover,
								FormFieldType.ExistingCoverDetails
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						// Quote list of 31: the configure fields plus ClientType, CompanyName, the
						// name fields including MiddleName, ClientsMobile, email, phone, postal
						// address, Country, VehicleValue, AdditionalComments and
						// PreferredContactMethod.
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.CompanyName,
								FormFieldType.Salutation,
								FormFieldType.MiddleName,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.Country,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod,
								FormFieldType.ExistingCover,
								FormFieldType.ExistingCoverDetails
							)
						);
					}

					#region Validates if selected product has additional question
					// This block sits after the if/else rather than inside it, so it runs for
					// every workflow action, including ones that got no list above. With the flag
					// set, such an action yields a form holding only the question entry. HasFlag
					// is true whenever the HasSaleQuestion bits are set, whatever other flags the
					// product carries.
					if (localStorage.SaleProduct.Product.ProductFlags.HasFlag(ProductFlags.HasSaleQuestion))
					{
						// Fetches questions for this product, sale, sale product and the sale's
						// primary vehicle. Sale is dereferenced to reach PrimarySaleVehicle, so it
						// must be set whenever the flag is set.
						var additionalQuestion = GetAdditionalQuestionsInternal(localStorage.SaleProduct.Product.ProductRefEnum, localStorage.SaleProduct.Sale, localStorage.SaleProduct.Product, localStorage.SaleProduct, localStorage.SaleProduct.Sale.PrimarySaleVehicle);
						var questionFormType = new List<FormFieldType>();
						// Collects one field type per question, in question order; two questions
						// with the same QuestionType put that type in twice.
						foreach (var addquestion in additionalQuestion)
							questionFormType.Add(addquestion.QuestionType);
						// An empty question set adds nothing and leaves
						// pConfigForm.AdditionalQuestions as it was, so no lone
						// AdditionalQuestionCredit entry appears.
						if (questionFormType.Count > 0)
						{
							// AdditionalQuestionCredit is appended once, after the question types;
							// with two questions, the array passed on holds three types with the
							// credit last.
							questionFormType.Add(FormFieldType.AdditionalQuestionCredit);
							pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums(questionFormType.ToArray()));
							// Set only together with the field entry, so the form's questions and
							// its question fields come from the same fetch.
							pConfigForm.AdditionalQuestions = additionalQuestion;
						}
					}
					#endregion
					break;
				// The configure list is the dzServiceContract5 list plus VehicleBodyType,
				// VehicleSeats and VehicleEngineSize. The quote list is that configure list plus
				// client fields, VehicleValue, AdditionalComments, PreferredContactMethod and
				// ReferralSource, without the make and model that dzServiceContract5 asks for.
				case ProductRefEnum.dzMaintenance:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleSeats,
								FormFieldType.VehicleEngineSize,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleColour,
								FormFieldType.Odometer
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleSeats,
								FormFieldType.VehicleEngineSize,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleColour,
								FormFieldType.Odometer,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod,
								FormFieldType.ReferralSource
							)
						);
					}
					break;
				// Compared with dzMaintenance, the configure list drops VehicleFuelType and
				// VehicleKilometresPerYear and adds VehicleVin. The quote list also leaves out
				// VehicleSeats, which the configure list keeps, so for this product a configure
				// field cannot be assumed present in the quote list.
				case ProductRefEnum.dzMaintenance2:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleSeats,
								FormFieldType.VehicleEngineSize,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleUsage,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleColour,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleEngineSize,
								FormFieldType.CurrentVehicleRegoNoAndExpiry,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleTransmissionType,
								FormFieldType.VehicleUsage,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleColour,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod,
								FormFieldType.ReferralSource
							)
						);
					}
					break;
				// Unlike the cases above, the configure list already asks for client identity and
				// contact fields, 20 in all, including DateOfBirth and Occupation. The quote list
				// of 24 adds ClientType, CompanyName, PostCode and AdditionalComments.
				case ProductRefEnum.dzBumperToBumper02:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.Odometer,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Salutation,
								FormFieldType.MiddleName,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.DateOfBirth,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.Occupation,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.CompanyName,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.Odometer,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Salutation,
								FormFieldType.MiddleName,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.DateOfBirth,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.Occupation,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.AdditionalComments
							)
						);
					}
					break;
				// Four products share these lists: client fields, DateOfBirth, Occupation and a
				// finance block ending in FinanceInterestRate, with Odometer as the only vehicle
				// field. The quote list adds ClientType, postal address, suburb, postcode,
				// FinanceDeposit and AdditionalComments.
				case ProductRefEnum.dzBumperToBumper04:
				case ProductRefEnum.dzPreferred01:
				case ProductRefEnum.dzBumperToBumper01:
				case ProductRefEnum.dzPreferred04:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.DateOfBirth,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.Occupation,
								FormFieldType.SaleDatePaid,
								FormFieldType.Odometer,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceInterestRate
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.DateOfBirth,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.Occupation,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.Odometer,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceInterestRate,
								FormFieldType.FinanceDeposit,
								FormFieldType.AdditionalComments
							)
						);
					}
					break;
				// Combines the client fields, a vehicle block, and finance fields ending in
				// FinanceBalloonPayment, with no FinanceInterestRate in either list. The quote
				// list adds ClientType, CompanyName, the address fields, FinanceDeposit and
				// AdditionalComments.
				case ProductRefEnum.dzPreferred02:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.Salutation,
								FormFieldType.MiddleName,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.DateOfBirth,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.Occupation,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceBalloonPayment
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.CompanyName,
								FormFieldType.Salutation,
								FormFieldType.MiddleName,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.DateOfBirth,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.Occupation,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceDeposit,
								FormFieldType.FinanceBalloonPayment,
								FormFieldType.AdditionalComments
							)
						);
					}
					break;
				// These four products share a configure list of 14 that already includes
				// FinanceDeposit and AdditionalComments and asks for no vehicle fields. The quote
				// list of 21 adds ClientType, the address fields, FinanceBalloonPayment,
				// ReferralSource and, last, FinanceInterestRate.
				case ProductRefEnum.dzPreferred03:
				case ProductRefEnum.dzBumperToBumper03:
				case ProductRefEnum.dzPreferred05:
				case ProductRefEnum.dzBumperToBumper05:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.SaleDatePaid,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceDeposit,
								FormFieldType.AdditionalComments
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceDeposit,
								FormFieldType.FinanceBalloonPayment,
								FormFieldType.AdditionalComments,
								FormFieldType.ReferralSource,
								FormFieldType.FinanceInterestRate
							)
						);
					}
					break;
				// The configure list holds only the sale date, VehicleValue and the finance block
				// including FinanceCompany, with no client fields. The quote list puts the client
				// and address fields in front and adds FinanceBalloonPayment, AdditionalComments
				// and PreferredContactMethod.
				case ProductRefEnum.LifeProtection:
				case ProductRefEnum.FinancialLoss:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.VehicleValue,
								FormFieldType.FinanceCompany,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceDeposit
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.VehicleValue,
								FormFieldType.FinanceCompany,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceDeposit,
								FormFieldType.FinanceBalloonPayment,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod
							)
						);
					}
					break;
				// Configure list of 15 vehicle and finance fields without client data. The quote
				// list of 32 adds the full client set, including CompanyName, MiddleName and
				// ClientsMobile, plus FinanceBalloonPayment, AdditionalComments and
				// PreferredContactMethod.
				case ProductRefEnum.dzGap2:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.Odometer,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.CompanyName,
								FormFieldType.Salutation,
								FormFieldType.MiddleName,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.VehicleKilometresPerYear,
								FormFieldType.Odometer,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceBalloonPayment,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod
							)
						);
					}
					break;
				// The configure list adds VehicleBodyType, VehicleSeats, VehicleEngineSize and
				// FinanceCompany to a vehicle-and-finance set. Its quote list is the same sequence
				// dzTyreAndRim1 uses below, held as a separate literal, so editing one leaves the
				// other unchanged.
				case ProductRefEnum.dzRTIGap3:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleSeats,
								FormFieldType.VehicleEngineSize,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.Odometer,
								FormFieldType.FinanceCompany,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleSeats,
								FormFieldType.VehicleEngineSize,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.Odometer,
								FormFieldType.FinanceCompany,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceBalloonPayment,
								FormFieldType.FinanceDeposit,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod,
								FormFieldType.ReferralSource
							)
						);
					}
					break;
				// The configure list of 8 has vehicle fields only and no finance. The quote list
				// still asks for VehicleSeats, VehicleFuelType and the whole finance block,
				// matching the dzRTIGap3 quote list field for field.
				case ProductRefEnum.dzTyreAndRim1:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleEngineSize,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleUsage,
								FormFieldType.Odometer
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.Salutation,
								FormFieldType.FirstName,
								FormFieldType.LastName,
								FormFieldType.ClientsDriversLicense,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.PostCode,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleSeats,
								FormFieldType.VehicleEngineSize,
								FormFieldType.DriveTypeCode,
								FormFieldType.VehicleFuelType,
								FormFieldType.VehicleUsage,
								FormFieldType.Odometer,
								FormFieldType.FinanceCompany,
								FormFieldType.FinanceStartDate,
								FormFieldType.FinanceType,
								FormFieldType.FinanceAmount,
								FormFieldType.FinanceTerm,
								FormFieldType.FinanceBalloonPayment,
								FormFieldType.FinanceDeposit,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod,
								FormFieldType.ReferralSource
							)
						);
					}
					break;
				// Both lists add seller details and an inspection block (date, time, location,
				// address, contact and notes) to the vehicle fields. ClientsMobile, email and
				// phone are asked for, but no client name field appears in either list.
				case ProductRefEnum.dzMvi2:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleUsage,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.SellerEmail,
								FormFieldType.SellerAddress,
								FormFieldType.SellerSuburb,
								FormFieldType.SellerPostCode,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.FinanceStartDate,
								FormFieldType.AdditionalComments,
								FormFieldType.SellerName,
								FormFieldType.SellerPhone,
								FormFieldType.InspectionDate,
								FormFieldType.InspectionTime,
								FormFieldType.InspectionLocationType,
								FormFieldType.InspectionAddress,
								FormFieldType.InspectionSuburb,
								FormFieldType.InspectionCity,
								FormFieldType.InspectionPostCode,
								FormFieldType.InspectionContactName,
								FormFieldType.InspectionContactPhone,
								FormFieldType.InspectionContactEmail,
								FormFieldType.InspectionInstructions,
								FormFieldType.InspectionNotes
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						// Built as a List rather than passed inline because card fields may be
						// appended below; its 41 entries go to LoadFieldsForRefEnums in this
						// order.
						var quoteFields = new List<FormFieldType>
						{
							FormFieldType.ClientType,
							FormFieldType.SaleDatePaid,
							FormFieldType.SaleDateOfFirstRegistration,
							FormFieldType.VehicleBodyType,
							FormFieldType.VehicleValue,
							FormFieldType.VehicleUsage,
							FormFieldType.CompanyVehicle,
							FormFieldType.VehicleYear,
							FormFieldType.VehicleVin,
							FormFieldType.Odometer,
							FormFieldType.ClientsMobile,
							FormFieldType.ClientsEmail,
							FormFieldType.ClientsPhone,
							FormFieldType.Country,
							FormFieldType.PostalAddress,
							FormFieldType.Suburb,
							FormFieldType.FinanceStartDate,
							FormFieldType.AdditionalComments,
							FormFieldType.SellerEmail,
							FormFieldType.SellerAddress,
							FormFieldType.SellerSuburb,
							FormFieldType.SellerPostCode,
							FormFieldType.SellerName,
							FormFieldType.SellerPhone,
							FormFieldType.AdditionalComments,
							FormFieldType.PreferredContactMethod,
							FormFieldType.PaymentMethod,
							FormFieldType.PaymentReference,
							FormFieldType.PaymentAmount,
							FormFieldType.InspectionDate,
							FormFieldType.InspectionTime,
							FormFieldType.InspectionLocationType,
							FormFieldType.InspectionAddress,
							FormFieldType.InspectionSuburb,
							FormFieldType.InspectionCity,
							FormFieldType.InspectionPostCode,
							FormFieldType.InspectionContactName,
							FormFieldType.InspectionContactPhone,
							FormFieldType.InspectionContactEmail,
							FormFieldType.InspectionInstructions,
							FormFieldType.InspectionNotes
						};

						// Payment-method lookups for this product, fetched with the same five
						// arguments used for additional questions in dzServiceContract10; this
						// happens only on the quote path.
						var paymentMethods = GetInsuranceProductPaymentMethods(localStorage.SaleProduct.Product.ProductRefEnum, localStorage.SaleProduct.Sale, localStorage.SaleProduct.Product, localStorage.SaleProduct, localStorage.SaleProduct.Sale.PrimarySaleVehicle);
						// Picks the lookup accepted by IsSaleProductPaymentMethod, which compares
						// its Id to the sale product's MviFields.PaymentMethodId; the null check
						// below covers the no-match result.
						var paymentMethodLookup = paymentMethods.GetFirstItem<DODealerzoneLookupInternal>(lookup => IsSaleProductPaymentMethod(lookup, localStorage.SaleProduct));
						// Starts as None so that a missing or unmatched payment method still has a
						// value to compare below.
						var paymentMethod = ProductOrderMviPaymentMethod.None;
						// The lookup's Member is cast directly to ProductOrderMviPaymentMethod and
						// taken as the chosen method.
						if (paymentMethodLookup != null)
							paymentMethod = (ProductOrderMviPaymentMethod)paymentMethodLookup.Member;

						// Only Invoice skips the card fields; None counts as a card payment. For
						// example, a PaymentMethodId matching no lookup leaves None, so the four
						// card fields are appended after InspectionNotes, giving 45 entries. A
						// matched lookup whose Member is Invoice leaves 41.
						if (paymentMethod != ProductOrderMviPaymentMethod.Invoice)
						{
							quoteFields.AddRange(new[]
							{
								FormFieldType.CardHolderName,
								FormFieldType.CardNumber,
								FormFieldType.CardExpiryMonth,
								FormFieldType.CardExpiryYear
							});
						}

						// One entry is added after the card decision, so the card fields sit at
						// the end of the same list rather than in a separate entry.
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums(quoteFields.ToArray()));
					}
					break;
				// A smaller seller and inspection set than dzMvi2: the configure list keeps
				// SellerName and SellerPhone but has no seller address and no inspection city,
				// contact name, email, instructions or notes. The quote list also drops
				// SellerName. It carries the payment fields with no lookup and never adds card
				// fields, whatever the payment method.
				case ProductRefEnum.dzMvi3:
					if (pWorkflowAction == WorkflowAction.ConfigureProduct)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleUsage,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.FinanceStartDate,
								FormFieldType.AdditionalComments,
								FormFieldType.SellerName,
								FormFieldType.SellerPhone,
								FormFieldType.InspectionDate,
								FormFieldType.InspectionTime,
								FormFieldType.InspectionLocationType,
								FormFieldType.InspectionAddress,
								FormFieldType.InspectionSuburb,
								FormFieldType.InspectionPostCode,
								FormFieldType.InspectionContactPhone
							)
						);
					}
					else if (pWorkflowAction == WorkflowAction.RequestAQuote)
					{
						pConfigForm.ConfigFields.Add(LoadFieldsForRefEnums
							(
								FormFieldType.ClientType,
								FormFieldType.SaleDatePaid,
								FormFieldType.SaleDateOfFirstRegistration,
								FormFieldType.VehicleBodyType,
								FormFieldType.VehicleValue,
								FormFieldType.VehicleUsage,
								FormFieldType.CompanyVehicle,
								FormFieldType.VehicleYear,
								FormFieldType.VehicleVin,
								FormFieldType.Odometer,
								FormFieldType.ClientsMobile,
								FormFieldType.ClientsEmail,
								FormFieldType.ClientsPhone,
								FormFieldType.Country,
								FormFieldType.PostalAddress,
								FormFieldType.Suburb,
								FormFieldType.FinanceStartDate,
								FormFieldType.AdditionalComments,
								FormFieldType.SellerPhone,
								FormFieldType.AdditionalComments,
								FormFieldType.PreferredContactMethod,
								FormFieldType.PaymentMethod,
								FormFieldType.PaymentReference,
								FormFieldType.PaymentAmount,
								FormFieldType.InspectionDate,
								FormFieldType.InspectionTime,
								FormFieldType.InspectionLocationType,
								FormFieldType.InspectionAddress,
								FormFieldType.InspectionSuburb,
								FormFieldType.InspectionPostCode,
								FormFieldType.InspectionContactPhone
							)
						);
					}
					break;
				// Products without a case add nothing, and no exception marks them as unhandled.
				default:
					break;
			}
		}

		/// <summary>
		/// True when the lookup is the payment method chosen in the sale product's MVI fields.
		/// </summary>
		private bool IsSaleProductPaymentMethod(DODealerzoneLookupInternal lookup, DOSaleProduct saleProduct)
		{
			// The match depends on Id equality alone; the lookup's Member is read afterwards by
			// the caller, only once a match is found.
			return lookup.Id == saleProduct.MviFields.PaymentMethodId;
		}
	}
}
