/*
 * Maps a row of the Device table: a device registered to a contact, with its token, type, failure
 * count, one-time password and its expiry, a remember-until time and the last login. Persisted
 * setters use the StopPersistence check and dirty mark. TmpMfaSecret reuses the base Reference
 * property, and IsNew is a flag held only on the instance. The filter constants compare DeviceType
 * against the raw numbers 1 and 2, which are the values of DeviceTypeEnum.Notification and Mfa.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("Device")]
	public sealed class DODevice : DOBaseCustom
	{
		/// <summary>
		/// Android is declared equal to Notification, so both names share value 1 and a stored 1
		/// matches either; the DeviceType = 1 filters therefore pick up both.
		/// </summary>
		public enum DeviceTypeEnum { Notification = 1, Mfa = 2, Android = Notification }
		private enum PlatformEnum { Apple = 1, Android = 2 }

		Guid _deviceId;
		Guid _contactId;
		string _token;
		int _failureCount;  
		DeviceTypeEnum _deviceType;
		string _otp;
		DateTime _otpExpiry;
		DateTime _rememberExpiry;
		DateTime _lastLogin;

		public const string FilterActive = "Active = 1 AND Deleted = 0";
		public const string FilterDevice = "Token = {0} AND Active = 1 AND Deleted = 0";
        /// <summary>
        /// Finds the same token registered under any contact other than {0} that is still active,
        /// not deleted and of type 1.
        /// </summary>
        public const string FilterNotificationDeviceForOtherContacts = "ContactId != {0} AND Token = {1} AND Active = 1 AND Deleted = 0 AND DeviceType = 1";
        public const string FilterNotificationDeviceForContact = "ContactId = {0} AND Token = {1} AND Active = 1 AND Deleted = 0 AND DeviceType = 1";
        /// <summary>
        /// Unlike the notification filters, the Mfa filters leave out Active = 1, so inactive but
        /// undeleted Mfa devices still match.
        /// </summary>
        public const string FilterMfaDeviceForContact = "ContactId = {0} AND Token = {1} AND Deleted = 0 AND DeviceType = 2";

        public const string FilterContact = "ContactId = {0} AND Active = 1 AND Deleted = 0";
        /// <summary>
        /// {0} is inserted as one piece of text inside the parentheses, so the caller passes an
        /// already joined id list.
        /// </summary>
        public const string FilterNotificationDevicesForContacts = "ContactId in ({0}) AND Active = 1 AND Deleted = 0 AND DeviceType = 1";
        public const string FilterMfaDevicesForContact = "ContactId = {0} AND Deleted = 0 AND DeviceType = 2";
		
		public DODevice() : this(true)
		{
		}

		public DODevice(bool init) : base(init)
		{
			Initialize(init);
		}

		public override System.Guid Id
		{
			get { return DeviceId; }
			set { DeviceId = value; }
		}

		[DatabaseField("DeviceId", IsGuid = true)]
		public Guid DeviceId
		{
			get { return _deviceId; }
			set
			{
				if(this.StopPersistence(_deviceId, value)) { return; }
				_deviceId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ContactId")]
		public Guid ContactId
		{
			get { return _contactId; }
			set
			{
				if(this.StopPersistence(_contactId, value)) { return; }
				_contactId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Token")]
		public string Token
		{
			get { return _token; }
			set
			{
				if(this.StopPersistence(_token, value)) { return; }
				_token = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("FailureCount")]
		public int FailureCount
		{
			get { return _failureCount; }
			set
			{
				if(this.StopPersistence(_failureCount, value)) { return; }
				_failureCount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("DeviceType")]
		public DeviceTypeEnum DeviceType
		{
			get { return _deviceType; }
			set
			{
				if(this.StopPersistence(_deviceType, value)) { return; }
				_deviceType = value;
				this.SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Otp")]
		public string Otp
		{
			get { return _otp; }
			set
			{
				if(this.StopPersistence(_otp, value)) { return; }
				_otp = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OtpExpiry")]
		public DateTime OtpExpiry
		{
			get { return _otpExpiry; }
			set
			{
				if(this.StopPersistence(_otpExpiry, value)) { return; }
				_otpExpiry = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("RememberExpiry")]
		public DateTime RememberExpiry
		{
			get { return _rememberExpiry; }
			set
			{
				if(this.StopPersistence(_rememberExpiry, value)) { return; }
				_rememberExpiry = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("LastLogin")]
		public DateTime LastLogin
		{
			get { return _lastLogin; }
			set
			{
				if(this.StopPersistence(_lastLogin, value)) { return; }
				_lastLogin = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Has no field of its own: it reads and writes the base Reference property, so the value
		/// also appears as Reference and is handled wherever Reference is.
		/// </summary>
		public string TmpMfaSecret
		{
			get { return this.Reference; }
			set { this.Reference = value; }
		}
		bool _isNew;
		/// <summary>
		/// No DatabaseField attribute and no dirty mark; the flag lives only on this instance.
		/// </summary>
		public bool IsNew
		{
			get { return _isNew; }
			set { _isNew = value; }
		}
	}
}
