using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
	/// <summary>
	/// The MYOB accounting package. No MYOB export is written in this source, so it runs no
	/// service: an export through it sends nothing and leaves the items unexported.
	/// </summary>
	public class AccPackageMYOB : AccPackageBase
	{
		public AccPackageMYOB(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
			: base(userSession, extenSpec, progressEventHandler)
		{
		}
	}
}
