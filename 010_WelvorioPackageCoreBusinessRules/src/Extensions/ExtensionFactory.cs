/*
 * Maps an extension specification to the concrete extension class that handles it. CreateExtension
 * casts the specification's ExtenKey to int, compares it with fixed key values in turn, and builds
 * the matching class with the same session, specification and progress handler. All key values
 * tested are distinct, so at most one branch can match and the order of the checks does not change
 * the result. A null specification, or a key with no branch, ends in a ValidationException.
 */
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules.Extensions.AccPackage;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent;
using Welvorio.Package.Core.BusinessRules.Extensions.VehicleInformation;
using Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions
{
	public static class ExtensionFactory
	{
		/// <summary>
		/// Overload without progress reporting: it passes a null handler, which the ExtensionBase
		/// constructor skips.
		/// </summary>
		public static ExtensionBase CreateExtension(UserSessionContextBase userSession, DOExtenSpec extenSpec)
		{
			return CreateExtension(userSession, extenSpec, null);
		}

		/// <summary>
		/// Each branch repeats the null test on extenSpec, so a null specification passes through
		/// every check without being dereferenced and reaches the throw at the end. To add an
		/// extension, add a branch with an unused key value; reusing a key would let the earlier
		/// branch win.
		/// </summary>
		public static ExtensionBase CreateExtension(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
		{
			// public shippers

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100100)
			{
				// Each branch passes its arguments through unchanged, so the created extension
				// sees the caller's session, specification and handler.
				return new VehSupNichiboJapan(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100200)
			{
				return new VehSupAutoterminal(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100300)
			{
				return new VehSupIBCJapan(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100400)
			{
				return new VehSupHeiwaAuto(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100410)
			{
				return new VehSupObriRio(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100420)
			{
				return new VehSupEnhanceAuto(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100430)
			{
				return new VehSupAutoPortal(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100440)
			{
				return new VehSupNihonCars(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100450)
			{
				return new VehSupNikkyoCars(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100460)
			{
				return new VehSupAutohub(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100470)
			{
				return new VehSupAutoSupply(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100480)
			{
				return new VehSupDaveyJapan(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100490)
			{
				return new VehSupGeneric(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100500)
			{
				return new VehSupWorldNavi(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 100600)
			{
				return new VehSupDolphinShipping(userSession, extenSpec, progressEventHandler);
			}

			// extenPattern_Information

			if (extenSpec != null && (int)extenSpec.ExtenKey == 200100)
			{
				return new VehInfMotorWeb(userSession, extenSpec, progressEventHandler);
			}

			// extenPattern_AccPackage

			if (extenSpec != null && (int)extenSpec.ExtenKey == 501000)
			{
				return new AccPackageMYOB(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 502000)
			{
				return new AccPackageXero(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 503000)
			{
				return new AccPackageXeroAPI(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 504000)
			{
				return new AccPackageXeroAPI2(userSession, extenSpec, progressEventHandler);
			}

			// extenPattern_ListingAgent

			if (extenSpec != null && (int)extenSpec.ExtenKey == 600500)
			{
				return new ListingAgentPribeLia(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 600200)
			{
				return new ListingAgentAutoBase(userSession, extenSpec, progressEventHandler);
			}


			// Three key values share one class; the specification passed on still carries
			// whichever key matched.
			if (extenSpec != null && ((int)extenSpec.ExtenKey == 600100 || (int)extenSpec.ExtenKey == 600102 || (int)extenSpec.ExtenKey == 600103))
			{
				return new ListingAgentAcme(userSession, extenSpec, progressEventHandler);
			}

			// This key sits among the listing-agent checks even though its value lies near the
			// 1001xx to 1006xx keys above; placement has no effect because no other branch tests
			// this value.
			if (extenSpec != null && (int)extenSpec.ExtenKey == 100700)
			{
				return new VehSupVX(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 602600)
			{
				return new ListingAgentFacebook(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 602800)
			{
				return new ListingAgentDealerbase(userSession, extenSpec, progressEventHandler);
			}

			if (extenSpec != null && (int)extenSpec.ExtenKey == 603000)
			{
				return new ListingAgentVX(userSession, extenSpec, progressEventHandler);
			}
			// The last three branches follow the same one-key-one-class pattern.
			if (extenSpec != null && (int)extenSpec.ExtenKey == 100800)
			{
				return new VehSupAutoFleetCapital(userSession, extenSpec, progressEventHandler);
			}
			if (extenSpec != null && (int)extenSpec.ExtenKey == 100900)
			{
				return new VehSupATNZ2000(userSession, extenSpec, progressEventHandler);
			}
			if (extenSpec != null && (int)extenSpec.ExtenKey == 101000)
			{
				return new VehSupHVS(userSession, extenSpec, progressEventHandler);
			}

			// Reached for a null specification or any key without a branch, so this method never
			// returns null.
			throw new ValidationException(string.Empty);
		}
	}
}
