/*
 * Fixed numeric codes for vehicle makes and for how vehicle match results are ranked. Every member
 * has an explicit value, so reordering or inserting names leaves stored codes unchanged. Neither
 * enum is a flags set.
 */
namespace Welvorio.Package.Core.DataObjects
{
	#region VehicleManufacturer

	public enum VehicleManufacturer
	{
		/// <summary>
		/// Codes climb in steps of 100, roughly in order of name. In-between values such as Aprilia
		/// 140 or DAF 810 fit further makes into the gaps. No make is 0, so an unset field names
		/// none of them.
		/// </summary>
		AlfaRomeo		= 100,
		Aprilia			= 140,
		Audi			= 200,
		BSA				= 240,
		BMW				= 300,
		Buell			= 340,
		Cadillac		= 400,
		Cagiva			= 440,
		CanAm			= 460,
		Chevrolet		= 500,
		Chrysler		= 600,
		Citroen			= 700,
		Daewoo			= 800,
		DAF				= 810,
		Daihatsu		= 900,
		Dodge			= 1000,
		Ducati			= 1040,
		Ferrari			= 1100,
		Fiat			= 1200,
		Foden			= 1280,
		Ford			= 1300,
		Fuso			= 1340,
		GasGas			= 1350,
		HarleyDavidson	= 1354,
		Hino			= 1360,
		Holden			= 1400,
		Honda			= 1500,
		HSV				= 1600,
		Husaberg		= 1660,
		Husqvarna		= 1670,
		Hyosung			= 1690,
		Hyundai			= 1700,
		International	= 1760,
		Isuzu			= 1800,
		Iveco			= 1840,
		Jaguar			= 1900,
		Jeep			= 2000,
		Kawasaki		= 2030,
		Kenworth		= 2040,
		Kia				= 2100,
		Komatsu			= 2140,
		KTM				= 2180,
		LandRover		= 2200,
		Lexus			= 2300,
		Lifan			= 2340,
		Lotus			= 2400,
		Mack			= 2580,
		Maserati		= 2500,
		Mazda			= 2600,
		Mclaren			= 2700,
		MercedesBenz	= 2800,
		MG				= 2900,
		Mini			= 3000,
		Mitsubishi		= 3100,
		MotoGuzzi		= 3130,
		Moxy			= 3140,
		MVAgusta		= 3160,
		Nissan			= 3200,
		Norton			= 3240,
		Opel			= 3300,
		Peugeot			= 3400,
		Piaggio			= 3420,
		PGO				= 3440,
		Polaris			= 3480,
		Pontiac			= 3500,
		Porsche			= 3600,
		Proton			= 3700,
		RangeRover		= 3800,
		Renault			= 3900,
		RollsRoyce		= 4000,
		Rover			= 4100,
		Saab			= 4200,
		Scania			= 4220,
		Seddon			= 4260,
		Skoda			= 4300,
		Smart			= 4400,
		Ssangyong		= 4500,
		Steelbro		= 4520,
		Subaru			= 4600,
		Suzuki			= 4700,
		Terex			= 4740,
		Triumph			= 4770,
		Toyota			= 4800,
		Vespa			= 4860,
		Victory			= 4880,
		Volkswagen		= 4900,
		Volvo			= 5000,
		WesternStar     = 5100,
		Winnebago       = 5200,
		Yamaha			= 5600,
		/// <summary>
		/// Other sits far above every make code, leaving room for more makes below it.
		/// </summary>
		Other			= 1000000
	}

	#endregion

	#region VehicleMatchRankingMethod

	public enum VehicleMatchRankingMethod
	{
		/// <summary>
		/// Relevance is 0, so an unset ranking field defaults to it.
		/// </summary>
		Relevance		= 0,
		RotateMake		= 1010,
		RotateModel		= 1020
	}

	#endregion
}
