/*
 * Seventeen area classes sit on DAPackageBase, one line each, and differ only in their type name.
 * Each passes its session, connection adapter and time zone unchanged to DABase, so all reading
 * and writing behaviour comes from DABase.
 */
using System;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataAccess
{
	/// <summary>
	/// Data access of the package: each business area reads and writes through DABase with its own
	/// session, connection adapter and base time zone. The package adds no custom validation.
	/// </summary>
	public abstract class DAPackageBase : DABase
	{
		/// <summary>
		/// Protected, so only derived classes can call it; no argument is checked here, and the
		/// three values go to DABase as given.
		/// </summary>
		protected DAPackageBase(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, TimeZoneInfo timeZoneInfo)
			: base(userSession, connectionAdapter, timeZoneInfo)
		{
		}

		/// <summary>
		/// Empty override: whatever object is passed, Validate returns without checking or
		/// throwing, and each class below inherits this unless it overrides Validate again.
		/// </summary>
		public override void Validate(DOBase doBase)
		{
		}
	}

	/// <summary>
	/// Each line from here repeats one pattern: a public class whose only member is a constructor
	/// forwarding u, c and t to DAPackageBase. A new area is added by copying a line under its own
	/// name.
	/// </summary>
	public class DAAccounting : DAPackageBase { public DAAccounting(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAAdvertising : DAPackageBase { public DAAdvertising(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DABrinoTra : DAPackageBase { public DABrinoTra(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DADealbuilder : DAPackageBase { public DADealbuilder(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DADealerzone : DAPackageBase { public DADealerzone(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAElbelio : DAPackageBase { public DAElbelio(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAEnvironment : DAPackageBase { public DAEnvironment(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DALicensing : DAPackageBase { public DALicensing(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAReportContext : DAPackageBase { public DAReportContext(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAScriptContext : DAPackageBase { public DAScriptContext(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAServer : DAPackageBase { public DAServer(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DATelvaRex : DAPackageBase { public DATelvaRex(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAUpgrade : DAPackageBase { public DAUpgrade(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAWorkflow : DAPackageBase { public DAWorkflow(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DATrade : DAPackageBase { public DATrade(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DACompany : DAPackageBase { public DACompany(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
	public class DAInterface : DAPackageBase { public DAInterface(UserSessionContextBase u, IConnectionAdapter c, TimeZoneInfo t) : base(u, c, t) { } }
}
