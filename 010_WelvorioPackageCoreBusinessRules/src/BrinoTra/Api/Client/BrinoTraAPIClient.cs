/*
 * Adds token handling to the BrinoTraAPI client. CheckAuthentication logs in with the stored
 * credentials when either token is missing, and refreshes the access token when it expires within
 * five minutes. Every path that gets a token first removes the bearer Authorization header from
 * the shared HttpClient and then sets it again. SetCredentialsFromCache can also install tokens
 * directly, for example ones kept from an earlier session.
 */
namespace BrinoTra.Api.Client
{
	using Microsoft.Rest;
	using BrinoTra.Api.Models;
	using System;
	using System.Net.Http;

	public class BrinoTraAPIClient : BrinoTraAPI
	{
		/// <summary>
		/// Authentication values for calling the API - such as Client Id, Client Secret, User and Password
		/// </summary>
		private string ClientId { get; set; }
		private string ClientSecret { get; set; }
		private string DealershipShortCode { get; set; }
		private string Username { get; set; }
		private string Password { get; set; }
		public string RefreshToken { get; set; }
		/// <summary>
		/// Its TokenData becomes the bearer header, so it must be non-null whenever
		/// SetDefaultRequestHeaders runs.
		/// </summary>
		public DTOAccessTokenResult AccessToken { get; set; }

		/// <summary>
		/// Constructs a new BrinoTraAPIClient with the credentials used to authenticate.
		/// </summary>
		public BrinoTraAPIClient(string clientId, string clientSecret, string dealershipShortCode, string username, string password)
			: base(Array.Empty<DelegatingHandler>())
		{
			this.ClientId = clientId;
			this.ClientSecret = clientSecret;
			this.DealershipShortCode = dealershipShortCode;
			this.Username = username;
			this.Password = password;
		}

		/// <summary>
		/// Leaves dealership, username and password null, so Login sends only the client id and
		/// secret.
		/// </summary>
		public BrinoTraAPIClient(string clientId, string clientSecret)
			: this(clientId, clientSecret, null, null, null)
		{
		}

		public void CheckAuthentication()
		{
			// A missing refresh token or a missing access token forces a full login rather than a
			// refresh.
			if (string.IsNullOrWhiteSpace(this.RefreshToken) || this.AccessToken == null)
			{
				Login();
			}
			else if (this.AccessToken.ExpiryDateUtc <= DateTime.UtcNow.AddMinutes(5))
			{
				// For example, a token expiring at 10:04 UTC and checked at 10:00 is refreshed,
				// because 10:04 <= 10:05.
				RefreshAccessToken();
			}
		}

		private void Login()
		{
			try
			{
				// Clears the old header first, so the later Add does not put a second
				// Authorization value on the client.
				RemoveAuthorizationHeader();

				var authResponse = this.Login(new DTOAuthRequest
				{
					ClientId = this.ClientId,
					ClientSecret = this.ClientSecret,
					DealershipShortCode = this.DealershipShortCode,
					Username = this.Username,
					Password = this.Password
				});

				// A null IsAuthenticated counts as a failed login.
				if (authResponse.IsAuthenticated.HasValue && authResponse.IsAuthenticated.Value)
				{
					this.RefreshToken = authResponse.RefreshToken;

					// The access token is exchanged from the new refresh token together with the
					// client id and secret.
					this.AccessToken = this.GetAccessToken(this.RefreshToken, this.ClientId, this.ClientSecret);

					SetDefaultRequestHeaders();
				}
				else
				{
					throw new RestException("Authentication was not successful. Please verify your credentials.");
				}
			}
			catch (HttpOperationException exUnauthorized)
			{
				throw new HttpOperationException("Authentication was not successful, unauthorized exception. Please verify your credentials.", exUnauthorized);
			}
			catch (HttpRequestException exHttp)
			{
				throw new HttpRequestException("Authentication HTTP exception occurred. Please make sure the web service is reachable and the URL is correct. You can use the iElbelioDataResolver.ValidateDealershipLinkResponse to verify you are dealing with actual Dealerzone response.", exHttp);
			}
			catch (Exception ex)
			{
				// The RestException thrown above for a rejected login is also caught here and
				// wrapped again.
				throw new RestException("Authentication Exception.", ex);
			}
		}

		private void RefreshAccessToken()
		{
			try
			{
				RemoveAuthorizationHeader();

				this.AccessToken = this.GetAccessToken(this.RefreshToken, this.ClientId, this.ClientSecret);

				SetDefaultRequestHeaders();
			}
			catch (HttpOperationException ex)
			{
				// Only HttpOperationException is handled here. A body that mentions refresh_token
				// falls back to a full login, and any other failure is wrapped and rethrown.
				if (ex.Response != null && ex.Response.Content.Contains("refresh_token"))
				{
					//The token has been revoked, back to login
					Login();
				}
				else
				{
					throw new HttpOperationException("Authentication was not successful, unauthorized exception. Please verify your account credentials.", ex);
				}
			}
		}

		/// <summary>
		/// Makes no network call. The accessToken must be non-null, because its TokenData is read
		/// at once. A later CheckAuthentication still refreshes the token or logs in when needed.
		/// </summary>
		public void SetCredentialsFromCache(string refreshToken, DTOAccessTokenResult accessToken)
		{
			this.RefreshToken = refreshToken;
			this.AccessToken = accessToken;

			//Remove the default header first, in case it is already added.
			RemoveAuthorizationHeader();			

			SetDefaultRequestHeaders();
		}

		private void RemoveAuthorizationHeader()
		{
			this.HttpClient.DefaultRequestHeaders.Remove("Authorization");
		}

		private void SetDefaultRequestHeaders()
		{
			this.HttpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + this.AccessToken.TokenData);
		}
	}
}
