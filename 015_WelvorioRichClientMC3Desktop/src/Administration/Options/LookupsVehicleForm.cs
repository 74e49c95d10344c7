/*
 * Opens modal editors for vehicle lookup tables from one administration form, with each button
 * click handled by its own method. Each handler builds a new dialog from the form's
 * CurrentUserContext and a VehicleClass, shows it modally with this form as owner, and discards
 * the DialogResult. Two kinds of dialog are used. Dedicated wizards such as WizardEngineType or
 * WizardModel take only the context and the class. The generic WizardLookupExternalBasic and
 * WizardLookupColor also take a LookupExternalCollection, which picks the table they edit. No
 * handler reads or writes fields of this form, so clicks can come in any order and nothing is
 * carried from one dialog to the next.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Desktop.Administration.Model;
using Welvorio.RichClient.MC3Desktop.Administration.EngineType;
using Welvorio.RichClient.MC3Desktop.Administration.FuelType;
using Welvorio.RichClient.MC3Desktop.Administration.DriveSystem;
using Welvorio.RichClient.MC3Desktop.Administration.Transmission;
using Welvorio.RichClient.MC3Desktop.Administration.InteriorTrim;
using Welvorio.RichClient.MC3Desktop.Administration.ConstructionType;
using Welvorio.RichClient.MC3Desktop.Administration.TyreCondition;
using Welvorio.RichClient.MC3Desktop.Administration.SeatMaterial;
using Welvorio.RichClient.MC3Desktop.Administration.BodyStyle;
using Welvorio.RichClient.MC3Desktop.Administration.Manufacturer;
using Welvorio.RichClient.MC3Desktop.Administration.LookupColor;
using Welvorio.RichClient.MC3Desktop.Administration.WheelComposition;

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
	/// <summary>
	/// Summary description for LookupsVehicleForm.
	/// </summary>
	public partial class LookupsVehicleForm : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
	{
		/// <summary>
		/// Handles one button of the Car group, which covers the handlers down to
		/// btnCarSuspension_Click and passes VehicleClass.Car. Although the method is named for
		/// steering wheels, it opens the interior trim wizard.
		/// </summary>
		private void SteerWheels_Click(object sender, System.EventArgs e)
		{
			// The wizard gets the form's CurrentUserContext, so it works with the same user
			// context as the form that opened it.
			InteriorTrim.WizardInteriorTrim dlg = new InteriorTrim.WizardInteriorTrim(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Car);
			// ShowDialog(this) makes this form the owner and blocks until the wizard closes. The
			// returned DialogResult is ignored, so nothing on this form changes whatever the user
			// chose.
			dlg.ShowDialog(this);
		}
	
		/// <summary>
		/// Opens the seat material wizard for VehicleClass.Car. It is built the same way as the
		/// PowerSport handler btnSeatMaterialPS_Click, differing only in the class argument.
		/// </summary>
		private void btnCarSeatMaterial_Click(object sender, System.EventArgs e)
		{
			SeatMaterial.WizardSeatMaterial dlg = new SeatMaterial.WizardSeatMaterial(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Car);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the engine type wizard for VehicleClass.Car. The PowerSport, Trailer, MotorHome
		/// and Powerboat groups each have a handler that opens the same wizard with their own
		/// class.
		/// </summary>
		private void btnCarEngineType_Click(object sender, System.EventArgs e)
		{
			EngineType.WizardEngineType dlg = new EngineType.WizardEngineType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Car);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the fuel type wizard scoped to VehicleClass.Car. Every click creates a fresh
		/// wizard instance, so no state is held over from an earlier dialog.
		/// </summary>
		private void btnCarFuelType_Click(object sender, System.EventArgs e)
		{
			FuelType.WizardFuelType dlg = new FuelType.WizardFuelType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Car);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Edits the Car drive system values through the generic external lookup dialog.
		/// btnCarDriveSystemWizard_Click below opens the dedicated DriveSystem wizard for the same
		/// class instead.
		/// </summary>
		private void btnCarDriveSystem_Click(object sender, System.EventArgs e)
		{
			// The third constructor argument picks the collection the generic dialog edits; here
			// it is LookupExternalCollection.CarDriveSystem.
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg
				= new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext,
																		 Welvorio.Package.Core.DataObjects.VehicleClass.Car,
																		 Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarDriveSystem);
			// The dialog is modal, so the user must close it before using this form again.
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the dedicated drive system wizard for VehicleClass.Car, which takes no collection
		/// argument, unlike the generic dialog opened by btnCarDriveSystem_Click.
		/// </summary>
		private void btnCarDriveSystemWizard_Click(object sender, System.EventArgs e)
		{
			DriveSystem.WizardDriveSystem dlg = new DriveSystem.WizardDriveSystem(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Car);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// For VehicleClass.Car, opens the generic dialog on
		/// LookupExternalCollection.PowerSportExteriorCondition. The same collection is also passed
		/// by the condition-rate handlers for PowerSport, Trailer, Camperized and Powerboat.
		/// </summary>
		private void btnCarConditionRate_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg
				= new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext,
				Welvorio.Package.Core.DataObjects.VehicleClass.Car,
				Welvorio.Package.Core.DataObjects.LookupExternalCollection.PowerSportExteriorCondition);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarWheelType for VehicleClass.Car.
		/// The PowerSport, Camperized and Powerboat wheel type handlers pass this collection with
		/// their own class.
		/// </summary>
		private void btnCarWheelType_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg
				= new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext,
				Welvorio.Package.Core.DataObjects.VehicleClass.Car,
				Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarWheelType);
			dlg.ShowDialog(this);		
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarSuspension for VehicleClass.Car.
		/// The PowerSport, Trailer and MotorHome suspension handlers use the same collection.
		/// </summary>
		private void btnCarSuspension_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg
				= new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext,
				Welvorio.Package.Core.DataObjects.VehicleClass.Car,
				Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarSuspension);
			dlg.ShowDialog(this);		
		}
		
		/// <summary>
		/// Starts the PowerSport group, which runs down to btnCarDriveSystemPower_Click. Despite
		/// the Car prefix in many method names, every handler in this group passes
		/// VehicleClass.PowerSport; this one opens the manufacturer wizard.
		/// </summary>
		private void btt_CarMANUFACTURER_Click(object sender, System.EventArgs e)
		{
			// The class argument decides which vehicle class the manufacturer wizard is opened
			// for; here it is PowerSport, not Car.
			Manufacturer.WizardManufacturer dlg = new Manufacturer.WizardManufacturer(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport); 
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the model wizard for VehicleClass.PowerSport. Each of the other vehicle-class
		/// groups after the Car group has a matching handler that opens the model wizard with its
		/// own class.
		/// </summary>
		private void btt_CarMODEL_Click(object sender, System.EventArgs e)
		{
			Model.WizardModel dlg = new Model.WizardModel(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);		
		}
			
		/// <summary>
		/// Opens the body style wizard for VehicleClass.PowerSport. It is referenced by its full
		/// namespace, although a using directive for BodyStyle is present.
		/// </summary>
		private void btnCarBODYSTYLE_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle dlg = new Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport); 
			dlg.ShowDialog(this);		
		}
		
		/// <summary>
		/// WizardLookupColor takes a collection like the generic dialog. Here it is
		/// LookupExternalCollection.FrameColors for PowerSport, and the Trailer, MotorHome,
		/// Camperized and Powerboat groups pass the same collection.
		/// </summary>
		private void btnCarFramecolor_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.FrameColors);
			dlg.ShowDialog(this);					
		}
		
		/// <summary>
		/// Edits LookupExternalCollection.WheelComposition through the generic dialog for
		/// PowerSport. btnWheelCompositionPS_Click opens the dedicated wheel composition wizard for
		/// the same class.
		/// </summary>
		private void btnCarSU_WHEEL_COMP_IDCC_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.WheelComposition); 
			dlg.ShowDialog(this);							
		}
		
		/// <summary>
		/// Opens the dedicated wheel composition wizard for VehicleClass.PowerSport. It takes no
		/// collection argument.
		/// </summary>
		private void btnWheelCompositionPS_Click(object sender, System.EventArgs e)
		{
			WheelComposition.WizardWheelComposition dlg = new WheelComposition.WizardWheelComposition(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);
		}
		
		/// <summary>
		/// Opens the tyre condition wizard for VehicleClass.PowerSport. The Trailer group has a
		/// matching handler that passes VehicleClass.Trailer.
		/// </summary>
		private void btnTyreConditionPS_Click(object sender, System.EventArgs e)
		{
			TyreCondition.WizardTyreCondition dlg = new TyreCondition.WizardTyreCondition(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);
		}
		
		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.PowerSportExteriorCondition for
		/// VehicleClass.PowerSport.
		/// </summary>
		private void btnCarCONDITION_RATEP_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.PowerSportExteriorCondition); 
			dlg.ShowDialog(this);			
		}
		
		/// <summary>
		/// Although the method is named for frame color, it passes
		/// LookupExternalCollection.MotorHomeInteriorColor with PowerSport. The FrameColors
		/// collection for this class is opened by btnCarFramecolor_Click, whose name differs only
		/// by case.
		/// </summary>
		private void btnCarFrameColor_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.MotorHomeInteriorColor);
			dlg.ShowDialog(this);					
		}

		/// <summary>
		/// Opens the interior trim wizard for VehicleClass.PowerSport. The Car counterpart is
		/// SteerWheels_Click.
		/// </summary>
		private void btnInteriorTrimPS_Click(object sender, System.EventArgs e)
		{
			InteriorTrim.WizardInteriorTrim dlg = new InteriorTrim.WizardInteriorTrim(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the seat material wizard for VehicleClass.PowerSport.
		/// </summary>
		private void btnSeatMaterialPS_Click(object sender, System.EventArgs e)
		{
			SeatMaterial.WizardSeatMaterial dlg = new SeatMaterial.WizardSeatMaterial(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarWheelType, scoped to PowerSport
		/// by the class argument.
		/// </summary>
		private void btnWheelTypePS_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarWheelType); 
			dlg.ShowDialog(this);
		}
			
		/// <summary>
		/// Opens the engine type wizard for VehicleClass.PowerSport.
		/// </summary>
		private void btnCarEngineTypePower_Click(object sender, System.EventArgs e)
		{
			EngineType.WizardEngineType dlg = new EngineType.WizardEngineType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);			
		}
		
		/// <summary>
		/// Opens the fuel type wizard for VehicleClass.PowerSport.
		/// </summary>
		private void btnCarFUELTYPE_Click(object sender, System.EventArgs e)
		{
			FuelType.WizardFuelType dlg = new FuelType.WizardFuelType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);					
		}
		
		/// <summary>
		/// Opens the transmission wizard for VehicleClass.PowerSport. Only this group and the
		/// Trailer group have a transmission handler.
		/// </summary>
		private void btnCarTransmission_Click(object sender, System.EventArgs e)
		{
			Transmission.WizardTransmission dlg = new Transmission.WizardTransmission(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport);
			dlg.ShowDialog(this);			
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarSuspension for PowerSport.
		/// </summary>
		private void btnSuspensionPS_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarSuspension); 
			dlg.ShowDialog(this);
		}
		
		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.ExtraEquipment for PowerSport. The
		/// MotorHome group's extra equipment handler uses the same collection with its own class.
		/// </summary>
		private void btnCarExtraEquipment_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.ExtraEquipment); 
			dlg.ShowDialog(this);															
		}
		
		/// <summary>
		/// Edits LookupExternalCollection.PowerSportDriveSystem through the generic dialog. This
		/// group has no handler that opens the dedicated DriveSystem wizard.
		/// </summary>
		private void btnCarDriveSystemPower_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.PowerSport, Welvorio.Package.Core.DataObjects.LookupExternalCollection.PowerSportDriveSystem); 
			dlg.ShowDialog(this);									
		}
																							
		/// <summary>
		/// Starts the Trailer group, which runs down to btnTrailerSuspension_Click and passes
		/// VehicleClass.Trailer. This handler opens the manufacturer wizard.
		/// </summary>
		private void btt_TrailerMANUFACTURER_Click(object sender, System.EventArgs e)
		{
			Manufacturer.WizardManufacturer dlg = new Manufacturer.WizardManufacturer(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Trailer); 
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the model wizard for VehicleClass.Trailer.
		/// </summary>
		private void btt_TrailerMODEL_Click(object sender, System.EventArgs e)
		{
			Model.WizardModel dlg = new Model.WizardModel(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Trailer);
			dlg.ShowDialog(this);		
		}
			
		/// <summary>
		/// Opens the body style wizard for VehicleClass.Trailer.
		/// </summary>
		private void btnTrailerBODYSTYLE_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle dlg = new Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Trailer); 
			dlg.ShowDialog(this);		
		}
		
		/// <summary>
		/// Opens the color dialog on LookupExternalCollection.FrameColors for VehicleClass.Trailer.
		/// </summary>
		private void btnTrailerFramecolor_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Trailer, Welvorio.Package.Core.DataObjects.LookupExternalCollection.FrameColors);
			dlg.ShowDialog(this);					
		}
			
		/// <summary>
		/// Opens the tyre condition wizard for VehicleClass.Trailer, despite the PS suffix in the
		/// method name.
		/// </summary>
		private void btnTrailerTyreConditionPS_Click(object sender, System.EventArgs e)
		{
			TyreCondition.WizardTyreCondition dlg = new TyreCondition.WizardTyreCondition(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Trailer);
			dlg.ShowDialog(this);
		}
		
		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.PowerSportExteriorCondition, scoped
		/// to Trailer.
		/// </summary>
		private void btnTrailerCONDITION_RATEP_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Trailer, Welvorio.Package.Core.DataObjects.LookupExternalCollection.PowerSportExteriorCondition); 
			dlg.ShowDialog(this);			
		}

		/// <summary>
		/// Opens the engine type wizard for VehicleClass.Trailer.
		/// </summary>
		private void btnTrailerEngineType_Click(object sender, System.EventArgs e)
		{
			EngineType.WizardEngineType dlg = new EngineType.WizardEngineType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Trailer);
			dlg.ShowDialog(this);
		}
			
		/// <summary>
		/// Opens the fuel type wizard for VehicleClass.Trailer.
		/// </summary>
		private void btnTrailerFUELTYPE_Click(object sender, System.EventArgs e)
		{
			FuelType.WizardFuelType dlg = new FuelType.WizardFuelType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Trailer);
			dlg.ShowDialog(this);					
		}

		/// <summary>
		/// Opens the transmission wizard for VehicleClass.Trailer.
		/// </summary>
		private void btnTrailerTransmission_Click(object sender, System.EventArgs e)
		{
			Transmission.WizardTransmission dlg = new Transmission.WizardTransmission(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Trailer);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the dedicated drive system wizard for VehicleClass.Trailer.
		/// </summary>
		private void btnTrailerDriveSystem_Click(object sender, System.EventArgs e)
		{
			DriveSystem.WizardDriveSystem dlg = new DriveSystem.WizardDriveSystem(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Trailer);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarSuspension for Trailer.
		/// </summary>
		private void btnTrailerSuspension_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Trailer, Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarSuspension); 
			dlg.ShowDialog(this);		
		}

		/// <summary>
		/// Starts the MotorHome group, which runs down to btnMotorHomeSuspension_Click and passes
		/// VehicleClass.MotorHome. This handler opens the manufacturer wizard.
		/// </summary>
		private void btttMOTORHOME_MANUFACTURER_Click(object sender, System.EventArgs e)
		{
			Manufacturer.WizardManufacturer dlg = new Manufacturer.WizardManufacturer(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome); 
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the model wizard for VehicleClass.MotorHome.
		/// </summary>
		private void btnMOTORHOME_MODEL_Click(object sender, System.EventArgs e)
		{
			Model.WizardModel dlg = new Model.WizardModel(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome);
			dlg.ShowDialog(this);		
		}
			
		/// <summary>
		/// Opens the body style wizard for VehicleClass.MotorHome.
		/// </summary>
		private void btnMotorHomeBODYSTYLE_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle dlg = new Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome); 
			dlg.ShowDialog(this);		
		}

		/// <summary>
		/// Opens the construction type wizard. Only this handler uses that wizard, and it passes
		/// VehicleClass.MotorHome.
		/// </summary>
		private void btnMotorHomeConstructionType_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Desktop.Administration.ConstructionType.WizardConstructionType dlg = new Welvorio.RichClient.MC3Desktop.Administration.ConstructionType.WizardConstructionType(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome); 
			dlg.ShowDialog(this);		
		}
		
		/// <summary>
		/// Exterior color for MotorHome is kept in LookupExternalCollection.FrameColors, the same
		/// collection the other groups' frame color buttons use.
		/// </summary>
		private void btnMotorHomeExteriorColor_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome, Welvorio.Package.Core.DataObjects.LookupExternalCollection.FrameColors);
			dlg.ShowDialog(this);					
		}

		/// <summary>
		/// Opens the color dialog on LookupExternalCollection.MotorHomeInteriorColor for
		/// VehicleClass.MotorHome. The PowerSport, Camperized and Powerboat groups also pass this
		/// collection with their own class.
		/// </summary>
		private void btnMotorHomeInteriorColor_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome, Welvorio.Package.Core.DataObjects.LookupExternalCollection.MotorHomeInteriorColor);
			dlg.ShowDialog(this);					
		}

		/// <summary>
		/// Opens the engine type wizard for VehicleClass.MotorHome.
		/// </summary>
		private void btnMotorHomeEngineType_Click(object sender, System.EventArgs e)
		{
			EngineType.WizardEngineType dlg = new EngineType.WizardEngineType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome);
			dlg.ShowDialog(this);			
		}
		
		/// <summary>
		/// Opens the fuel type wizard for VehicleClass.MotorHome.
		/// </summary>
		private void btnMotorHomeFuelType_Click(object sender, System.EventArgs e)
		{
			FuelType.WizardFuelType dlg = new FuelType.WizardFuelType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome);
			dlg.ShowDialog(this);					
		}
		
		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.ExtraEquipment for MotorHome.
		/// </summary>
		private void btnMotorHomeExtraEquipment_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome, Welvorio.Package.Core.DataObjects.LookupExternalCollection.ExtraEquipment); 
			dlg.ShowDialog(this);
		}
				
		/// <summary>
		/// Opens the dedicated drive system wizard for VehicleClass.MotorHome.
		/// </summary>
		private void btnMotorHomeDriveSystem_Click(object sender, System.EventArgs e)
		{
			DriveSystem.WizardDriveSystem dlg = new DriveSystem.WizardDriveSystem(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome);
			dlg.ShowDialog(this);		
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarSuspension for MotorHome.
		/// </summary>
		private void btnMotorHomeSuspension_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.MotorHome, Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarSuspension); 
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Starts the group of MICRO-named handlers, which runs down to btnMICROWHEEL_TYPE_Click
		/// and passes VehicleClass.Camperized. This handler opens the manufacturer wizard.
		/// </summary>
		private void bttn_MICRO_MANUFACTURER_Click(object sender, System.EventArgs e)
		{
			Manufacturer.WizardManufacturer dlg = new Manufacturer.WizardManufacturer(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Camperized); 
			dlg.ShowDialog(this);
		}
		
		/// <summary>
		/// Opens the model wizard for VehicleClass.Camperized.
		/// </summary>
		private void btn_MICRO_MODEL_Click(object sender, System.EventArgs e)
		{
			Model.WizardModel dlg = new Model.WizardModel(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Camperized);
			dlg.ShowDialog(this);		
		}
		
		/// <summary>
		/// Opens the body style wizard for VehicleClass.Camperized.
		/// </summary>
		private void btnMICROBODYSTYLE_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle dlg = new Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Camperized); 
			dlg.ShowDialog(this);		
		}
		
        /// <summary>
        /// Although the name says MotorHome, this handler passes VehicleClass.Camperized and opens
        /// the FrameColors collection.
        /// </summary>
        private void btnMotorHomeFrameColor_Click(object sender, System.EventArgs e)
        {
            LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Camperized, Welvorio.Package.Core.DataObjects.LookupExternalCollection.FrameColors);
            dlg.ShowDialog(this);
        }

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.PowerSportExteriorCondition for
		/// Camperized.
		/// </summary>
		private void btnMICROCONDITION_RATEP_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Camperized, Welvorio.Package.Core.DataObjects.LookupExternalCollection.PowerSportExteriorCondition); 
			dlg.ShowDialog(this);			
		}
		
		/// <summary>
		/// Although the method is named for frame color, it passes
		/// LookupExternalCollection.MotorHomeInteriorColor for Camperized.
		/// </summary>
		private void btnMICROFRAME_COLOR_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Camperized, Welvorio.Package.Core.DataObjects.LookupExternalCollection.MotorHomeInteriorColor);
			dlg.ShowDialog(this);								
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarWheelType for Camperized.
		/// </summary>
		private void btnMICROWHEEL_TYPE_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Camperized, Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarWheelType); 
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Starts the Powerboat group, which runs to the end of the class and passes
		/// VehicleClass.Powerboat. This handler opens the manufacturer wizard.
		/// </summary>
		private void bttnBOAT_MANUFACTURER_Click(object sender, System.EventArgs e)
		{
			Manufacturer.WizardManufacturer dlg = new Manufacturer.WizardManufacturer(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat); 
			dlg.ShowDialog(this);
		}
		
		/// <summary>
		/// Opens the model wizard for VehicleClass.Powerboat.
		/// </summary>
		private void btnBOAT_MODEL_Click(object sender, System.EventArgs e)
		{
			Model.WizardModel dlg = new Model.WizardModel(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat);
			dlg.ShowDialog(this);		
		}
		
		/// <summary>
		/// Opens the body style wizard for VehicleClass.Powerboat.
		/// </summary>
		private void btnBOATBODYSTYLE_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle dlg = new Welvorio.RichClient.MC3Desktop.Administration.BodyStyle.WizardBodyStyle(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat); 
			dlg.ShowDialog(this);		
		}
		
		/// <summary>
		/// Opens the color dialog on LookupExternalCollection.FrameColors for Powerboat.
		/// </summary>
		private void btnBoatFramecolor_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat, Welvorio.Package.Core.DataObjects.LookupExternalCollection.FrameColors);
			dlg.ShowDialog(this);					
		}
		
		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.PowerSportExteriorCondition for
		/// Powerboat.
		/// </summary>
		private void btnBoatCONDITION_RATEP_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat, Welvorio.Package.Core.DataObjects.LookupExternalCollection.PowerSportExteriorCondition); 
			dlg.ShowDialog(this);			
		}

		/// <summary>
		/// Opens the color dialog on LookupExternalCollection.MotorHomeInteriorColor for Powerboat.
		/// </summary>
		private void btnBoatInteriorColor_Click(object sender, System.EventArgs e)
		{
			LookupColor.WizardLookupColor dlg = new LookupColor.WizardLookupColor(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat, Welvorio.Package.Core.DataObjects.LookupExternalCollection.MotorHomeInteriorColor);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Opens the generic dialog on LookupExternalCollection.CarWheelType, scoped to Powerboat
		/// by the class argument.
		/// </summary>
		private void btnBoatWheelType_Click(object sender, System.EventArgs e)
		{
			Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic dlg = new Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.WizardLookupExternalBasic(this.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat, Welvorio.Package.Core.DataObjects.LookupExternalCollection.CarWheelType); 
			dlg.ShowDialog(this);
		}
			
		/// <summary>
		/// Opens the engine type wizard for VehicleClass.Powerboat. The Powerboat group has no fuel
		/// type, transmission or drive system handler.
		/// </summary>
		private void btnBoatEngineType_Click(object sender, System.EventArgs e)
		{
			EngineType.WizardEngineType dlg = new EngineType.WizardEngineType(this.CurrentUserContext,Welvorio.Package.Core.DataObjects.VehicleClass.Powerboat);
			dlg.ShowDialog(this);			
		}
	}
}
