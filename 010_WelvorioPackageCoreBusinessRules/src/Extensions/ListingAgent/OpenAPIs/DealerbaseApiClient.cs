using System.Net.Http;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Globalization;
using System.Net.Http.Headers;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    /// <summary>
    /// API to retrieve Dealerbase vehicle information
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public partial class DealerbaseApiClient
    {
        public virtual async Task<VehicleBaseResponsePagedResponse> GetVehicleListAsync(bool? isActive = default, int? page = default, bool? hasErrors = default, int? pageSize = default, DateTimeOffset? modifiedSince = default, DateTimeOffset? modifiedBefore = default, int? year = default, int? make = default, bool? customHasErrors = default, int? pribeLiaMake = default, int? status = default, DateTimeOffset? createdAfter = default, DateTimeOffset? createdBefore = default, long? sourceId = default, long? makeId = default, string makeName = default, string linkStatus = default, bool? hasSpecialOffers = default, int? advertisingClassification = default, bool? hasMissingPricing = default, bool? hasMissingTradeMakeModel = default, int? microSite = default, bool? isFeatured = default, int? pribeLiaModel = default, int? customMake = default, int? customModel = default, CancellationToken cancellationToken = default)
        {
            var client_ = this._httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod(baa.bjd.OO());
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(baa.bjd.aPL()));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : baa.bjd.F()).Append(baa.bjd.aZU());
                    if (isActive != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZu())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(isActive, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (page != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZR())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (hasErrors != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZV())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(hasErrors, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (pageSize != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZv())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(pageSize, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (modifiedSince != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZW())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(((System.DateTimeOffset)modifiedSince).ToString(baa.bjd.Ou(), System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (modifiedBefore != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZw())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(((System.DateTimeOffset)modifiedBefore).ToString(baa.bjd.Ou(), System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (year != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZX())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(year, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (make != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZx())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(make, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (customHasErrors != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZY())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(customHasErrors, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (pribeLiaMake != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZy())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(pribeLiaMake, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (status != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZZ())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(status, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (createdAfter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aZz())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(((System.DateTimeOffset)createdAfter).ToString(baa.bjd.Ou(), System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (createdBefore != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azA())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(((System.DateTimeOffset)createdBefore).ToString(baa.bjd.Ou(), System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (sourceId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aPt())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(sourceId, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (makeId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aza())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(makeId, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (makeName != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azB())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(makeName, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (linkStatus != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azb())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(linkStatus, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (hasSpecialOffers != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azC())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(hasSpecialOffers, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (advertisingClassification != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aLd())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(advertisingClassification, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (hasMissingPricing != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azc())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(hasMissingPricing, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (hasMissingTradeMakeModel != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azD())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(hasMissingTradeMakeModel, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (microSite != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azd())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(microSite, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (isFeatured != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azE())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(isFeatured, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (pribeLiaModel != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.aze())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(pribeLiaModel, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (customMake != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azF())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(customMake, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    if (customModel != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(baa.bjd.azf())).Append(baa.bjd.aIh()).Append(System.Uri.EscapeDataString(ConvertToString(customModel, System.Globalization.CultureInfo.InvariantCulture))).Append(baa.bjd.aIH());
                    }
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);;
                    try
                    {
                        var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<VehicleBaseResponsePagedResponse>(response_, headers_, cancellationToken).ConfigureAwait(false);;
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ValidationProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);;
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ValidationProblemDetails>(baa.bjd.aZf(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);;
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ProblemDetails>(baa.bjd.aZG(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);;
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ProblemDetails>(baa.bjd.aZg(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);;
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ProblemDetails>(baa.bjd.aZh(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);;
                            throw new ApiException(baa.bjd.aZI() + status_ + baa.bjd.aZi(), status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        public virtual async Task<VehicleResponse> AddVehicleAsync(string vehicleRequestDto, AuxiliaryDetails auxiliaryDetails = default, CancellationToken cancellationToken = default)
        {
            var client_ = this._httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    var json_ = vehicleRequestDto;
                    var content_ = new System.Net.Http.StringContent(json_);
                    content_.Headers.ContentType =
                        System.Net.Http.Headers.MediaTypeHeaderValue.Parse(baa.bjd.aLe());
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod(baa.bjd.aLf());
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(baa.bjd.aPL()));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : baa.bjd.F()).Append(baa.bjd.aZU());

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);;
                    try
                    {
                        var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<VehicleResponse>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ValidationProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ValidationProblemDetails>(baa.bjd.aZf(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ProblemDetails>(baa.bjd.aZG(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ProblemDetails>(baa.bjd.aZg(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ProblemDetails>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(baa.bjd.aZF(), status_, objectResponse_.Text, headers_, null);
                            }
                            throw new ApiException<ProblemDetails>(baa.bjd.aZh(), status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(baa.bjd.aZI() + status_ + baa.bjd.aZi(), status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}
