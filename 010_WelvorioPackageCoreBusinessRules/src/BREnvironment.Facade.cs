using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using DeviceId;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BREnvironment that the business facade calls: email set-up and addresses,
	/// SMS previews, file locations, certificates, the desktop's device id and the global MFA
	/// settings.
	/// </summary>
	public partial class BREnvironment
	{
		#region Email

		/// <summary>
		/// Sends an error report to the system's own outgoing address.
		/// </summary>
		public void SendErrorEmail(string subject, string body)
		{
			DOConfigGeneral configGeneral = SelectConfigGeneral();
			SendEmail(configGeneral.OutgoingMailFrom, configGeneral.OutgoingMailFrom, null, null, subject, body);
		}

		public bool ValidateEmailSetup(bool throwException)
		{
			return ValidateEmailSetup(SelectConfigContainer(), throwException);
		}

		/// <summary>
		/// The mail server and from address must be set unless the internal settings are used.
		/// </summary>
		public bool ValidateEmailSetup(DOConfigContainer configContainer, bool throwException)
		{
			DOConfigGeneral configGeneral = configContainer.ConfigGeneral;
			string error = null;
			if (!configGeneral.OutgoingMailFlagsUseInternalSettings)
			{
				if (string.IsNullOrWhiteSpace(configGeneral.OutgoingMailServer))
				{
					error = "The outgoing mail server is not set.";
				}
				else if (string.IsNullOrWhiteSpace(configGeneral.OutgoingMailFrom))
				{
					error = "The outgoing mail from address is not set.";
				}
			}
			if (error != null && throwException)
			{
				throw new ValidationException(error);
			}
			return error == null;
		}

		/// <summary>
		/// "Name &lt;email&gt;" of each contact with an email address, separated by semicolons.
		/// </summary>
		public string BuildAddressField(params DOContactBase[] contacts)
		{
			return string.Join("; ", contacts.Where(e => e != null && !string.IsNullOrWhiteSpace(e.PrimaryEmail))
				.Select(e => string.IsNullOrWhiteSpace(e.Name) ? e.PrimaryEmail : e.Name + " <" + e.PrimaryEmail + ">"));
		}

		/// <summary>
		/// The address given, or the configured from address when none is.
		/// </summary>
		public string ResolveReplyToField(DOConfigGeneral configGeneral, string from)
		{
			return string.IsNullOrWhiteSpace(from) ? configGeneral.OutgoingMailFrom : from;
		}

		/// <summary>
		/// The addresses a message can be answered to: the current user's, then the system's.
		/// </summary>
		public DOBaseCollection GetAvailableReplyToAddresses(DOConfigGeneral configGeneral)
		{
			DOBaseCollection addresses = new DOBaseCollection();
			DOContact user = new BRCompany(CurrentUserSession, CurrentConnectionAdapter).GetCurrentUser(true);
			if (user != null && !string.IsNullOrWhiteSpace(user.PrimaryEmail))
			{
				addresses.Add(new DOLookupExternal() { Id = Guid.NewGuid(), Name = user.PrimaryEmail, Description = user.Name });
			}
			if (!string.IsNullOrWhiteSpace(configGeneral.OutgoingMailFrom) && (user == null || user.PrimaryEmail != configGeneral.OutgoingMailFrom))
			{
				addresses.Add(new DOLookupExternal() { Id = Guid.NewGuid(), Name = configGeneral.OutgoingMailFrom, Description = string.Empty });
			}
			return addresses;
		}

		/// <summary>
		/// Digits, spaces, brackets, dashes and a leading plus.
		/// </summary>
		public string GetPhoneRegularExpression()
		{
			return @"^\+?[0-9 ()\-]*$";
		}

		#endregion

		#region SMS

		/// <summary>
		/// The body with the fields of the source entities merged in.
		/// </summary>
		public string PreviewSms(string body, DOBaseCollection sourceEntities)
		{
			return new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter).PerformFieldMerge(body, sourceEntities, TextFormat.PlainText);
		}

		/// <summary>
		/// The sign-off line (the current user's first name) to add to the previewed body; empty
		/// when the body already ends with it.
		/// </summary>
		public string GetSMSSignature(string previewSmsBody)
		{
			DOContact user = new BRCompany(CurrentUserSession, CurrentConnectionAdapter).GetCurrentUser(true);
			string name = user == null ? string.Empty : (string.IsNullOrWhiteSpace(user.FirstName) ? user.Name : user.FirstName);
			if (string.IsNullOrWhiteSpace(name) || (previewSmsBody ?? string.Empty).TrimEnd().EndsWith(name))
			{
				return string.Empty;
			}
			return Environment.NewLine + name;
		}

		#endregion

		#region Files and Devices

		public string QualifyFileLocation(string fileLocation)
		{
			return new FileRetriever.GenericFileRetriever(SelectConfigGeneral()).QualifyFileLocation(fileLocation);
		}

		/// <summary>
		/// The WebView user data folder of the current user under the local application data.
		/// </summary>
		public string GetUserWebviewPath()
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Welvorio", "WebView", CurrentUserSession.OwnerId.ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// An id of this machine and Windows user that stays the same between runs.
		/// </summary>
		public string GetDeviceIdForDesktop()
		{
			return new DeviceIdBuilder().AddMachineName().AddUserName().AddOsVersion().ToString();
		}

		#endregion

		#region Certificates

		public DOLookupExternal CreateCert()
		{
			DateTime now = DateTime.UtcNow.Date;
			return CreateCert("CN=Welvorio", now, now.AddYears(5), 2048);
		}

		/// <summary>
		/// A new self-signed RSA certificate: TemporaryFieldString1 holds it with its private key
		/// (PFX, Base64) and TemporaryFieldString2 the public certificate (PEM).
		/// </summary>
		public DOLookupExternal CreateCert(string distinguishedName, DateTime validFrom, DateTime validTo, int keyBitLength)
		{
			using (RSA rsa = RSA.Create(keyBitLength))
			{
				CertificateRequest request = new CertificateRequest(distinguishedName, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				using (X509Certificate2 certificate = request.CreateSelfSigned(validFrom, validTo))
				{
					DOLookupExternal item = new DOLookupExternal();
					item.Name = distinguishedName;
					item.TemporaryFieldString1 = Convert.ToBase64String(certificate.Export(X509ContentType.Pfx));
					item.TemporaryFieldString2 = "-----BEGIN CERTIFICATE-----" + Environment.NewLine
						+ Convert.ToBase64String(certificate.Export(X509ContentType.Cert), Base64FormattingOptions.InsertLineBreaks) + Environment.NewLine
						+ "-----END CERTIFICATE-----";
					return item;
				}
			}
		}

		#endregion

		#region MFA

		public bool IsMfaRequiredGlobally()
		{
			return (SelectConfigGeneral().ConfigFlags & ConfigFlags.MfaOnlyAll) == ConfigFlags.MfaOnlyAll;
		}

		/// <summary>
		/// The configuration has no setting that stops a device being remembered.
		/// </summary>
		public bool IsRememberDeviceAllowedGlobally()
		{
			return true;
		}

		#endregion
	}
}
