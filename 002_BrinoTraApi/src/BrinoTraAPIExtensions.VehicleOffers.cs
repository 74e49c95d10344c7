namespace BrinoTra.Api
{
    using Microsoft.Rest;
    using Models;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for BrinoTraAPI.
    /// </summary>
    public static partial class BrinoTraAPIExtensions
    {
            /// <summary>
            /// Adds a question to a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Adds a question to a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='question'>
            /// </param>
            public static DTOCommandResultDTOVehicleComment AddVehicleBuyerQuestion(this IBrinoTraAPI operations, int vehicleID, string question = default(string))
            {
                // question defaults to null, so a call without it still posts. The server is left
                // to reject an empty question.
                return operations.AddVehicleBuyerQuestionAsync(vehicleID, question).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds a question to a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Adds a question to a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='question'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleComment> AddVehicleBuyerQuestionAsync(this IBrinoTraAPI operations, int vehicleID, string question = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The vehicle id comes first, then the text. The response is disposed after the
                // new comment has been read.
                using (var _result = await operations.AddVehicleBuyerQuestionWithHttpMessagesAsync(vehicleID, question, null, cancellationToken).ConfigureAwait(false))
                {
                    // The created comment comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Adds a question to a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Adds a question to a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='question'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleComment> AddVehicleBuyerQuestionWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, string question = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.AddVehicleBuyerQuestionWithHttpMessagesAsync(vehicleID, question, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds a comment to a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Adds a comment to a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='commentID'>
            /// </param>
            /// <param name='comment'>
            /// </param>
            public static DTOCommandResultDTOVehicleComment AddVehicleSellerComment(this IBrinoTraAPI operations, int vehicleID, int commentID, string comment = default(string))
            {
                // vehicleID and commentID are both required ints and sit side by side, so swapping
                // them compiles but answers the wrong comment.
                return operations.AddVehicleSellerCommentAsync(vehicleID, commentID, comment).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Adds a comment to a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Adds a comment to a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='commentID'>
            /// </param>
            /// <param name='comment'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleComment> AddVehicleSellerCommentAsync(this IBrinoTraAPI operations, int vehicleID, int commentID, string comment = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Keep the order: vehicle, comment id, text. The response is disposed after the
                // result has been read.
                using (var _result = await operations.AddVehicleSellerCommentWithHttpMessagesAsync(vehicleID, commentID, comment, null, cancellationToken).ConfigureAwait(false))
                {
                    // The resulting comment comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Adds a comment to a vehicle by its ID
            /// </summary>
            /// <remarks>
            /// Adds a comment to a vehicle by its ID
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='commentID'>
            /// </param>
            /// <param name='comment'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleComment> AddVehicleSellerCommentWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, int commentID, string comment = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.AddVehicleSellerCommentWithHttpMessagesAsync(vehicleID, commentID, comment, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sets the shortlisted vehicle by id
            /// </summary>
            /// <remarks>
            /// Adds or removes from the account shortlist
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='status'>
            /// </param>
            public static DTOCommandResultDTOAccountVehicleShortlist SetVehicleShortlistStatus(this IBrinoTraAPI operations, int vehicleID, bool status)
            {
                // status is a required bool: true adds the vehicle to the shortlist and false
                // removes it.
                return operations.SetVehicleShortlistStatusAsync(vehicleID, status).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sets the shortlisted vehicle by id
            /// </summary>
            /// <remarks>
            /// Adds or removes from the account shortlist
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='status'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOAccountVehicleShortlist> SetVehicleShortlistStatusAsync(this IBrinoTraAPI operations, int vehicleID, bool status, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The vehicle id comes first, then the status. The response is disposed after the
                // entry has been read.
                using (var _result = await operations.SetVehicleShortlistStatusWithHttpMessagesAsync(vehicleID, status, null, cancellationToken).ConfigureAwait(false))
                {
                    // The shortlist entry comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sets the shortlisted vehicle by id
            /// </summary>
            /// <remarks>
            /// Adds or removes from the account shortlist
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='status'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOAccountVehicleShortlist> SetVehicleShortlistStatusWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, bool status, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.SetVehicleShortlistStatusWithHttpMessagesAsync(vehicleID, status, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sets the shortlisted vehicle notes by vehicle id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='notes'>
            /// </param>
            public static DTOCommandResultDTOAccountVehicleShortlist SetVehicleShortlistNotes(this IBrinoTraAPI operations, int vehicleID, string notes = default(string))
            {
                // notes defaults to null; what a null value does to existing notes is decided by
                // the server.
                return operations.SetVehicleShortlistNotesAsync(vehicleID, notes).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Sets the shortlisted vehicle notes by vehicle id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='notes'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOAccountVehicleShortlist> SetVehicleShortlistNotesAsync(this IBrinoTraAPI operations, int vehicleID, string notes = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The vehicle id comes first, then the notes. The response is disposed after the
                // entry has been read.
                using (var _result = await operations.SetVehicleShortlistNotesWithHttpMessagesAsync(vehicleID, notes, null, cancellationToken).ConfigureAwait(false))
                {
                    // The updated shortlist entry comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Sets the shortlisted vehicle notes by vehicle id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// The vehicle id
            /// </param>
            /// <param name='notes'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOAccountVehicleShortlist> SetVehicleShortlistNotesWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, string notes = default(string), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.SetVehicleShortlistNotesWithHttpMessagesAsync(vehicleID, notes, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets offers for a particular vehicle
            /// </summary>
            /// <remarks>
            /// Gets offers for a particular vehicle
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// vehicle ID
            /// </param>
            public static DTOCommandResultListDTOVehicleOffer GetOffersForVehicle(this IBrinoTraAPI operations, int vehicleID)
            {
                // vehicleID is a required int with no default.
                return operations.GetOffersForVehicleAsync(vehicleID).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets offers for a particular vehicle
            /// </summary>
            /// <remarks>
            /// Gets offers for a particular vehicle
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// vehicle ID
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultListDTOVehicleOffer> GetOffersForVehicleAsync(this IBrinoTraAPI operations, int vehicleID, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is forwarded unchanged. The response is disposed after the offers have
                // been read.
                using (var _result = await operations.GetOffersForVehicleWithHttpMessagesAsync(vehicleID, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list comes back inside the wrapper and may be empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets offers for a particular vehicle
            /// </summary>
            /// <remarks>
            /// Gets offers for a particular vehicle
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// vehicle ID
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultListDTOVehicleOffer> GetOffersForVehicleWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.GetOffersForVehicleWithHttpMessagesAsync(vehicleID, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates or updates an offer on a vehicle, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Creates or updates an offer on a vehicle, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='buyerComment'>
            /// </param>
            /// <param name='offerType'>
            /// </param>
            public static DTOCommandResultDTOVehicleOffer MakeOffer(this IBrinoTraAPI operations, int vehicleID, double? amount = default(double?), string buyerComment = default(string), int? offerType = default(int?))
            {
                // This call either creates or updates an offer, so repeating it changes existing
                // state. amount is a nullable double and defaults to null.
                return operations.MakeOfferAsync(vehicleID, amount, buyerComment, offerType).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Creates or updates an offer on a vehicle, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Creates or updates an offer on a vehicle, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='buyerComment'>
            /// </param>
            /// <param name='offerType'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleOffer> MakeOfferAsync(this IBrinoTraAPI operations, int vehicleID, double? amount = default(double?), string buyerComment = default(string), int? offerType = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Keep the order: vehicle, amount, comment, type. The response is disposed after
                // the offer has been read.
                using (var _result = await operations.MakeOfferWithHttpMessagesAsync(vehicleID, amount, buyerComment, offerType, null, cancellationToken).ConfigureAwait(false))
                {
                    // The resulting offer comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Creates or updates an offer on a vehicle, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Creates or updates an offer on a vehicle, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='amount'>
            /// </param>
            /// <param name='buyerComment'>
            /// </param>
            /// <param name='offerType'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleOffer> MakeOfferWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, double? amount = default(double?), string buyerComment = default(string), int? offerType = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.MakeOfferWithHttpMessagesAsync(vehicleID, amount, buyerComment, offerType, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Withdraws an offer, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Withdraws an offer, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='offerID'>
            /// </param>
            public static DTOCommandResultDTOVehicleOffer WithdrawOffer(this IBrinoTraAPI operations, int vehicleID, int offerID)
            {
                // Both ids are required ints that sit side by side; passing them in the wrong
                // order targets a different offer.
                return operations.WithdrawOfferAsync(vehicleID, offerID).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Withdraws an offer, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Withdraws an offer, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='offerID'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleOffer> WithdrawOfferAsync(this IBrinoTraAPI operations, int vehicleID, int offerID, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The vehicle id comes first, then the offer id. The response is disposed after
                // the offer has been read.
                using (var _result = await operations.WithdrawOfferWithHttpMessagesAsync(vehicleID, offerID, null, cancellationToken).ConfigureAwait(false))
                {
                    // The withdrawn offer comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Withdraws an offer, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Withdraws an offer, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='offerID'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleOffer> WithdrawOfferWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, int offerID, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.WithdrawOfferWithHttpMessagesAsync(vehicleID, offerID, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Accepts or rejects an offer, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Accepts or rejects an offer, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='offerID'>
            /// </param>
            /// <param name='sellerComment'>
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            public static DTOCommandResultDTOVehicleOffer AcknowledgeOffer(this IBrinoTraAPI operations, int vehicleID, int offerID, string sellerComment = default(string), int? offerStatus = default(int?))
            {
                // offerStatus decides whether the offer is accepted or rejected; it defaults to
                // null, so leaving it out sends no decision.
                return operations.AcknowledgeOfferAsync(vehicleID, offerID, sellerComment, offerStatus).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Accepts or rejects an offer, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Accepts or rejects an offer, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='offerID'>
            /// </param>
            /// <param name='sellerComment'>
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultDTOVehicleOffer> AcknowledgeOfferAsync(this IBrinoTraAPI operations, int vehicleID, int offerID, string sellerComment = default(string), int? offerStatus = default(int?), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Keep the order: vehicle, offer, comment, status. The response is disposed after
                // the offer has been read.
                using (var _result = await operations.AcknowledgeOfferWithHttpMessagesAsync(vehicleID, offerID, sellerComment, offerStatus, null, cancellationToken).ConfigureAwait(false))
                {
                    // The acknowledged offer comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Accepts or rejects an offer, requires unique bearer token
            /// </summary>
            /// <remarks>
            /// Accepts or rejects an offer, requires unique bearer token
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// </param>
            /// <param name='offerID'>
            /// </param>
            /// <param name='sellerComment'>
            /// </param>
            /// <param name='offerStatus'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultDTOVehicleOffer> AcknowledgeOfferWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, int offerID, string sellerComment = default(string), int? offerStatus = default(int?), Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking and not cancellable. The caller must dispose the returned response.
                return operations.AcknowledgeOfferWithHttpMessagesAsync(vehicleID, offerID, sellerComment, offerStatus, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Checks to see if a vehicle is available, ie isn't accepted offers or a
            /// vehicle in any status
            /// </summary>
            /// <remarks>
            /// Checks to see if a vehicle is available, ie isn't accepted offers or a
            /// vehicle in any status
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// vehicleID to check
            /// </param>
            public static DTOCommandResultBoolean VehicleIsAvailable(this IBrinoTraAPI operations, int vehicleID)
            {
                // The answer reflects the server's state at the time of the call, so it can be out
                // of date by the time an offer is made.
                return operations.VehicleIsAvailableAsync(vehicleID).GetAwaiter().GetResult();
            }

            /// <summary>
            /// Checks to see if a vehicle is available, ie isn't accepted offers or a
            /// vehicle in any status
            /// </summary>
            /// <remarks>
            /// Checks to see if a vehicle is available, ie isn't accepted offers or a
            /// vehicle in any status
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// vehicleID to check
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<DTOCommandResultBoolean> VehicleIsAvailableAsync(this IBrinoTraAPI operations, int vehicleID, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is forwarded unchanged. The response is disposed after the flag has been
                // read.
                using (var _result = await operations.VehicleIsAvailableWithHttpMessagesAsync(vehicleID, null, cancellationToken).ConfigureAwait(false))
                {
                    // The availability flag comes back inside a command result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Checks to see if a vehicle is available, ie isn't accepted offers or a
            /// vehicle in any status
            /// </summary>
            /// <remarks>
            /// Checks to see if a vehicle is available, ie isn't accepted offers or a
            /// vehicle in any status
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vehicleID'>
            /// vehicleID to check
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static HttpOperationResponse<DTOCommandResultBoolean> VehicleIsAvailableWithHttpMessages(this IBrinoTraAPI operations, int vehicleID, Dictionary<string, List<string>> customHeaders = null)
            {
                // Blocking; the caller disposes the returned response.
                return operations.VehicleIsAvailableWithHttpMessagesAsync(vehicleID, customHeaders, System.Threading.CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }
    }
}
