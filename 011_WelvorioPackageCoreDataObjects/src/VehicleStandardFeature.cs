/*
 * Codes for standard vehicle features, each 100 apart from 100100 up to 105400, with Other far
 * above. The values are not powers of two, so features cannot be OR-ed into one value. Holding
 * several of them needs one value per feature.
 */
namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleStandardFeature
	{
		/// <summary>
		/// Explicit values keep each code fixed whatever the declaration order.
		/// </summary>
		LowKms					= 100100,
		Manual					= 100200,
		TenSeater				= 100300,
		NineSeater				= 100400,
		EightSeater				= 100500,
		SevenSeater				= 100600,
		Diesel					= 100700,
		Electric				= 100800,
		Hybrid					= 100900,
		FourWD					= 101000,
		AWD						= 101100,
		ESC						= 101200,
		ReverseCamera			= 101300,
		BluetoothAudio			= 101400,
		Sunroof					= 101500,
		Moonroof				= 101600,
		ISOFIX					= 101700,
		Turbo					= 101800,
		NZNew					= 101900,
		LeatherSeats			= 102000,
		ParkingSensors			= 102100,
		CruiseControl			= 102200,
		Towbar					= 102300,
		GPSNavigation			= 102400,
		HeatedSeats				= 102500,
		Handsfree				= 102600,
		KeylessEntry			= 102700,
		RWD						= 102800,
		ABS						= 102900,
		FuelSaver				= 103000,
		OneOwner				= 103100,
		Airbags					= 103200,
		NewShapeOrFacelift		= 103300,
		KeylessStart			= 103400,
		Alarm					= 103500,
		Tiptronic				= 103600,
		TractionControl			= 103700,
		AutoLights				= 103800,
		AirCon					= 103900,
		AutoBoot				= 104000,
		AutoStopEngine			= 104100,
		Immobiliser				= 104200,
		ElectricDriversSeat		= 104300,
		ElectricWindows			= 104400,
		CentralLocking			= 104500,
		AlloyWheels				= 104600,
		ElectricMirrors			= 104700,
		HeatedMirrors			= 104800,
		TintedWindows			= 104900,
		Automatic				= 105000,
		FWD						= 105100,
		Petrol					= 105200,
		AppleCarPlay			= 105300,
		AndroidAuto				= 105400,
		/// <summary>
		/// Other at 1000000 stays clear of the 100100 to 105400 range.
		/// </summary>
		Other					= 1000000
	}
}
