using System;
using System.Collections.Generic;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Xero.NetStandard.OAuth2.Client;
using Xero.NetStandard.OAuth2.Config;
using Xero.NetStandard.OAuth2.Models;
using Xero.NetStandard.OAuth2.Token;

namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
	/// <summary>
	/// The Xero (API 2, OAuth2) accounting package: the connection to Xero that the extension and
	/// dealership settings manage (sign-in address, token refresh, the organisations connected).
	/// The spec keeps the refresh token and the access token.
	/// </summary>
	public class AccPackageXeroAPI2 : AccPackageBase
	{
		private const string XeroScope = "openid profile email accounting.transactions accounting.contacts accounting.settings offline_access";

		public AccPackageXeroAPI2(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
			: base(userSession, extenSpec, progressEventHandler)
		{
		}

		/// <summary>
		/// The integration id of the system settings is the Xero app's client id.
		/// </summary>
		private XeroClient CreateClient()
		{
			DOConfigContainer config = CurrentBREnvironment.SelectConfigContainer();

			return new XeroClient(new XeroConfiguration
			{
				ClientId = config.AccessKeyDZXeroIntegrationId,
				Scope = XeroScope,
				State = ExtenSpec.Id.ToString()
			});
		}

		private MCXeroToken GetToken()
		{
			return new MCXeroToken
			{
				AccessToken = ExtenSpec.AccPacParamXeroAPI2AccessToken,
				RefreshToken = ExtenSpec.AccPacParamXeroAPI2RefreshToken
			};
		}

		/// <summary>
		/// The address where the user signs in to Xero and connects organisations.
		/// </summary>
		public string GetXeroConnectUrl()
		{
			return CreateClient().BuildLoginUri();
		}

		/// <summary>
		/// Trades the stored refresh token for new tokens and saves both on the spec.
		/// </summary>
		public MCXeroToken RefreshAccessToken()
		{
			IXeroToken refreshed = CreateClient().RefreshAccessTokenAsync(GetToken()).GetAwaiter().GetResult();

			var token = new MCXeroToken
			{
				AccessToken = refreshed.AccessToken,
				RefreshToken = refreshed.RefreshToken,
				IdToken = refreshed.IdToken,
				ExpiresAtUtc = refreshed.ExpiresAtUtc,
				Tenants = refreshed.Tenants
			};

			ExtenSpec.AccPacParamXeroAPI2AccessToken = token.AccessToken;
			ExtenSpec.AccPacParamXeroAPI2RefreshToken = token.RefreshToken;
			CurrentBRInterface.SaveExtensionSpec(null, ExtenSpec);

			return token;
		}

		public DOBaseCollection GetOrganisationList()
		{
			return GetOrganisationList(true);
		}

		/// <summary>
		/// The connected organisations as lookups (Id = tenant id, Name = tenant name); the token is
		/// refreshed first unless the caller just did.
		/// </summary>
		public DOBaseCollection GetOrganisationList(bool refreshAccessToken)
		{
			if (refreshAccessToken)
			{
				RefreshAccessToken();
			}

			var organisations = new DOBaseCollection();

			foreach (Tenant tenant in GetTenants())
			{
				var organisation = new DOLookupExternal();
				organisation.Id = tenant.TenantId;
				organisation.Name = tenant.TenantName;
				organisations.Add(organisation);
			}

			return organisations;
		}

		/// <summary>
		/// Disconnects the organisation from the app; an id that is not connected changes nothing.
		/// </summary>
		public void DeleteTenant(Guid tenantId)
		{
			foreach (Tenant tenant in GetTenants())
			{
				if (tenant.TenantId == tenantId)
				{
					CreateClient().DeleteConnectionAsync(GetToken(), tenant).GetAwaiter().GetResult();
				}
			}
		}

		private List<Tenant> GetTenants()
		{
			return CreateClient().GetConnectionsAsync(GetToken()).GetAwaiter().GetResult();
		}
	}
}
