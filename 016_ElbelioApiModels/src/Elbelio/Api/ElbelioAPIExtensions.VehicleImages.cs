namespace Elbelio.Api
{
    using Microsoft.Rest;
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for ElbelioAPI.
    /// </summary>
    public static partial class ElbelioAPIExtensions
    {
            /// <summary>
            /// Get vehicle opportunity by vehicle audition
            /// </summary>
            /// <remarks>
            /// This is currently tucked into public endpoint.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<DTOOpportunityActivityResult>> GetOpportunityActivitiesForVehicleAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Body is already deserialized when the response arrives, so it stays usable after
                // the using block disposes the response.
                using (var _result = await operations.GetOpportunityActivitiesForVehicleWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get vehicle opportunity by vehicle audition
            /// </summary>
            /// <remarks>
            /// This is currently tucked into public endpoint.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='id'>
            /// </param>
            /// <param name='customHeaders'>
            /// Headers that will be added to request.
            /// </param>
            public static Microsoft.Rest.HttpOperationResponse<IList<DTOOpportunityActivityResult>> GetOpportunityActivitiesForVehicleWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
            {
                // ConfigureAwait(false) keeps the blocking wait from needing the caller's
                // synchronization context, which avoids a deadlock on UI or ASP.NET threads.
                // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it
                // in AggregateException. CancellationToken.None means this call cannot be
                // cancelled.
                return operations.GetOpportunityActivitiesForVehicleWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
            }

        /// <summary>
        /// Get latest vehicle opportunity activity
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static DTOOpportunityActivityResult GetLatestOpportunityActivityForVehicle(this IElbelioAPI operations, System.Guid id)
        {
            // Blocks the calling thread with no cancellation token, so the request runs until it
            // completes or fails. GetAwaiter().GetResult() surfaces the original exception
            // unwrapped.
            return operations.GetLatestOpportunityActivityForVehicleAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get latest vehicle opportunity activity
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunityActivityResult> GetLatestOpportunityActivityForVehicleAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Body is deserialized before disposal, so returning it from inside the using block is
            // valid.
            using (var _result = await operations.GetLatestOpportunityActivityForVehicleWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Get latest vehicle opportunity activity
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOOpportunityActivityResult> GetLatestOpportunityActivityForVehicleWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            // The caller owns the returned response and should dispose it once Body has been read.
            return operations.GetLatestOpportunityActivityForVehicleWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle opportunity by vehicle audition
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static DTOOpportunities GetOpportunitiesForVehicle(this IElbelioAPI operations, System.Guid id)
        {
            return operations.GetOpportunitiesForVehicleAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle opportunity by vehicle audition
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOOpportunities> GetOpportunitiesForVehicleAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Body is deserialized before disposal, so returning it from inside the using block is
            // valid.
            using (var _result = await operations.GetOpportunitiesForVehicleWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Get vehicle opportunity by vehicle audition
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOOpportunities> GetOpportunitiesForVehicleWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.GetOpportunitiesForVehicleWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle images URLs
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static DTOVehicleImages GetVehicleImagesByVehicleId(this IElbelioAPI operations, System.Guid id)
        {
            return operations.GetVehicleImagesByVehicleIdAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle images URLs
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOVehicleImages> GetVehicleImagesByVehicleIdAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Body holds the image URLs rather than image bytes, so disposing the response here
            // does not invalidate it.
            using (var _result = await operations.GetVehicleImagesByVehicleIdWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Get vehicle images URLs
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOVehicleImages> GetVehicleImagesByVehicleIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.GetVehicleImagesByVehicleIdWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Set vehicle image sequences
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='body'>
        /// </param>
        public static DTOVehicleImages UpdateVehicleImageSequence(this IElbelioAPI operations, System.Guid id, DTOVehicleImages body = default(DTOVehicleImages))
        {
            // A null body is passed through unchanged, because the default for this reference type
            // is null.
            return operations.UpdateVehicleImageSequenceAsync(id, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Set vehicle image sequences
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOVehicleImages> UpdateVehicleImageSequenceAsync(this IElbelioAPI operations, System.Guid id, DTOVehicleImages body = default(DTOVehicleImages), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The response is disposed after Body is taken, and Body remains valid afterwards.
            using (var _result = await operations.UpdateVehicleImageSequenceWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Set vehicle image sequences
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='body'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOVehicleImages> UpdateVehicleImageSequenceWithHttpMessages(this IElbelioAPI operations, System.Guid id, DTOVehicleImages body = default(DTOVehicleImages), Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.UpdateVehicleImageSequenceWithHttpMessagesAsync(id, body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete vehicle image
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        public static DTOVehicleImages DeleteImage(this IElbelioAPI operations, System.Guid id, IList<System.Guid?> imageId = default(IList<System.Guid?>))
        {
            // imageId defaults to null. Its elements are nullable Guids and are passed through as
            // given.
            return operations.DeleteImageAsync(id, imageId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Delete vehicle image
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOVehicleImages> DeleteImageAsync(this IElbelioAPI operations, System.Guid id, IList<System.Guid?> imageId = default(IList<System.Guid?>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Body is the image set returned after the delete, and it remains valid after the
            // response is disposed.
            using (var _result = await operations.DeleteImageWithHttpMessagesAsync(id, imageId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Delete vehicle image
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOVehicleImages> DeleteImageWithHttpMessages(this IElbelioAPI operations, System.Guid id, IList<System.Guid?> imageId = default(IList<System.Guid?>), Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.DeleteImageWithHttpMessagesAsync(id, imageId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle thumbnail
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static Stream GetVehicleThumbnail(this IElbelioAPI operations, System.Guid id)
        {
            // Blocks until the stream is available. The returned Stream must be disposed by the
            // caller, because nothing in this path closes it.
            return operations.GetVehicleThumbnailAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle thumbnail
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<Stream> GetVehicleThumbnailAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Only the request is disposed here. Disposing the whole response would close the
            // returned Body stream, so the response stays open and the caller owns that stream.
            // The caller must dispose it to release the connection.
            var _result = await operations.GetVehicleThumbnailWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false);
            // Disposing the request frees its content and headers without touching the response
            // stream that is returned next.
            _result.Request.Dispose();
            return _result.Body;
        }

        /// <summary>
        /// Get vehicle thumbnail
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<Stream> GetVehicleThumbnailWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            // The returned response wraps a live Stream body. The caller must dispose the
            // response, or its Body, or the connection stays held.
            return operations.GetVehicleThumbnailWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle image
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static Stream GetVehicleImage(this IElbelioAPI operations, System.Guid id)
        {
            // Blocks until the stream is available. The returned Stream must be disposed by the
            // caller, because nothing in this path closes it.
            return operations.GetVehicleImageAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle image
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<Stream> GetVehicleImageAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // As with the thumbnail, the response is left undisposed so the returned Stream stays
            // readable. The caller must dispose the stream when done.
            var _result = await operations.GetVehicleImageWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false);
            // Only the request is released here, because the response body is still handed out to
            // the caller.
            _result.Request.Dispose();
            return _result.Body;
        }

        /// <summary>
        /// Get vehicle image
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<Stream> GetVehicleImageWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            // The returned response wraps a live Stream body. The caller must dispose the
            // response, or its Body, or the connection stays held.
            return operations.GetVehicleImageWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle image by image id
        /// </summary>
        /// <remarks>
        /// Retrieve vehicle image by specific image identity
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        public static void GetVehicleImageById(this IElbelioAPI operations, System.Guid id, System.Guid imageId)
        {
            // The response, including any image content, is disposed inside the async call and
            // nothing is returned. To read the image, use GetVehicleImageByIdWithHttpMessages and
            // read the response yourself.
            operations.GetVehicleImageByIdAsync(id, imageId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle image by image id
        /// </summary>
        /// <remarks>
        /// Retrieve vehicle image by specific image identity
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task GetVehicleImageByIdAsync(this IElbelioAPI operations, System.Guid id, System.Guid imageId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.GetVehicleImageByIdWithHttpMessagesAsync(id, imageId, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Get vehicle image by image id
        /// </summary>
        /// <remarks>
        /// Retrieve vehicle image by specific image identity
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse GetVehicleImageByIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Guid imageId, Dictionary<string, List<string>> customHeaders = null)
        {
            // Unlike the void wrapper, this returns the response undisposed. The caller owns it
            // and must dispose it after reading any content.
            return operations.GetVehicleImageByIdWithHttpMessagesAsync(id, imageId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle thumbnail image by image id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        public static void GetVehicleImageThumbById(this IElbelioAPI operations, System.Guid id, System.Guid imageId)
        {
            // The response is disposed inside the async call without its content being read, so
            // this call yields no image data.
            operations.GetVehicleImageThumbByIdAsync(id, imageId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle thumbnail image by image id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task GetVehicleImageThumbByIdAsync(this IElbelioAPI operations, System.Guid id, System.Guid imageId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.GetVehicleImageThumbByIdWithHttpMessagesAsync(id, imageId, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Get vehicle thumbnail image by image id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse GetVehicleImageThumbByIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Guid imageId, Dictionary<string, List<string>> customHeaders = null)
        {
            // Returns the response undisposed. The caller must dispose it after reading any
            // content.
            return operations.GetVehicleImageThumbByIdWithHttpMessagesAsync(id, imageId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle child image by image id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        public static void GetVehicleImageChildById(this IElbelioAPI operations, System.Guid id, System.Guid imageId)
        {
            // The response is disposed inside the async call without its content being read, so
            // this call yields no image data.
            operations.GetVehicleImageChildByIdAsync(id, imageId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get vehicle child image by image id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task GetVehicleImageChildByIdAsync(this IElbelioAPI operations, System.Guid id, System.Guid imageId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.GetVehicleImageChildByIdWithHttpMessagesAsync(id, imageId, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Get vehicle child image by image id
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='imageId'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse GetVehicleImageChildByIdWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Guid imageId, Dictionary<string, List<string>> customHeaders = null)
        {
            // Returns the response undisposed. The caller must dispose it after reading any
            // content.
            return operations.GetVehicleImageChildByIdWithHttpMessagesAsync(id, imageId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieve FuelSaver
        /// </summary>
        /// <remarks>
        /// Retrieves the FuelSaver at the vehicle.  This includes FuelSaver score and image
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static DTOVehicle RetrieveFuelSaver(this IElbelioAPI operations, System.Guid id)
        {
            return operations.RetrieveFuelSaverAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieve FuelSaver
        /// </summary>
        /// <remarks>
        /// Retrieves the FuelSaver at the vehicle.  This includes FuelSaver score and image
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOVehicle> RetrieveFuelSaverAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.RetrieveFuelSaverWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Retrieve FuelSaver
        /// </summary>
        /// <remarks>
        /// Retrieves the FuelSaver at the vehicle.  This includes FuelSaver score and image
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOVehicle> RetrieveFuelSaverWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.RetrieveFuelSaverWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieve FuelSaver image for this vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static void GetVehicleFuelSaverImage(this IElbelioAPI operations, System.Guid id)
        {
            // The response is disposed inside the async call and its content is discarded. Use the
            // WithHttpMessages variant to read the image.
            operations.GetVehicleFuelSaverImageAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieve FuelSaver image for this vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task GetVehicleFuelSaverImageAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.GetVehicleFuelSaverImageWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Retrieve FuelSaver image for this vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse GetVehicleFuelSaverImageWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            // Returns the response undisposed. The caller must dispose it after reading any
            // content.
            return operations.GetVehicleFuelSaverImageWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieve SafetyRating image for this vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static void GetVehicleSafetyRatingImage(this IElbelioAPI operations, System.Guid id)
        {
            // The response is disposed inside the async call and its content is discarded. Use the
            // WithHttpMessages variant to read the image.
            operations.GetVehicleSafetyRatingImageAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Retrieve SafetyRating image for this vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task GetVehicleSafetyRatingImageAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.GetVehicleSafetyRatingImageWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Retrieve SafetyRating image for this vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse GetVehicleSafetyRatingImageWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            // Returns the response undisposed. The caller must dispose it after reading any
            // content.
            return operations.GetVehicleSafetyRatingImageWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Upload vehicle images
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='image'>
        /// Vehicle images upload
        /// </param>
        public static void UploadVehicleImage(this IElbelioAPI operations, System.Guid id, IList<string> image = default(IList<string>))
        {
            // image defaults to null, which is forwarded as is. The response is discarded, so
            // nothing about the upload is returned.
            operations.UploadVehicleImageAsync(id, image).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Upload vehicle images
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='image'>
        /// Vehicle images upload
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task UploadVehicleImageAsync(this IElbelioAPI operations, System.Guid id, IList<string> image = default(IList<string>), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.UploadVehicleImageWithHttpMessagesAsync(id, image, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Upload vehicle images
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='image'>
        /// Vehicle images upload
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse UploadVehicleImageWithHttpMessages(this IElbelioAPI operations, System.Guid id, IList<string> image = default(IList<string>), Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.UploadVehicleImageWithHttpMessagesAsync(id, image, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Provides Cloudinary configs for image handling
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static DTOConfigImage GetConfigImage(this IElbelioAPI operations)
        {
            // Takes no id and blocks with no cancellation token.
            return operations.GetConfigImageAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Provides Cloudinary configs for image handling
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOConfigImage> GetConfigImageAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.GetConfigImageWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Provides Cloudinary configs for image handling
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOConfigImage> GetConfigImageWithHttpMessages(this IElbelioAPI operations, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.GetConfigImageWithHttpMessagesAsync(customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get the open opportunity count for specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static int? GetVehicleOpportunityCount(this IElbelioAPI operations, System.Guid id)
        {
            // The result is int? and may be null when the response body carries no value, so
            // callers must not assume a count is present.
            return operations.GetVehicleOpportunityCountAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get the open opportunity count for specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<int?> GetVehicleOpportunityCountAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.GetVehicleOpportunityCountWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                // Body is nullable, so null here means no count was returned, not zero.
                return _result.Body;
            }
        }

        /// <summary>
        /// Get the open opportunity count for specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<int?> GetVehicleOpportunityCountWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.GetVehicleOpportunityCountWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Vehicle including older admin fields
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='body'>
        /// </param>
        public static DTOVehicle UpdateVehicleAdmin(this IElbelioAPI operations, System.Guid id, DTOVehicleAdmin body = default(DTOVehicleAdmin))
        {
            // body defaults to null and is forwarded unchanged.
            return operations.UpdateVehicleAdminAsync(id, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update Vehicle including older admin fields
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='body'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOVehicle> UpdateVehicleAdminAsync(this IElbelioAPI operations, System.Guid id, DTOVehicleAdmin body = default(DTOVehicleAdmin), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.UpdateVehicleAdminWithHttpMessagesAsync(id, body, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Update Vehicle including older admin fields
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='body'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOVehicle> UpdateVehicleAdminWithHttpMessages(this IElbelioAPI operations, System.Guid id, DTOVehicleAdmin body = default(DTOVehicleAdmin), Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.UpdateVehicleAdminWithHttpMessagesAsync(id, body, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update vehicle supplier
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='supplierId'>
        /// </param>
        public static DTOAttributeInt UpdateVehicleSupplier(this IElbelioAPI operations, System.Guid id, System.Guid supplierId)
        {
            // Both ids are non-nullable Guids. Guid.Empty is forwarded as is, with no check on
            // this side.
            return operations.UpdateVehicleSupplierAsync(id, supplierId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update vehicle supplier
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='supplierId'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOAttributeInt> UpdateVehicleSupplierAsync(this IElbelioAPI operations, System.Guid id, System.Guid supplierId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.UpdateVehicleSupplierWithHttpMessagesAsync(id, supplierId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Update vehicle supplier
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='supplierId'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOAttributeInt> UpdateVehicleSupplierWithHttpMessages(this IElbelioAPI operations, System.Guid id, System.Guid supplierId, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.UpdateVehicleSupplierWithHttpMessagesAsync(id, supplierId, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update vehicle status
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='status'>
        /// </param>
        public static DTOAttributeInt UpdateVehicleStatus(this IElbelioAPI operations, System.Guid id, string status)
        {
            // status is a plain string. Null or empty values are forwarded without any check here.
            return operations.UpdateVehicleStatusAsync(id, status).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Update vehicle status
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='status'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOAttributeInt> UpdateVehicleStatusAsync(this IElbelioAPI operations, System.Guid id, string status, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.UpdateVehicleStatusWithHttpMessagesAsync(id, status, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Update vehicle status
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='status'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOAttributeInt> UpdateVehicleStatusWithHttpMessages(this IElbelioAPI operations, System.Guid id, string status, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.UpdateVehicleStatusWithHttpMessagesAsync(id, status, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// FuelSaver score lookup
        /// </summary>
        /// <remarks>
        /// At this point this provides lookup based on URL to the FuelSaver website.  However, this does not guarantee result availability.  Please check in the data set if the FuelSaver is correctly registered
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='reg'>
        /// </param>
        /// <param name='vin'>
        /// </param>
        /// <param name='chassis'>
        /// </param>
        public static DTOFuelSaverResult FuelSaverLookup(this IElbelioAPI operations, string reg = default(string), string vin = default(string), string chassis = default(string))
        {
            // All three identifiers are optional and default to null. Any combination, including
            // none at all, is forwarded as given.
            return operations.FuelSaverLookupAsync(reg, vin, chassis).GetAwaiter().GetResult();
        }

        /// <summary>
        /// FuelSaver score lookup
        /// </summary>
        /// <remarks>
        /// At this point this provides lookup based on URL to the FuelSaver website.  However, this does not guarantee result availability.  Please check in the data set if the FuelSaver is correctly registered
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='reg'>
        /// </param>
        /// <param name='vin'>
        /// </param>
        /// <param name='chassis'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<DTOFuelSaverResult> FuelSaverLookupAsync(this IElbelioAPI operations, string reg = default(string), string vin = default(string), string chassis = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Body is deserialized before disposal, so it stays valid after the using block.
            using (var _result = await operations.FuelSaverLookupWithHttpMessagesAsync(reg, vin, chassis, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// FuelSaver score lookup
        /// </summary>
        /// <remarks>
        /// At this point this provides lookup based on URL to the FuelSaver website.  However, this does not guarantee result availability.  Please check in the data set if the FuelSaver is correctly registered
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='reg'>
        /// </param>
        /// <param name='vin'>
        /// </param>
        /// <param name='chassis'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<DTOFuelSaverResult> FuelSaverLookupWithHttpMessages(this IElbelioAPI operations, string reg = default(string), string vin = default(string), string chassis = default(string), Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.FuelSaverLookupWithHttpMessagesAsync(reg, vin, chassis, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get a list of documents for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        public static System.Collections.Generic.IList<DTODocument> GetVehicleDocuments(this IElbelioAPI operations, System.Guid id)
        {
            return operations.GetVehicleDocumentsAsync(id).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get a list of documents for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.IList<DTODocument>> GetVehicleDocumentsAsync(this IElbelioAPI operations, System.Guid id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.GetVehicleDocumentsWithHttpMessagesAsync(id, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Get a list of documents for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<IList<DTODocument>> GetVehicleDocumentsWithHttpMessages(this IElbelioAPI operations, System.Guid id, Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.GetVehicleDocumentsWithHttpMessagesAsync(id, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get a document for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='documentURI'>
        /// </param>
        public static void GetVehicleDocument(this IElbelioAPI operations, System.Guid id, string documentURI = default(string))
        {
            // The response is disposed inside the async call and the document content is
            // discarded. Use the WithHttpMessages variant to read it.
            operations.GetVehicleDocumentAsync(id, documentURI).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get a document for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='documentURI'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task GetVehicleDocumentAsync(this IElbelioAPI operations, System.Guid id, string documentURI = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            (await operations.GetVehicleDocumentWithHttpMessagesAsync(id, documentURI, null, cancellationToken).ConfigureAwait(false)).Dispose();
        }

        /// <summary>
        /// Get a document for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='documentURI'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse GetVehicleDocumentWithHttpMessages(this IElbelioAPI operations, System.Guid id, string documentURI = default(string), Dictionary<string, List<string>> customHeaders = null)
        {
            // Returns the response undisposed. The caller must dispose it after reading any
            // content.
            return operations.GetVehicleDocumentWithHttpMessagesAsync(id, documentURI, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get a document URL for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='documentURI'>
        /// </param>
        public static string GetVehicleDocumentUrl(this IElbelioAPI operations, System.Guid id, string documentURI = default(string))
        {
            // documentURI defaults to null and is forwarded unchanged. The result is the URL
            // string, not the document content.
            return operations.GetVehicleDocumentUrlAsync(id, documentURI).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get a document URL for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='documentURI'>
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<string> GetVehicleDocumentUrlAsync(this IElbelioAPI operations, System.Guid id, string documentURI = default(string), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            using (var _result = await operations.GetVehicleDocumentUrlWithHttpMessagesAsync(id, documentURI, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// Get a document URL for a specific vehicle
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='id'>
        /// </param>
        /// <param name='documentURI'>
        /// </param>
        /// <param name='customHeaders'>
        /// Headers that will be added to request.
        /// </param>
        public static Microsoft.Rest.HttpOperationResponse<string> GetVehicleDocumentUrlWithHttpMessages(this IElbelioAPI operations, System.Guid id, string documentURI = default(string), Dictionary<string, List<string>> customHeaders = null)
        {
            return operations.GetVehicleDocumentUrlWithHttpMessagesAsync(id, documentURI, customHeaders, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get Unanswered Questions
        /// </summary>
        /// <remarks>
        /// Get a list of all unanswered wholesale comments
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        public static IList<DTOWholesaleVehicleComment> GetUnansweredQuestions(this IElbelioAPI operations)
        {
            // Takes no arguments and blocks with no cancellation token.
            return operations.GetUnansweredQuestionsAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Get Unanswered Questions
        /// </summary>
        /// <remarks>
        /// Get a list of all unanswered wholesale comments
        /// </remarks>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async System.Threading.Tasks.Task<IList<DTOWholesaleVehicleComment>> GetUnansweredQuestionsAsync(this IElbelioAPI operations, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // Body is deserialized before disposal, so the returned list stays valid after the
            // using block.
            using (var _result = await operations.GetUnansweredQuestionsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
