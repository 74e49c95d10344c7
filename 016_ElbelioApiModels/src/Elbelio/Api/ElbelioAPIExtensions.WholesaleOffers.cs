using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Elbelio.Api.Models;

namespace Elbelio.Api
{
    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// Get a list of wholesale vehicles that the current profile may view.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static DTOWholesaleVehicles GetVehicles1(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), int? region = default(int?), int? bodyStyle = default(int?), int? manufacturer = default(int?), int? transmission = default(int?), int? fuelType = default(int?), int? colour = default(int?), int? availability = default(int?), double? priceFrom = default(double?), double? priceTo = default(double?), int? yearFrom = default(int?), int? yearTo = default(int?), System.DateTime? createdDateFrom = default(System.DateTime?), System.DateTime? createdDateTo = default(System.DateTime?), System.DateTime? modifiedDateFrom = default(System.DateTime?), System.DateTime? modifiedDateTo = default(System.DateTime?), int? odometerFrom = default(int?), int? odometerTo = default(int?), bool? preferredSuppliers = default(bool?), bool? shortlist = default(bool?), bool? recommendedVehicles = default(bool?), string saleStatus = default(string), int? supplierId = default(int?))
            {
                // Blocks the calling thread until the request completes. GetAwaiter().GetResult()
                // rethrows the original exception rather than wrapping it in an
                // AggregateException, so callers catch the same exception types as with the async
                // form.
                return operations.GetVehicles1Async(pageSize, pageNumber, orderBy, orderByDesc, searchText, region, bodyStyle, manufacturer, transmission, fuelType, colour, availability, priceFrom, priceTo, yearFrom, yearTo, createdDateFrom, createdDateTo, modifiedDateFrom, modifiedDateTo, odometerFrom, odometerTo, preferredSuppliers, shortlist, recommendedVehicles, saleStatus, supplierId).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of wholesale vehicles that the current profile may view.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleVehicles> GetVehicles1Async(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), int? region = default(int?), int? bodyStyle = default(int?), int? manufacturer = default(int?), int? transmission = default(int?), int? fuelType = default(int?), int? colour = default(int?), int? availability = default(int?), double? priceFrom = default(double?), double? priceTo = default(double?), int? yearFrom = default(int?), int? yearTo = default(int?), System.DateTime? createdDateFrom = default(System.DateTime?), System.DateTime? createdDateTo = default(System.DateTime?), System.DateTime? modifiedDateFrom = default(System.DateTime?), System.DateTime? modifiedDateTo = default(System.DateTime?), int? odometerFrom = default(int?), int? odometerTo = default(int?), bool? preferredSuppliers = default(bool?), bool? shortlist = default(bool?), bool? recommendedVehicles = default(bool?), string saleStatus = default(string), int? supplierId = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The null argument means no custom headers are added. The await uses
                // ConfigureAwait(false), so the rest of this method does not need the caller's
                // synchronization context, which lets the blocking wrappers call it.
                using (var _result = await operations.GetVehicles1WithHttpMessagesAsync(pageSize, pageNumber, orderBy, orderByDesc, searchText, region, bodyStyle, manufacturer, transmission, fuelType, colour, availability, priceFrom, priceTo, yearFrom, yearTo, createdDateFrom, createdDateTo, modifiedDateFrom, modifiedDateTo, odometerFrom, odometerTo, preferredSuppliers, shortlist, recommendedVehicles, saleStatus, supplierId, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized body leaves the using block. The response object is
                    // disposed on return, so its status code and headers are not reachable through
                    // this overload; use the WithHttpMessages form to see them.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of wholesale vehicles that the current profile may view.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleVehicles> GetVehicles1WithHttpMessages(this IElbelioAPI operations, int? pageSize = default(int?), int? pageNumber = default(int?), string orderBy = default(string), bool? orderByDesc = default(bool?), string searchText = default(string), int? region = default(int?), int? bodyStyle = default(int?), int? manufacturer = default(int?), int? transmission = default(int?), int? fuelType = default(int?), int? colour = default(int?), int? availability = default(int?), double? priceFrom = default(double?), double? priceTo = default(double?), int? yearFrom = default(int?), int? yearTo = default(int?), System.DateTime? createdDateFrom = default(System.DateTime?), System.DateTime? createdDateTo = default(System.DateTime?), System.DateTime? modifiedDateFrom = default(System.DateTime?), System.DateTime? modifiedDateTo = default(System.DateTime?), int? odometerFrom = default(int?), int? odometerTo = default(int?), bool? preferredSuppliers = default(bool?), bool? shortlist = default(bool?), bool? recommendedVehicles = default(bool?), string saleStatus = default(string), int? supplierId = default(int?), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Returns the whole HttpOperationResponse undisposed, so disposing it becomes the
                // caller's job. ConfigureAwait(false) here changes nothing because the task is
                // waited on synchronously, and it cannot be cancelled because
                // CancellationToken.None is passed.
                return operations.GetVehicles1WithHttpMessagesAsync(pageSize, pageNumber, orderBy, orderByDesc, searchText, region, bodyStyle, manufacturer, transmission, fuelType, colour, availability, priceFrom, priceTo, yearFrom, yearTo, createdDateFrom, createdDateTo, modifiedDateFrom, modifiedDateTo, odometerFrom, odometerTo, preferredSuppliers, shortlist, recommendedVehicles, saleStatus, supplierId, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Set or clear a vehicle to the current profile&apos;s shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The ID of the vehicle being set/cleared on the shortlist
            /// </param>
            /// <param name='status'>
            /// Flag set to true to add, false to remove the vehicle from the shortlist
            /// </param>
            public static DTOWholesaleAccountVehicleShortlist SetVehicleShortlist(this IElbelioAPI operations, int id, bool status)
            {
                // Blocking wrapper. A status of true adds the vehicle to the shortlist and false
                // removes it; both return the resulting shortlist record.
                return operations.SetVehicleShortlistAsync(id, status).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Set or clear a vehicle to the current profile&apos;s shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The ID of the vehicle being set/cleared on the shortlist
            /// </param>
            /// <param name='status'>
            /// Flag set to true to add, false to remove the vehicle from the shortlist
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleAccountVehicleShortlist> SetVehicleShortlistAsync(this IElbelioAPI operations, int id, bool status, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The response is disposed once the body has been
                // read.
                using (var _result = await operations.SetVehicleShortlistWithHttpMessagesAsync(id, status, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is the deserialized shortlist record and stays usable after the
                    // response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Set or clear a vehicle to the current profile&apos;s shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The ID of the vehicle being set/cleared on the shortlist
            /// </param>
            /// <param name='status'>
            /// Flag set to true to add, false to remove the vehicle from the shortlist
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleAccountVehicleShortlist> SetVehicleShortlistWithHttpMessages(this IElbelioAPI operations, int id, bool status, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns the returned response and should dispose it. The call cannot be
                // cancelled because CancellationToken.None is passed.
                return operations.SetVehicleShortlistWithHttpMessagesAsync(id, status, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Set or clear the shortlist notes for an added vehicle to the current profile&apos;s
            /// shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The ID of the vehicle being on the shortlist
            /// </param>
            /// <param name='notes'>
            /// Shortlist notes for the vehicle
            /// </param>
            public static DTOWholesaleAccountVehicleShortlist SetVehicleShortlistNotes(this IElbelioAPI operations, int id, string notes = default(string))
            {
                // Blocking wrapper. Notes default to null, and the request is sent with whatever
                // value is given, so a null or empty value is passed on as it stands rather than
                // rejected here.
                return operations.SetVehicleShortlistNotesAsync(id, notes).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Set or clear the shortlist notes for an added vehicle to the current profile&apos;s
            /// shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The ID of the vehicle being on the shortlist
            /// </param>
            /// <param name='notes'>
            /// Shortlist notes for the vehicle
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleAccountVehicleShortlist> SetVehicleShortlistNotesAsync(this IElbelioAPI operations, int id, string notes = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The response is disposed after the body is taken.
                using (var _result = await operations.SetVehicleShortlistNotesWithHttpMessagesAsync(id, notes, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deserialized shortlist record outlives the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Set or clear the shortlist notes for an added vehicle to the current profile&apos;s
            /// shortlist
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// The ID of the vehicle being on the shortlist
            /// </param>
            /// <param name='notes'>
            /// Shortlist notes for the vehicle
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleAccountVehicleShortlist> SetVehicleShortlistNotesWithHttpMessages(this IElbelioAPI operations, int id, string notes = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller disposes the returned response. The call cannot be cancelled.
                return operations.SetVehicleShortlistNotesWithHttpMessagesAsync(id, notes, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Return the list of possible questions for use in vehicle listings
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            public static System.Collections.Generic.IList<DTOWholesaleVehicleResult> GetQuestions(this IElbelioAPI operations)
            {
                // Blocking wrapper with no parameters. The result is whatever list the service
                // returns.
                return operations.GetQuestionsAsync().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Return the list of possible questions for use in vehicle listings
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTOWholesaleVehicleResult>> GetQuestionsAsync(this IElbelioAPI operations, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The response is disposed after reading the body.
                using (var _result = await operations.GetQuestionsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
                {
                    // The list reference is returned as deserialized, without any null check or
                    // copy.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Return the list of possible questions for use in vehicle listings
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<DTOWholesaleVehicleResult>> GetQuestionsWithHttpMessages(this IElbelioAPI operations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns the returned response. The call cannot be cancelled.
                return operations.GetQuestionsWithHttpMessagesAsync(customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a list of vehicle offers made by the current customer, or offers on vehicles
            /// listed by the account
            /// that the user is a part of. (offers made by immediate family accounts on the same
            /// profile)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// By default, the endpoint returns offers with a Pending status.  If you want other
            /// offer statuses you need to pass a comma delimited id list of offer status ids, as
            /// offers awaiting your response, or vehicle offers that are ongoing (accepted)
            /// </param>
            public static System.Collections.Generic.IList<DTOWholesaleVehicleResult> GetVehiclesBuying(this IElbelioAPI operations, string offerStatus)
            {
                // offerStatus is required here, with no default. The doc text says a
                // comma-delimited list of status ids selects statuses other than Pending, for
                // example "1,3".
                return operations.GetVehiclesBuyingAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a list of vehicle offers made by the current customer, or offers on vehicles
            /// listed by the account
            /// that the user is a part of. (offers made by immediate family accounts on the same
            /// profile)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// By default, the endpoint returns offers with a Pending status.  If you want other
            /// offer statuses you need to pass a comma delimited id list of offer status ids, as
            /// offers awaiting your response, or vehicle offers that are ongoing (accepted)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTOWholesaleVehicleResult>> GetVehiclesBuyingAsync(this IElbelioAPI operations, string offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // offerStatus is forwarded unchanged; this method does no parsing or validation of
                // the id list.
                using (var _result = await operations.GetVehiclesBuyingWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deserialized list is returned and stays valid after the response is
                    // disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a list of vehicle offers made by the current customer, or offers on vehicles
            /// listed by the account
            /// that the user is a part of. (offers made by immediate family accounts on the same
            /// profile)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// By default, the endpoint returns offers with a Pending status.  If you want other
            /// offer statuses you need to pass a comma delimited id list of offer status ids, as
            /// offers awaiting your response, or vehicle offers that are ongoing (accepted)
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<DTOWholesaleVehicleResult>> GetVehiclesBuyingWithHttpMessages(this IElbelioAPI operations, string offerStatus, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller disposes the returned response. The call cannot be cancelled.
                return operations.GetVehiclesBuyingWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a list of vehicle offers made on vehicles listed by the current profile
            /// (includes Profiles ).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// By default, the endpoint returns offers with a Pending status.  If you want other
            /// offer statuses you need to pass a comma delimited id list of offer status ids, as
            /// offers awaiting your response, or vehicle offers that are ongoing (accepted)
            /// </param>
            public static System.Collections.Generic.IList<DTOWholesaleVehicleResult> GetVehiclesSelling(this IElbelioAPI operations, string offerStatus)
            {
                // Blocking wrapper. It takes the same comma-delimited status id list as the buying
                // query but covers offers on the profile's own listings.
                return operations.GetVehiclesSellingAsync(offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a list of vehicle offers made on vehicles listed by the current profile
            /// (includes Profiles ).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// By default, the endpoint returns offers with a Pending status.  If you want other
            /// offer statuses you need to pass a comma delimited id list of offer status ids, as
            /// offers awaiting your response, or vehicle offers that are ongoing (accepted)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTOWholesaleVehicleResult>> GetVehiclesSellingAsync(this IElbelioAPI operations, string offerStatus, CancellationToken cancellationToken = default(CancellationToken))
            {
                // offerStatus is passed through unchanged. No custom headers are sent.
                using (var _result = await operations.GetVehiclesSellingWithHttpMessagesAsync(offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deserialized list outlives the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a list of vehicle offers made on vehicles listed by the current profile
            /// (includes Profiles ).
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='offerStatus'>
            /// By default, the endpoint returns offers with a Pending status.  If you want other
            /// offer statuses you need to pass a comma delimited id list of offer status ids, as
            /// offers awaiting your response, or vehicle offers that are ongoing (accepted)
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<DTOWholesaleVehicleResult>> GetVehiclesSellingWithHttpMessages(this IElbelioAPI operations, string offerStatus, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns the returned response. The call cannot be cancelled.
                return operations.GetVehiclesSellingWithHttpMessagesAsync(offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Submits a vehicle offer for a vehicle for sale. On success, the vehicle offer will be
            /// returned. On failure, the status code returned will contain the explanation as to why
            /// the offer was declined.  Caveats: Cannot offer his own vehicle, cannot offer vehicle
            /// from own Profile.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='amount'>
            /// The Amount (you may also supply this in the body of the request)
            /// </param>
            /// <param name='buyerComment'>
            /// Comment of the buyer (you may also supply this in the body of the request)
            /// </param>
            /// <param name='offerType'>
            /// The offer type which is the BuyNow endpoint (you may also supply this in the body of
            /// the request)
            /// </param>
            public static DTOWholesaleVehicleOffer MakeOffer(this IElbelioAPI operations, int vehicleID, double? amount = default(double?), string buyerComment = default(string), string offerType = default(string))
            {
                // Blocking wrapper. amount, buyerComment and offerType are all optional here
                // because the doc text lets them be supplied in the request body instead. A
                // refused offer surfaces as an exception from the call rather than as a return
                // value.
                return operations.MakeOfferAsync(vehicleID, amount, buyerComment, offerType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Submits a vehicle offer for a vehicle for sale. On success, the vehicle offer will be
            /// returned. On failure, the status code returned will contain the explanation as to why
            /// the offer was declined.  Caveats: Cannot offer his own vehicle, cannot offer vehicle
            /// from own Profile.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='amount'>
            /// The Amount (you may also supply this in the body of the request)
            /// </param>
            /// <param name='buyerComment'>
            /// Comment of the buyer (you may also supply this in the body of the request)
            /// </param>
            /// <param name='offerType'>
            /// The offer type which is the BuyNow endpoint (you may also supply this in the body of
            /// the request)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleVehicleOffer> MakeOfferAsync(this IElbelioAPI operations, int vehicleID, double? amount = default(double?), string buyerComment = default(string), string offerType = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // All optional values are forwarded even when null. No custom headers are sent.
                using (var _result = await operations.MakeOfferWithHttpMessagesAsync(vehicleID, amount, buyerComment, offerType, null, cancellationToken).ConfigureAwait(false))
                {
                    // On success the created offer is returned; it stays usable after the response
                    // is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Submits a vehicle offer for a vehicle for sale. On success, the vehicle offer will be
            /// returned. On failure, the status code returned will contain the explanation as to why
            /// the offer was declined.  Caveats: Cannot offer his own vehicle, cannot offer vehicle
            /// from own Profile.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='amount'>
            /// The Amount (you may also supply this in the body of the request)
            /// </param>
            /// <param name='buyerComment'>
            /// Comment of the buyer (you may also supply this in the body of the request)
            /// </param>
            /// <param name='offerType'>
            /// The offer type which is the BuyNow endpoint (you may also supply this in the body of
            /// the request)
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleVehicleOffer> MakeOfferWithHttpMessages(this IElbelioAPI operations, int vehicleID, double? amount = default(double?), string buyerComment = default(string), string offerType = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // Use this form to read the status code of a refused offer. The caller must
                // dispose the response.
                return operations.MakeOfferWithHttpMessagesAsync(vehicleID, amount, buyerComment, offerType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Return the list of offers on this vehicle that are visible to the currently logged in
            /// profile
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            public static System.Collections.Generic.IList<DTOWholesaleVehicleOffer> GetOffers(this IElbelioAPI operations, int vehicleID)
            {
                // Blocking wrapper. Which offers come back depends on the logged-in profile, so
                // the same vehicle id can give different lists to different callers.
                return operations.GetOffersAsync(vehicleID).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Return the list of offers on this vehicle that are visible to the currently logged in
            /// profile
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTOWholesaleVehicleOffer>> GetOffersAsync(this IElbelioAPI operations, int vehicleID, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The response is disposed after the body is read.
                using (var _result = await operations.GetOffersWithHttpMessagesAsync(vehicleID, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Return the list of offers on this vehicle that are visible to the currently logged in
            /// profile
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<System.Collections.Generic.IList<DTOWholesaleVehicleOffer>> GetOffersWithHttpMessages(this IElbelioAPI operations, int vehicleID, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller disposes the returned response. The call cannot be cancelled.
                return operations.GetOffersWithHttpMessagesAsync(vehicleID, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Withdraw a vehicle offer from a wholesale vehicle that the caller has made
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='vehicleOfferID'>
            /// The ID of the wholesale vehicle offer
            /// </param>
            public static DTOWholesaleVehicleOffer WithdrawOffer(this IElbelioAPI operations, int vehicleID, int vehicleOfferID)
            {
                // Blocking wrapper. Both the vehicle id and the offer id are required, and they
                // should refer to the same listing.
                return operations.WithdrawOfferAsync(vehicleID, vehicleOfferID).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Withdraw a vehicle offer from a wholesale vehicle that the caller has made
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='vehicleOfferID'>
            /// The ID of the wholesale vehicle offer
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleVehicleOffer> WithdrawOfferAsync(this IElbelioAPI operations, int vehicleID, int vehicleOfferID, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The response is disposed after reading the body.
                using (var _result = await operations.WithdrawOfferWithHttpMessagesAsync(vehicleID, vehicleOfferID, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the offer record the service sends back after the withdrawal.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Withdraw a vehicle offer from a wholesale vehicle that the caller has made
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='vehicleOfferID'>
            /// The ID of the wholesale vehicle offer
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleVehicleOffer> WithdrawOfferWithHttpMessages(this IElbelioAPI operations, int vehicleID, int vehicleOfferID, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns the returned response. The call cannot be cancelled.
                return operations.WithdrawOfferWithHttpMessagesAsync(vehicleID, vehicleOfferID, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Accept a vehicle offer from a wholesale vehicle the caller owns
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='vehicleOfferID'>
            /// The ID of the wholesale vehicle offer
            /// </param>
            /// <param name='sellerComment'>
            /// Comments from the seller (you may also supply this in the body of the request)
            /// </param>
            /// <param name='offerStatus'>
            /// The new offer status (you may also supply this in the body of the request)
            /// </param>
            public static DTOWholesaleVehicleOffer AcknowledgeOffer(this IElbelioAPI operations, int vehicleID, int vehicleOfferID, string sellerComment = default(string), string offerStatus = default(string))
            {
                // Blocking wrapper. offerStatus carries the new status, and both it and
                // sellerComment may be null when they are supplied in the body instead.
                return operations.AcknowledgeOfferAsync(vehicleID, vehicleOfferID, sellerComment, offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Accept a vehicle offer from a wholesale vehicle the caller owns
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='vehicleOfferID'>
            /// The ID of the wholesale vehicle offer
            /// </param>
            /// <param name='sellerComment'>
            /// Comments from the seller (you may also supply this in the body of the request)
            /// </param>
            /// <param name='offerStatus'>
            /// The new offer status (you may also supply this in the body of the request)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleVehicleOffer> AcknowledgeOfferAsync(this IElbelioAPI operations, int vehicleID, int vehicleOfferID, string sellerComment = default(string), string offerStatus = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // sellerComment and offerStatus are forwarded even when null. No custom headers
                // are sent.
                using (var _result = await operations.AcknowledgeOfferWithHttpMessagesAsync(vehicleID, vehicleOfferID, sellerComment, offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The updated offer is returned and outlives the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Accept a vehicle offer from a wholesale vehicle the caller owns
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='vehicleOfferID'>
            /// The ID of the wholesale vehicle offer
            /// </param>
            /// <param name='sellerComment'>
            /// Comments from the seller (you may also supply this in the body of the request)
            /// </param>
            /// <param name='offerStatus'>
            /// The new offer status (you may also supply this in the body of the request)
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleVehicleOffer> AcknowledgeOfferWithHttpMessages(this IElbelioAPI operations, int vehicleID, int vehicleOfferID, string sellerComment = default(string), string offerStatus = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller disposes the returned response. The call cannot be cancelled.
                return operations.AcknowledgeOfferWithHttpMessagesAsync(vehicleID, vehicleOfferID, sellerComment, offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add a question/comment to a listed vehicle from a wholesale vehicle buyer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='question'>
            /// The question (you may also supply this in the body of the request)
            /// </param>
            public static DTOWholesaleVehicleComment AddVehicleBuyerQuestion(this IElbelioAPI operations, int vehicleID, string question = default(string))
            {
                // Blocking wrapper. question defaults to null for when the text is sent in the
                // request body.
                return operations.AddVehicleBuyerQuestionAsync(vehicleID, question).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add a question/comment to a listed vehicle from a wholesale vehicle buyer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='question'>
            /// The question (you may also supply this in the body of the request)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleVehicleComment> AddVehicleBuyerQuestionAsync(this IElbelioAPI operations, int vehicleID, string question = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The response is disposed after the body is read.
                using (var _result = await operations.AddVehicleBuyerQuestionWithHttpMessagesAsync(vehicleID, question, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the comment record the service created.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add a question/comment to a listed vehicle from a wholesale vehicle buyer
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='question'>
            /// The question (you may also supply this in the body of the request)
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleVehicleComment> AddVehicleBuyerQuestionWithHttpMessages(this IElbelioAPI operations, int vehicleID, string question = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller owns the returned response. The call cannot be cancelled.
                return operations.AddVehicleBuyerQuestionWithHttpMessagesAsync(vehicleID, question, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add a comment/answer to a vehicle that you are selling to a buyer
            /// </summary>
            ///<param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='questionID'>
            /// The ID of the question being answered
            /// </param>
            /// <param name='comment'>
            /// The text content of the comment (you may also supply this in the body of the request)
            /// </param>
            public static DTOWholesaleVehicleComment AddVehicleSellerCommentAsync(this IElbelioAPI operations, int vehicleID, int questionID, string comment = default(string))
            {
                // This method is synchronous despite its name and blocks until the request
                // completes. The awaitable form is AddVehicleSellerCommentAsyncAsync, so keep both
                // names when calling or overriding them.
                return operations.AddVehicleSellerCommentAsyncAsync(vehicleID, questionID, comment).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add a comment/answer to a vehicle that you are selling to a buyer
            /// </summary>
            ///<param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='questionID'>
            /// The ID of the question being answered
            /// </param>
            /// <param name='comment'>
            /// The text content of the comment (you may also supply this in the body of the request)
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DTOWholesaleVehicleComment> AddVehicleSellerCommentAsyncAsync(this IElbelioAPI operations, int vehicleID, int questionID, string comment = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // questionID identifies the buyer question being answered. No custom headers are
                // sent.
                using (var _result = await operations.AddVehicleSellerCommentAsyncWithHttpMessagesAsync(vehicleID, questionID, comment, null, cancellationToken).ConfigureAwait(false))
                {
                    // The created comment record is returned after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add a comment/answer to a vehicle that you are selling to a buyer
            /// </summary>
            ///<param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The ID of the wholesale vehicle.
            /// </param>
            /// <param name='questionID'>
            /// The ID of the question being answered
            /// </param>
            /// <param name='comment'>
            /// The text content of the comment (you may also supply this in the body of the request)
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<DTOWholesaleVehicleComment> AddVehicleSellerCommentAsyncWithHttpMessages(this IElbelioAPI operations, int vehicleID, int questionID, string comment = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null)
            {
                // The caller disposes the returned response. The call cannot be cancelled.
                return operations.AddVehicleSellerCommentAsyncWithHttpMessagesAsync(vehicleID, questionID, comment, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
