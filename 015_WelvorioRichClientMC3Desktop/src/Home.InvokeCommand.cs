/*
 * Routes command strings from the ribbon, multi-select dialogs, notification windows and task
 * windows to actions on the main window. InvokeCommand is one long if/else chain, and the first
 * branch that matches handles the command. Most branches get a business facade for the current
 * user context and then load or create a data object, usually by ev.Id. After that a branch opens
 * the object with LaunchForm, shows a modal dialog, or saves a change and calls RefreshChanges so
 * bound lists update. Multi-select dialogs and notification or task forms send their chosen
 * commands back into InvokeCommand, so a picked row re-enters the single-id paths. The
 * notification helpers at the end apply read or dismiss state and rebind the inbox.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Notification;
using Welvorio.RichClient.MC3Controls.View.Tools;
using NewtonSoft=Newtonsoft.Json;
namespace Welvorio.RichClient.MC3Desktop
	{
	public partial class Home : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
		{
		#region Ribbon Events
		/// <summary>
		/// Branches are tested top to bottom, so a command that matches no branch does nothing and
		/// raises no error. The template and custom-report prefix branches also check the total
		/// length: prefix length plus 36, which is the length of Guid.Empty.ToString(). A command
		/// with that prefix but any other length falls through to the later branches. Exceptions
		/// thrown inside a branch, such as ValidationException or SecurityException, are not caught
		/// here and reach the caller.
		/// </summary>
		internal void InvokeCommand(object sender,Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs ev)
			{
			#region System Menu
			// String equality on the command text decides every branch, so each constant needs its
			// own branch or shared guard.
			if(ev.Command == Constants.CommandSystemHelpAbout)
				{
				// The about URL is formatted with the application and database versions from
				// config, plus the Windows domain, machine and user names.
				var dtiConfigVersion = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigVersion();
				// Process.Start hands the formatted string to the shell, which opens it with the
				// default handler. String.Format fills the format's numbered placeholders from
				// these five arguments in order, and throws FormatException if the format refers
				// to an index above four.
				Process.Start(String.Format(Constants.UrlSystemHelpApplicationAbout,dtiConfigVersion.ApplicationVersion.ToString(),dtiConfigVersion.DatabaseVersion.ToString(),Environment.UserDomainName,Environment.MachineName,Environment.UserName));
				}
			#endregion
			#region Contacts Page							
			else if(ev.Command == Constants.CommandContactNewPrivate)
				{
				// The new Private contact goes straight to ContactForm through LaunchForm, which
				// gets both the form and the object it shows.
				var dtiContact = this.GetBFCompany(this.CurrentUserContext).CreateContact(ContactType.Private);
				var viewer = new Contact.ContactForm(this.CurrentUserContext,dtiContact);
				this.LaunchForm(viewer,dtiContact);
				}
			else if(ev.Command == Constants.CommandContactNewBusiness)
				{
				// Same path as the private contact, only with ContactType.Business.
				var dtiContact = this.GetBFCompany(this.CurrentUserContext).CreateContact(ContactType.Business);
				var viewer = new Contact.ContactForm(this.CurrentUserContext,dtiContact);
				this.LaunchForm(viewer,dtiContact);
				}
			else if(ev.Command == Constants.CommandContactNewPrivateCompany)
				{
				// Companies use CreateCompany and CompanyForm instead of the contact pair, with
				// the same private/business split by ContactType.
				var dtiCompany = this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Private);
				var viewer = new Contact.CompanyForm(this.CurrentUserContext,dtiCompany);
				this.LaunchForm(viewer,dtiCompany);
				}
			else if(ev.Command == Constants.CommandContactNewBusinessCompany)
				{
				// Business company counterpart of the branch above.
				var dtiCompany = this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Business);
				var viewer = new Contact.CompanyForm(this.CurrentUserContext,dtiCompany);
				this.LaunchForm(viewer,dtiCompany);
				}
			else if(ev.Command == Constants.CommandContactModify)
				{
				// SelectContactBase can return either subtype, and the form is chosen by the
				// runtime type. Anything else opens no form.
				var dtiContactBase = this.GetBFCompany(this.CurrentUserContext).SelectContactBase(ev.Id,true);
				// With the two as-casts, at most one of dtiContact and dtiCompany is non-null.
				// Both are null when the result is neither subtype or when the lookup returns
				// null.
				var dtiContact = dtiContactBase as DOContact;
				var dtiCompany = dtiContactBase as DOCompany;
				// DOContact is tested first, so the contact form wins if an object somehow matched
				// both casts.
				if(dtiContact != null)
					{
					var viewer = new Contact.ContactForm(this.CurrentUserContext,dtiContact);
					this.LaunchForm(viewer,dtiContact);
					}
				else if(dtiCompany != null)
					{
					var viewer = new Contact.CompanyForm(this.CurrentUserContext,dtiCompany);
					this.LaunchForm(viewer,dtiCompany);
					}
				}
			else if(ev.Command == Constants.CommandContactEnable)
				{
				// Enable and disable follow the same steps. Load the base record, set Active on
				// whichever subtype it is, save it through the matching Save method, then refresh
				// using the concrete type.
				var bfCompany = this.GetBFCompany(this.CurrentUserContext);
				var dtiContactBase = bfCompany.SelectContactBase(ev.Id,true);
				var dtiContact = dtiContactBase as DOContact;
				var dtiCompany = dtiContactBase as DOCompany;
				if(dtiContact != null)
					{
					// The flag is changed on the loaded instance, and that instance is what gets
					// saved and refreshed.
					dtiContact.Active = true;
					// Every Save and OnBehalf call in this method passes null as its first
					// argument.
					bfCompany.SaveContact(null,dtiContact);
					// The generic type argument picks DOContact views to update. The company path
					// below uses DOCompany instead.
					this.RefreshChanges<DOContact>(dtiContact);
					}
				else if(dtiCompany != null)
					{
					dtiCompany.Active = true;
					bfCompany.SaveCompany(null,dtiCompany);
					this.RefreshChanges<DOCompany>(dtiCompany);
					}
				}
			else if(ev.Command == Constants.CommandContactDisable)
				{
				var bfCompany = this.GetBFCompany(this.CurrentUserContext);
				var dtiContactBase = bfCompany.SelectContactBase(ev.Id,true);
				var dtiContact = dtiContactBase as DOContact;
				var dtiCompany = dtiContactBase as DOCompany;
				if(dtiContact != null)
					{
					// Mirror of the enable branch, with Active set to false.
					dtiContact.Active = false;
					bfCompany.SaveContact(null,dtiContact);
					this.RefreshChanges<DOContact>(dtiContact);
					}
				else if(dtiCompany != null)
					{
					dtiCompany.Active = false;
					bfCompany.SaveCompany(null,dtiCompany);
					this.RefreshChanges<DOCompany>(dtiCompany);
					}
				}
			else if(ev.Command == Constants.CommandContactDelete)
				{
				// Deletion goes ahead only with the contact record edit right. Without it, the
				// command returns silently with no message.
				if(this.HasSecurityRight(SecurityRight.ContactFunctionsDelete))
					{
					// The record is loaded only after the rights check passes, so a user without
					// the right causes no database read.
					var bfCompany = this.GetBFCompany(this.CurrentUserContext);
					var dtiContactBase = bfCompany.SelectContactBase(ev.Id,true);
					var dtiContact = dtiContactBase as DOContact;
					var dtiCompany = dtiContactBase as DOCompany;

					#region Contact Delete
					if(dtiContact != null)
						{
						// Only Yes deletes. Any other answer leaves the record and skips the
						// refresh.
						if(this.ShowMessageDeleteConfirm(dtiContact) == DialogResult.Yes)
							{
							// The refresh runs after DeleteContact returns. If the delete throws,
							// nothing is refreshed.
							bfCompany.DeleteContact(dtiContact);
							this.RefreshChanges<DOContact>(dtiContact);
							}
						}
					#endregion
					#region Company Delete
					else if(dtiCompany != null)
						{
						if(this.ShowMessageDeleteConfirm(dtiCompany) == DialogResult.Yes)
							{
							// Company deletion uses DeleteCompany and refreshes DOCompany views in
							// the same way.
							bfCompany.DeleteCompany(dtiCompany);
							this.RefreshChanges<DOCompany>(dtiCompany);
							}
						}
					#endregion
					}
				}
			#endregion
			#region Stock Page
			else if(ev.Command == Constants.CommandStockNewPassengerNew
				|| ev.Command == Constants.CommandStockNewPassengerUsed
				|| ev.Command == Constants.CommandStockNewPassengerRetail
				|| ev.Command == Constants.CommandStockNewCommercialNew
				|| ev.Command == Constants.CommandStockNewCommercialUsed
				|| ev.Command == Constants.CommandStockNewCommercialRetail
				|| ev.Command == Constants.CommandStockNewMotorcycle)
				{
				// Undefined stays only if the switch below has no case for the command.
				var vehicleClassEnum = VehicleClass.Undefined;

				#region Switch
				// A switch on a string works here because case labels must be compile-time
				// constants. A new stock-creation command must be added both to the guard above
				// and to this switch, or it reaches the ValidationException below.
				switch(ev.Command)
					{
					case Constants.CommandStockNewPassengerNew:
						vehicleClassEnum = VehicleClass.PassengerNew;
						break;
					case Constants.CommandStockNewPassengerUsed:
						vehicleClassEnum = VehicleClass.PassengerUsed;
						break;
					case Constants.CommandStockNewPassengerRetail:
						vehicleClassEnum = VehicleClass.PassengerRetail;
						break;
					case Constants.CommandStockNewCommercialNew:
						vehicleClassEnum = VehicleClass.CommercialNew;
						break;
					case Constants.CommandStockNewCommercialUsed:
						vehicleClassEnum = VehicleClass.CommercialUsed;
						break;
					case Constants.CommandStockNewCommercialRetail:
						vehicleClassEnum = VehicleClass.CommercialRetail;
						break;
					case Constants.CommandStockNewMotorcycle:
						vehicleClassEnum = VehicleClass.Motorcycle;
						break;
					}
				#endregion

				// Reached only if a command in the guard above has no matching case in the switch.
				// It keeps an Undefined class from being used to create a vehicle.
				if(vehicleClassEnum == VehicleClass.Undefined)
					{
					// Thrown before any facade is created, so nothing has been loaded or saved
					// yet.
					throw new ValidationException(Messages.ValidationVehicleStockNewClassCppRequired);
					}

				// Both facades are created up front, even on the path where the dealership dialog
				// is cancelled.
				var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
				var bfCompany = this.GetBFCompany(this.CurrentUserContext);
				// A dealership is chosen only when more than one exists. With one or none, the
				// vehicle is created under the owner company, and cancelling the dialog creates
				// nothing.
				if(bfCompany.SelectDealerships(Guid.Empty,false).Count > 1)
					{
					// The dialog starts from the owner company id. Its SelectedDealershipId
					// becomes the company the vehicle is created under.
					var dialog = new DealershipDialog(this.CurrentUserContext,this.CurrentUserContext.OwnerCompanyId);
					if(dialog.ShowDialog(this) == DialogResult.OK)
						{
						// Every vehicle created from these menu commands gets the ReceivedIn
						// purchase type.
						var dtiVehicle = bfVehicle.CreateVehicle(vehicleClassEnum,VehiclePurchaseType.ReceivedIn,dialog.SelectedDealershipId);
						// In each creation path of this method, InitializeVehicle runs right after
						// CreateVehicle and before the form is built from the vehicle.
						bfVehicle.InitializeVehicle(dtiVehicle);
						// The static factory builds the form from the context and the vehicle, not
						// from a fixed form type chosen here.
						var vehicleForm = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext,dtiVehicle);
						this.LaunchForm(vehicleForm,dtiVehicle);
						}
					}
				else
					{
					// With one dealership or none, the owner company id is used directly and no
					// dialog appears.
					var dtiVehicle = bfVehicle.CreateVehicle(vehicleClassEnum,VehiclePurchaseType.ReceivedIn,this.CurrentUserContext.OwnerCompanyId);
					bfVehicle.InitializeVehicle(dtiVehicle);
					var vehicleForm = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext,dtiVehicle);
					this.LaunchForm(vehicleForm,dtiVehicle);
					}
				}
			else if(ev.Command.StartsWith(Constants.CommandStockNewTemplatePrefix) 
				&& ev.Command.Length == (Constants.CommandStockNewTemplatePrefix.Length + Guid.Empty.ToString().Length))
				{
				// Only the part after the prefix is parsed, and the length check above has already
				// fixed it at 36 characters. Text of that length that is still not a valid Guid
				// makes the constructor throw FormatException.
				var vehicleTemplateId = new Guid(ev.Command.Substring(Constants.CommandStockNewTemplatePrefix.Length));
				// ev.Id plays no part in this branch. The template id comes only from the command
				// text.
				var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
				var dtiVehicleTemplate = bfVehicle.SelectVehicleTemplate(vehicleTemplateId);
				// If the template lookup returns null, nothing is created and no message is shown.
				if(dtiVehicleTemplate != null)
					{
					var bfCompany = this.GetBFCompany(this.CurrentUserContext);
					// The same dealership rule as the class-based path: the dialog appears only
					// when more than one dealership is returned.
					if(bfCompany.SelectDealerships(Guid.Empty,false).Count > 1)
						{
						var dialog = new DealershipDialog(this.CurrentUserContext,this.CurrentUserContext.OwnerCompanyId);
						if(dialog.ShowDialog(this) == DialogResult.OK)
							{
							// This overload gets only the template and the dealership id. No
							// vehicle class or purchase type is passed in this path.
							var dtiVehicle = bfVehicle.CreateVehicle(dtiVehicleTemplate,dialog.SelectedDealershipId);
							bfVehicle.InitializeVehicle(dtiVehicle);
							var vehicleForm = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext,dtiVehicle);
							this.LaunchForm(vehicleForm,dtiVehicle);
							}
						}
					else
						{
						// Single-dealership counterpart, using the owner company id.
						var dtiVehicle = bfVehicle.CreateVehicle(dtiVehicleTemplate,this.CurrentUserContext.OwnerCompanyId);
						bfVehicle.InitializeVehicle(dtiVehicle);
						var vehicleForm = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext,dtiVehicle);
						this.LaunchForm(vehicleForm,dtiVehicle);
						}
					}
				}
			else if(ev.Command.StartsWith(Constants.CommandStockCustomReportPrefix) 
				&& ev.Command.Length == (Constants.CommandStockCustomReportPrefix.Length + Guid.Empty.ToString().Length))
				{
				// Example: a command made of CommandStockCustomReportPrefix followed by 36
				// characters of Guid text gives that Guid as the report spec id. ev.Id then names
				// the vehicle the report runs for.
				var reportSpecId = new Guid(ev.Command.Substring(Constants.CommandStockCustomReportPrefix.Length));
				var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
				var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
				var dtiReportSpec = bfEnvironment.SelectReportSpec(reportSpecId);
				// The vehicle is loaded by ev.Id with true as the second argument, as in the other
				// branches that hand the record to a form or report.
				var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,true);
				// The spec and the vehicle go to CommandReportLaunch as returned, with no null
				// checks in this branch.
				this.CommandReportLaunch(dtiReportSpec,dtiVehicle);
				}
			else if(ev.Command.StartsWith(Constants.CommandTradeCustomReportPrefix)
				&& ev.Command.Length == (Constants.CommandTradeCustomReportPrefix.Length + Guid.Empty.ToString().Length))
				{
				// Trade counterpart of the stock custom report. Here ev.Id names a sale rather
				// than a vehicle.
				var reportSpecId = new Guid(ev.Command.Substring(Constants.CommandTradeCustomReportPrefix.Length));
				var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
				var bfTrade = this.GetBFTrade(this.CurrentUserContext);
				var dtiReportSpec = bfEnvironment.SelectReportSpec(reportSpecId);
				// The sale is loaded with true, as elsewhere when it feeds a report or form.
				var dtiSale = bfTrade.SelectSale(ev.Id,true);
				this.CommandReportLaunch(dtiReportSpec,dtiSale);
				}
			else if(ev.Command == Constants.CommandStockNewSale)
				{
				// The invoice sale is created before the vehicle is loaded.
				var dtiSale = this.GetBFTrade(this.CurrentUserContext).CreateSale(SaleRecordType.Invoice);
				// The sold check below reads VehicleStatus.Member from this vehicle, so the lookup
				// must return a record.
				var dtiVehicle = this.GetBFVehicle(this.CurrentUserContext).SelectVehicle(ev.Id,true);
				// A sold vehicle cannot start a new invoice. Note that the sale record is created
				// before this check, whether or not the form is then opened.
				if(dtiVehicle.VehicleStatus.Member == (Int32)VehicleStatus.Sold)
					{
					// The message shows the vehicle's stock number so the user can tell which
					// vehicle was refused.
					this.ShowMessage("Passenger Vehicle Invoice","Vehicle ["  + dtiVehicle.StockNo +  "] has already been sold.",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				else
					{
					// This form receives both the new sale and the vehicle. CommandTradeNew passes
					// only the sale.
					var viewer = new Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleForm(this.CurrentUserContext,dtiSale,dtiVehicle);
					this.LaunchForm(viewer,dtiSale);
					}
				}
			else if(ev.Command == Constants.CommandStockOpen)
				{
				// When several vehicles are selected, the user picks from a dialog that routes its
				// chosen command back into this same handler. Empty ids are removed from the key
				// list before searching.
				if(ev.Ids.Length > 1)
					{
					// A new BFVehicle is built here instead of taking one from GetBFVehicle. The
					// ids are joined with KeySeparator into one key string, searched on the
					// VehicleId field, and VehicleSoldState.Unsold is passed as the sold-state
					// argument.
					var searchData = new BFVehicle(this.CurrentUserContext)
						.SearchVehicles(VehicleView.Main,string.Join(Welvorio.Utilities.Common.Constants.GeneralConstants.KeySeparator,ev.Ids.Where(i=>i != Guid.Empty)),VehicleSearchField.VehicleId,Guid.Empty,Guid.Empty,VehicleSoldState.Unsold);
					// SelectCommand carries the command that opened the dialog, so the command
					// coming back is CommandStockOpen again.
					var dialog = new MultipleActionDialog(this.CurrentUserContext,null,"Vehicle Selected :",searchData)
						{
						SelectCommand = ev.Command
						};
					// The dialog re-enters InvokeCommand with its own event arguments, so one
					// chosen row follows the single-id path below.
					dialog.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.InvokeCommand);
					// ShowDialog is called with no owner here, unlike most dialogs in this method.
					dialog.ShowDialog();
					}
				else
					{
					// A single selection, or none, uses ev.Id directly.
					var dtiVehicle = this.GetBFVehicle(this.CurrentUserContext).SelectVehicle(ev.Id,true);
					var viewer = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext,dtiVehicle);
					this.LaunchForm(viewer,dtiVehicle);
					}
				}
			else if(ev.Command == Constants.CommandStockRevert)
				{
				// The confirmation comes first. Answering No loads nothing.
				if(this.ShowMessage("Vehicle Revert",Messages.VehicleRevertConfirm,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
					var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
					var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,true);
					// A vehicle that was ReturnedIn is reverted as ReturnedOut, and every other
					// purchase type is copied unchanged. The new record is initialized from the
					// original vehicle.
					var vehiclePurchaseType = (VehiclePurchaseType)dtiVehicle.PurchaseType.Member;
					// Example: a vehicle whose PurchaseType.Member casts to ReturnedIn gets a
					// revert record of type ReturnedOut. A ReceivedIn vehicle would get ReceivedIn
					// again.
					if(vehiclePurchaseType == VehiclePurchaseType.ReturnedIn)
						{
						vehiclePurchaseType = VehiclePurchaseType.ReturnedOut;
						}
					// The revert record keeps the original's vehicle class and company id. Only
					// the purchase type may differ.
					var dtiVehicleRevert = bfVehicle.CreateVehicle(dtiVehicle.VehicleClass,vehiclePurchaseType,dtiVehicle.CompanyId);
					// The two-argument InitializeVehicle gets the original vehicle as its second
					// argument. The creation paths use the one-argument form.
					bfVehicle.InitializeVehicle(dtiVehicleRevert,dtiVehicle);
					var viewer = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext,dtiVehicleRevert);
					this.LaunchForm(viewer,dtiVehicleRevert);
					}
				}
			else if(ev.Command == Constants.CommandStockActivate)
				{
				var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
				var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
				// The second argument is false here, as in other status-only actions. The Buy At
				// Gate path below reselects the vehicle without it before showing its dialog.
				var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,false);
				// The system event is saved before SetActiveVehicle, so the log entry is written
				// first. The stock number is the event's reference, and the comment is empty.
				bfEnvironment.SaveSystemEvent(SystemEventType.UserVehicleActive,SystemEventCategory.Vehicle,dtiVehicle.StockNo.ToString(),"Vehicle [" + dtiVehicle.StockNo + "] activated.",string.Empty);
				// true activates the vehicle. The deactivate branch passes false to the same call.
				bfVehicle.SetActiveVehicle(dtiVehicle,true);
				this.RefreshChanges<DOVehicle>(dtiVehicle);
				}
			else if(ev.Command == Constants.CommandStockDeactivate)
				{
				// The reason dialog is shown before anything is loaded. Cancelling it ends the
				// command with no change.
				var dialog = new CustomTextDialog("Deactivate Vehicle",Welvorio.RichClient.MC3Controls.Properties.Resources.deactivate,string.Empty);
				if(dialog.ShowDialog(this) == DialogResult.OK)
					{
					var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
					var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
					// This load uses false, like the activate branch, because only the status and
					// stock number are read.
					var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,false);
					// The check runs after the comment dialog, so a sold vehicle is rejected only
					// once the user has entered a reason.
					if(dtiVehicle.VehicleStatus.Member == (Int32)VehicleStatus.Sold)
						{
						throw new ValidationException(Messages.ValidationDeactivateSold);
						}
					// Deactivation logs the same UserVehicleActive event type as activation. The
					// two are told apart by their message text and by the comment.
					bfEnvironment.SaveSystemEvent(SystemEventType.UserVehicleActive,SystemEventCategory.Vehicle,dtiVehicle.StockNo.ToString(),"Vehicle [" + dtiVehicle.StockNo + "] deactivated.","Comment : " + dialog.TextValue);
					// The status change runs after the event is logged, and the refresh runs after
					// the status change.
					bfVehicle.SetActiveVehicle(dtiVehicle,false);
					this.RefreshChanges<DOVehicle>(dtiVehicle);
					}
				}
			else if(ev.Command == Constants.CommandStockDelete)
				{
				// Without the vehicle delete right, the branch returns silently with no message.
				if(this.HasSecurityRight(SecurityRight.VehiclesFunctionsDelete))
					{
					// The licence is read before the vehicle, so a refused licence stops the
					// command before any record is loaded.
					var bfLicensing = this.GetBFLicensing(this.CurrentUserContext);
					var dtiLicence = bfLicensing.SelectLicence();
					// The licence check runs before the vehicle is loaded or any confirmation is
					// shown, so an Edition 3 licence stops deletion outright.
					if(dtiLicence.ElbelioEdition == ElbelioEdition.Express)
						{
						// The message includes the licence caption, so the user sees which licence
						// blocked the delete.
						throw new SecurityException("Product Licence [" + dtiLicence.Caption + "] does not allow deletion of vehicles." + Environment.NewLine + "Please contact Elbelio support for a copy of the Advanced product licence.");
						}

					var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
					var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,true);
					// Two steps must both succeed: Yes on the delete confirmation, then OK on the
					// reason dialog. Only then does DeleteVehicle run, with the reason text.
					if(this.ShowMessageDeleteConfirm(dtiVehicle) == DialogResult.Yes)
						{
						var dialog = new CustomTextDialog("Delete Vehicle",Welvorio.RichClient.MC3Controls.Properties.Resources.deactivate,string.Empty);
						if(dialog.ShowDialog(this) == DialogResult.OK)
							{
							// The reason text entered by the user goes to the facade along with
							// the vehicle.
							bfVehicle.DeleteVehicle(dtiVehicle,dialog.TextValue);
							this.RefreshChanges<DOVehicle>(dtiVehicle);
							}
						}
					}
				}
			#endregion
			#region Trade Page
			else if(ev.Command == Constants.CommandTradeNew)
				{
				// A new trade starts as an Invoice with no vehicle attached, and it opens in the
				// passenger sale form.
				var dtiSale = this.GetBFTrade(this.CurrentUserContext).CreateSale(SaleRecordType.Invoice);
				var viewer = new Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleForm(this.CurrentUserContext,dtiSale);
				this.LaunchForm(viewer,dtiSale);
				}
			else if(ev.Command == Constants.CommandTradeOpen)
				{
				// More than one id opens a chooser dialog. One id or none opens the sale directly.
				if(ev.Ids.Length > 1)
					{
					// Unlike the stock branch, empty ids are not filtered from the joined key list
					// here.
					var searchData = new BFTrade(this.CurrentUserContext)
						.SearchSales(SaleView.Basic,string.Join(Welvorio.Utilities.Common.Constants.GeneralConstants.KeySeparator,ev.Ids),SaleSearchField.SaleId);
					// The chooser routes a picked row back through InvokeCommand with
					// SelectCommand set to CommandTradeOpen.
					var dialog = new MultipleActionDialog(this.CurrentUserContext,null,"Sales Selected :",searchData)
						{
						SelectCommand = ev.Command
						};
					dialog.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.InvokeCommand);
					// Shown without an owner, like the stock chooser.
					dialog.ShowDialog();
					}
				else
					{
					// The sale is loaded with true and opened in the passenger sale form, as in
					// CommandTradeNew.
					var dtiSale = this.GetBFTrade(this.CurrentUserContext).SelectSale(ev.Id,true);
					var viewer = new Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleForm(this.CurrentUserContext,dtiSale);
					this.LaunchForm(viewer,dtiSale);
					}
				}
			else if(ev.Command == Constants.CommandTradeDelete)
				{
				// Without the sale delete right, nothing happens and no message is shown.
				if(this.HasSecurityRight(SecurityRight.SaleFunctionsDelete))
					{
					var bfTrade = this.GetBFTrade(this.CurrentUserContext);
					var dtiSale = bfTrade.SelectSale(ev.Id,true);
					// The sale confirmation comes first, then the reason dialog. Both must return
					// positive results before DeleteSale runs with the entered text.
					if(this.CommandDeleteSale(dtiSale) == DialogResult.Yes)
						{
						var dialog = new CustomTextDialog("Delete Sale",Welvorio.RichClient.MC3Controls.Properties.Resources.deactivate,string.Empty);
						if(dialog.ShowDialog(this) == DialogResult.OK)
							{
							// DeleteSale receives the reason text, and the refresh uses DOSale
							// views.
							bfTrade.DeleteSale(dtiSale,dialog.TextValue);
							this.RefreshChanges<DOSale>(dtiSale);
							}
						}
					}
				}
			#endregion
			#region Reports Page
			else if(ev.Command == Constants.CommandReportVosa
				|| ev.Command == Constants.CommandReportInvoiceWholesale
				|| ev.Command == Constants.CommandReportNiscMR13BTextOnly
				|| ev.Command == Constants.CommandReportInvoiceCin	
				|| ev.Command == Constants.CommandReportDeliveryChecklist)
				{
				// Guid.Empty means no report is mapped. Each of the five sale report commands in
				// the guard sets a fixed spec id below.
				var reportSpecIdExternal = Guid.Empty;

				#region Switch
				if(ev.Command == Constants.CommandReportVosa)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_VOSA;
					}
				else if(ev.Command == Constants.CommandReportNiscMR13BTextOnly)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_MR13BTextOnly;
					}
				else if(ev.Command == Constants.CommandReportInvoiceWholesale)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_WholesaleInvoice;
					}
				else if(ev.Command == Constants.CommandReportInvoiceCin)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_SaleCIN;
					}
				else if(ev.Command == Constants.CommandReportDeliveryChecklist)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_DeliveryChecklist;
					}
				#endregion

				// Empty here only if a guard command has no mapping above. In that case the
				// command does nothing.
				if(reportSpecIdExternal != Guid.Empty)
					{
					var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
					var bfTrade = this.GetBFTrade(this.CurrentUserContext);
					// A missing spec is reported to the user with a message rather than thrown.
					var dtiReportSpec = bfEnvironment.SelectReportSpec(reportSpecIdExternal);
					var dtiSale = bfTrade.SelectSale(ev.Id,true);
					// The sale is selected before the empty-id check, so SelectSale is also called
					// with Guid.Empty. The result is used only after both the id and the report
					// spec pass their checks.
					if(ev.Id == Guid.Empty)
						{
						// An empty id is checked before the spec, so with both missing the user
						// sees the selection message.
						this.ShowMessage("Print Reports",Messages.ValidationSelectedItem,MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					else if(dtiReportSpec == null)
						{
						this.ShowMessage("Print Reports",Messages.ValidationReportMissing,MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					else
						{
						// Only this path uses the loaded sale.
						this.CommandReportLaunch(dtiReportSpec,dtiSale);
						}
					}
				}
			else if(ev.Command == Constants.CommandReportCin
				|| ev.Command == Constants.CommandReportSummarySheet
				|| ev.Command == Constants.CommandReportFuelSaver
				|| ev.Command == Constants.CommandReportFuelAndSafetyLabel
				|| ev.Command == Constants.CommandReportConsumerFinanceInfo
				|| ev.Command == Constants.CommandReportBuyAtGateAgreement
				|| ev.Command == Constants.CommandReportNiscMR1BTextOnly
				|| ev.Command == Constants.CommandReportTelvaRexVehicle
				|| ev.Command == Constants.CommandReportIDCardStock)
				{
				// Same pattern as the sale reports, but these nine commands print for a vehicle.
				var reportSpecIdExternal = Guid.Empty;

				#region Switch
				if(ev.Command == Constants.CommandReportCin)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_CIN;
					}
				else if(ev.Command == Constants.CommandReportSummarySheet)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_VehicleSummarySheet;
					}
				else if(ev.Command == Constants.CommandReportFuelSaver)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_FuelSaver;
					}
				else if(ev.Command == Constants.CommandReportFuelAndSafetyLabel)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_FuelAndSafetyLabel;
					}
				else if(ev.Command == Constants.CommandReportConsumerFinanceInfo)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_VehicleFinancialDetails;
					}
				else if(ev.Command == Constants.CommandReportBuyAtGateAgreement)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_BuyAtGateAgreement;
					}
				else if(ev.Command == Constants.CommandReportNiscMR1BTextOnly)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_MR1BTextOnly;
					}
				else if(ev.Command == Constants.CommandReportTelvaRexVehicle)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_TelvaRexVehicleReport;
					}
				else if(ev.Command == Constants.CommandReportIDCardStock)
					{
					reportSpecIdExternal = ExternalConstants.ReportSpecId_VehicleStockIDCard;
					}
				#endregion

				// Stays Empty only for a guard command without a mapping, and then nothing runs.
				if(reportSpecIdExternal != Guid.Empty)
					{
					var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
					var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
					var dtiReportSpec = bfEnvironment.SelectReportSpec(reportSpecIdExternal);
					// Loaded with false. Only the Buy At Gate path reloads the vehicle with true.
					var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,false);
					// As above, the vehicle is loaded before the empty-id check. Its value is read
					// only on the else path.
					if(ev.Id == Guid.Empty)
						{
						// The vehicle-specific selection message is used here instead of the
						// general one.
						this.ShowMessage("Print Reports",Messages.ValidationVehicleSelect,MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					else if(dtiReportSpec == null)
						{
						this.ShowMessage("Print Reports",Messages.ValidationReportMissing,MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					else
						{
						// The consumer finance report can be printed only for vehicles whose
						// dealership is in the user's security scope.
						if(ev.Command == Constants.CommandReportConsumerFinanceInfo 
							&& !this.SecurityScopeHasDealership(dtiVehicle.CompanyId))
							{
							// The dealership scope is checked against the vehicle's CompanyId
							// before anything is printed.
							throw new SecurityException(Messages.SecurityCannotPrintSameDealer);
							}

						// FuelSaver and FuelAndSafetyLabel both require a FuelSaverDate later than
						// the framework minimum date, which marks the date as never set.
						if(ev.Command == Constants.CommandReportFuelSaver 
							&& dtiVehicle.FuelSaverDate <= GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
							{
							throw new ValidationException(Messages.ValidationFuelSaverNotPrinted);
							}

						if(ev.Command == Constants.CommandReportFuelAndSafetyLabel 
							&& dtiVehicle.FuelSaverDate <= GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
							{
							throw new ValidationException(Messages.ValidationFuelSaverNotPrinted);
							}

						// Example: for CommandReportBuyAtGateAgreement the vehicle is reloaded
						// with true and shown in BuyAtGateDialog. That same reloaded instance goes
						// to the report, and only if the dialog returns OK.
						if(ev.Command == Constants.CommandReportBuyAtGateAgreement)
							{
							dtiVehicle = bfVehicle.SelectVehicle(ev.Id,true);
							var dialog = new BuyAtGateDialog(this.CurrentUserContext,dtiVehicle);
							if(dialog.ShowDialog(this) == DialogResult.OK)
								{
								this.CommandReportLaunch(dtiReportSpec,dtiVehicle);
								}
							}
						else
							{
							// The other seven vehicle reports launch straight away with the
							// vehicle loaded above.
							this.CommandReportLaunch(dtiReportSpec,dtiVehicle);
							}
						}
					}
				}
			#endregion
			#region Tools Page
			else if(ev.Command == Constants.CommandToolPurchasedVehicleImport)
				{
				// Forms that carry no record use the single-argument LaunchForm.
				var viewer = new Tools.ImportPurchasedVehiclesForm(this.CurrentUserContext);
				this.LaunchForm(viewer);				
				}
			else if(ev.Command == Constants.CommandToolMoneyOutstanding)
				{
				// Tool forms tied to the signed-in user pass OwnerContact both to the form and to
				// LaunchForm.
				var viewer = new Tools.MoneyOutstandingForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandToolVehicleTaxesFeeCalculator)
				{
				// Same pattern as the form above, with the owner contact.
				var viewer = new Tools.VehicleCostCalculatorForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandToolProfitCalculator)
				{
				var viewer = new Tools.VehicleProfitCalculatorForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandToolExpenseInvoice)
				{
				// The two expense invoice commands open different form classes, each without a
				// record.
				var viewer = new Tools.VehicleExpenseInvoiceForm(this.CurrentUserContext);
				this.LaunchForm(viewer);
				}
			else if(ev.Command == Constants.CommandToolVehicleExpenseInvoiceScan)
				{
				var viewer = new Tools.VehicleExpenseInvoiceForm2(this.CurrentUserContext);
				this.LaunchForm(viewer);
				}
			else if(ev.Command == Constants.CommandToolTaskViewer)
				{
				var viewer = new Tools.TaskViewerForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandToolEventViewer)
				{
				var viewer = new Tools.SystemEventViewerForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandToolDataExport)
				{
				var viewer = new Tools.DataExportForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandToolDataImport)
				{
				var viewer = new Tools.DataImportForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandToolUserPreferences)
				{
				// User preferences opens modal rather than through LaunchForm.
				var dialog = new Tools.UserPreferencesForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				dialog.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandToolApplicationTaskAdd)
				{
				// A new client task starts Pending with Normal priority. Commands raised from its
				// form come back here through Task_InvokeCommand.
				var dtiTask = this.GetBFWorkflow(this.CurrentUserContext).CreateTask(TaskType.ClientTask,TaskStatus.Pending,TaskPriority.Normal);
				var viewer = new Welvorio.RichClient.MC3Controls.View.Tools.TaskForm(this.CurrentUserContext,dtiTask);
				viewer.CommandInvoked += new CommandInvokedEventHandler(this.Task_InvokeCommand);
				this.LaunchForm(viewer,dtiTask);
				}
			else if(ev.Command == Constants.CommandToolNotificationClearAttention)
				{
				// true marks every unread notification as read before the Home tab is activated.
				this.WorkflowNotificationViewer(true);
				}
			else if(ev.Command == Constants.CommandToolNotificationUpdateConfiguration)
				{
				// The document browser opens only when CheckDealerzoneRegistration returns true.
				if(this.CheckDealerzoneRegistration())
					{
					// The form gets OwnerCompany, while LaunchForm below gets OwnerContact.
					var viewer = new Tools.DocumentBrowserForm(this.CurrentUserContext,this.CurrentUserContext.OwnerCompany);
					this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
					}
				}
			#endregion
			#region Administration Page
			else if(ev.Command == Constants.CommandAdministrationEmailLetters)
				{
				// The administration wizards open modal with the PassengerVehicle class. They
				// route ObjectChanged to ChildObjectChanged so the open view rebinds while they
				// run.
				var viewer = new Administration.Letter.WizardLetter(this.CurrentUserContext,VehicleClass.PassengerVehicle);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationImageOverlays)
				{
				var viewer = new Administration.ImageOverlay.WizardImageOverlay(this.CurrentUserContext,VehicleClass.PassengerVehicle);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationPosters)
				{
				var viewer = new Administration.VehiclePoster.WizardVehiclePoster(this.CurrentUserContext,VehicleClass.PassengerVehicle);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationConfigureAdverts)
				{
				var viewer = new Administration.AdvertSpec.WizardAdvertSpec(this.CurrentUserContext,VehicleClass.PassengerVehicle);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationProductEmails)
				{
				var viewer = new Administration.Email.WizardEmail(this.CurrentUserContext,VehicleClass.PassengerVehicle);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationAdvertInbox)
				{
				// The advert inbox is launched like the other owner-contact tools, not opened as a
				// modal wizard.
				var viewer = new Tools.AdvertInboxForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandAdministrationScheduleTasks)
				{
				var viewer = new Administration.TaskPlan.WizardTaskPlan(this.CurrentUserContext,VehicleClass.PassengerVehicle);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationPricing)
				{
				// The pricing commands share WizardProduct and differ only in the ProductClass
				// argument. General pricing passes Undefined.
				var viewer = new Administration.Product.WizardProduct(this.CurrentUserContext,VehicleClass.PassengerVehicle,ProductClass.Undefined);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationPricingRetail)
				{
				var viewer = new Administration.Product.WizardProduct(this.CurrentUserContext,VehicleClass.PassengerVehicle,ProductClass.Retail);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationPricingProtection)
				{
				var viewer = new Administration.Product.WizardProduct(this.CurrentUserContext,VehicleClass.PassengerVehicle,ProductClass.Protection);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationPricingWholesaler)
				{
				var viewer = new Administration.Product.WizardProduct(this.CurrentUserContext,VehicleClass.PassengerVehicle,ProductClass.Wholesale);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationPricingFamilyRetail)
				{
				// The family commands use WizardProductFamily, with the retail command mapped to
				// BreakdownInsurance and the protection command mapped to PaymentInsurance.
				var viewer = new Administration.ProductFamily.WizardProductFamily(this.CurrentUserContext,VehicleClass.PassengerVehicle,ProductClass.BreakdownInsurance);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationPricingFamilyProtection)
				{
				var viewer = new Administration.ProductFamily.WizardProductFamily(this.CurrentUserContext,VehicleClass.PassengerVehicle,ProductClass.PaymentInsurance);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandAdministrationFinanceOfferProvider)
				{
				// Finance offer providers reuse WizardProduct with ProductClass.Finance.
				var viewer = new Administration.Product.WizardProduct(this.CurrentUserContext,VehicleClass.PassengerVehicle,ProductClass.Finance);
				viewer.ObjectChanged += new DataObjectEventHandler(this.ChildObjectChanged);
				viewer.ShowDialog(this);
				}
			#endregion
			#region Vehicle On Behalf
			else if(ev.Command == Constants.CommandStockOnBehalfAgreement)
				{
				var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
				var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
				// The agreement uses a fixed report spec. Spec and vehicle go to
				// CommandReportLaunch without null checks.
				var dtiReportSpec = bfEnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_OnBehalfAgreement);
				var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,true);
				this.CommandReportLaunch(dtiReportSpec,dtiVehicle);
				}
			else if(ev.Command == Constants.CommandStockOnBehalfVehiclePurchase)
				{
				var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
				var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,false);
				// The confirmation text names the vehicle by its Caption. Only Yes runs the
				// purchase.
				if(this.ShowMessage("OnBehalf Vehicle Purchase",string.Format("Confirm on behalf purchase of [{0}] ?",dtiVehicle.Caption),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
					// The refresh after the call lets views show the vehicle's changed state.
					bfVehicle.OnBehalfVehiclePurchase(null,dtiVehicle);
					this.RefreshChanges<DOVehicle>(dtiVehicle);
					}
				}
			else if(ev.Command == Constants.CommandStockOnBehalfReturn)
				{
				var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
				var dtiVehicle = bfVehicle.SelectVehicle(ev.Id,false);
				if(this.ShowMessage("OnBehalf Vehicle Return",string.Format("Confirm on behalf return of [{0}] ?",dtiVehicle.Caption),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
					// Return counterpart of the on behalf purchase, with the same confirm, call
					// and refresh steps.
					bfVehicle.OnBehalfVehicleReturn(null,dtiVehicle);
					this.RefreshChanges<DOVehicle>(dtiVehicle);
					}
				}
			#endregion
			#region Opportunity																		
			else if(ev.Command == Constants.CommandOpportunityNewPassengerInvoice
				|| ev.Command == Constants.CommandOpportunityNewPassengerQuote
				|| ev.Command == Constants.CommandOpportunityNewPassengerFinanceApp)
				{
				// Quote is the fallback type. Each command in the guard sets its own type
				// explicitly.
				var saleRecordType = SaleRecordType.Quote;

				#region Switch
				// Each of the three guard commands sets its record type explicitly here.
				if(ev.Command == Constants.CommandOpportunityNewPassengerInvoice)
					{
					saleRecordType = SaleRecordType.Invoice;
					}
				else if(ev.Command == Constants.CommandOpportunityNewPassengerQuote)
					{
					saleRecordType = SaleRecordType.Quote;
					}
				else if(ev.Command == Constants.CommandOpportunityNewPassengerFinanceApp)
					{
					saleRecordType = SaleRecordType.FinanceApp;
					}
				#endregion

				var bfTrade = this.GetBFTrade(this.CurrentUserContext);
				DOSale dtiSale = null;
				// An opportunity in DataObject decides the path. Any other object, or null, goes
				// to the Other path.
				var dtiOpportunity = ev.DataObject as DOOpportunity;

				#region Opportunity
				if(dtiOpportunity != null)
					{
					// With an opportunity, the sale is built from it and ev.Id is never consulted.
					dtiSale = bfTrade.CreateSale(saleRecordType,dtiOpportunity);
					}
				#endregion
				#region Other
				else
					{
					// Search result rows are swapped for full contact or vehicle objects before
					// the sale is built. An existing sale is looked up by ev.Id only when no
					// result row was expanded this way.
					var populated = false;
					// When a contact result is reloaded, the vehicle check below sees a
					// DOContactBase and is skipped, so at most one expansion happens.
					if(ev.DataObject != null && ev.DataObject is DOContactResult)
						{
						var bfCompany = this.GetBFCompany(this.CurrentUserContext);
						// ev.DataObject is replaced in place, so the later checks and CreateSale
						// see the loaded contact instead of the result row.
						ev.DataObject = bfCompany.SelectContactBase(ev.DataObject.Id,false);
						populated = true;
						}
					if(ev.DataObject != null && ev.DataObject is DOVehicleResult)
						{
						var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
						// A vehicle result is swapped the same way, for a vehicle loaded with
						// false.
						ev.DataObject = bfVehicle.SelectVehicle(ev.DataObject.Id,false);
						populated = true;
						}
					// An existing sale is looked up by id only when no result row was expanded and
					// the id is set.
					if(!populated && ev.Id != Guid.Empty)
						{
						var dtiSaleRetrieve = bfTrade.SelectSale(ev.Id,true);
						if(dtiSaleRetrieve != null)
							{
							dtiSale = dtiSaleRetrieve;
							}
						}
					// If there is no opportunity and no existing sale, a new one is created from
					// whatever DataObject holds. The "as" casts pass null for any type that does
					// not match.
					if(dtiSale == null)
						{
						// Example: a quote command with a DOContactResult reloads the contact,
						// skips the sale lookup, and creates a Quote sale for that contact. The
						// vehicle argument is null.
						dtiSale = bfTrade.CreateSale(saleRecordType,ev.DataObject as DOContactBase,ev.DataObject as DOVehicle);
						}
					}
				#endregion
				// The form follows the record type: Invoice opens PassengerSaleForm, Quote opens
				// PassengerQuoteForm and FinanceApp opens PassengerFinanceAppForm.
				if(saleRecordType == SaleRecordType.Invoice)
					{
					AppFormBase viewer = new Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleForm(this.CurrentUserContext,dtiSale);
					this.LaunchForm(viewer,dtiSale);								
					}
				else if(saleRecordType == SaleRecordType.Quote)
					{
					AppFormBase viewer = new Welvorio.RichClient.MC3Desktop.Sale.PassengerQuoteForm(this.CurrentUserContext,dtiSale);
					this.LaunchForm(viewer,dtiSale);				
					}
				else if(saleRecordType == SaleRecordType.FinanceApp)
					{
					AppFormBase viewer = new Welvorio.RichClient.MC3Desktop.Sale.PassengerFinanceAppForm(this.CurrentUserContext,dtiSale);
					this.LaunchForm(viewer,dtiSale);				
					}
				}
			else if(ev.Command == Constants.CommandActionCalculator)
				{
				var bfTrade = this.GetBFTrade(this.CurrentUserContext);
				DOOpportunityActivityFinanceCalc dtiOpportunityActivityFinanceCalc = null;
				var dtiOpportunity = ev.DataObject as DOOpportunity;

				#region Opportunity
				if(dtiOpportunity != null)
					{
					// With an opportunity, the finance calculation is created from it directly.
					dtiOpportunityActivityFinanceCalc = bfTrade.CreateFinanceCalc(dtiOpportunity);
					}
				#endregion
				#region Other
				else
					{
					if(ev.DataObject != null && ev.DataObject is DOContactResult)
						{
						var bfCompany = this.GetBFCompany(this.CurrentUserContext);
						// Only contact result rows are reloaded in this branch. There is no
						// vehicle expansion and no lookup of an existing record by ev.Id.
						ev.DataObject = bfCompany.SelectContactBase(ev.DataObject.Id,false);
						}
					// The as-casts pass null for whichever type DataObject does not match.
					dtiOpportunityActivityFinanceCalc = bfTrade.CreateFinanceCalc(ev.DataObject as DOContactBase,ev.DataObject as DOVehicle);
					}
				#endregion
				// The calculator form is launched with the new calculation as its record.
				var viewer = new Welvorio.RichClient.MC3Desktop.Tools.FinanceCalculatorForm(this.CurrentUserContext,dtiOpportunityActivityFinanceCalc);
				this.LaunchForm(viewer,dtiOpportunityActivityFinanceCalc);
				}
			else if(ev.Command == Constants.CommandActionEmail
				|| ev.Command == Constants.CommandActionVisit
				|| ev.Command == Constants.CommandActionMeeting
				|| ev.Command == Constants.CommandActionProductSale
				|| ev.Command == Constants.CommandActionProductCreate
				|| ev.Command == Constants.CommandActionProductServe
				|| ev.Command == Constants.CommandActionPrice
				|| ev.Command == Constants.CommandActionStock
				|| ev.Command == Constants.CommandActionPhone
				|| ev.Command == Constants.CommandActionAppointment
				|| ev.Command == Constants.CommandActionOther)
				{
				// Undefined remains only if a guard command has no mapping in the chain below.
				var opportunityActivityChannelType = OpportunityActivityType.Undefined;

				#region Switch
				if(ev.Command == Constants.CommandActionEmail)
					{
					opportunityActivityChannelType = OpportunityActivityType.OutgoingEmail;
					}
				else if(ev.Command == Constants.CommandActionVisit)
					{
					opportunityActivityChannelType = OpportunityActivityType.WalkIn; 
					}
				else if(ev.Command == Constants.CommandActionMeeting)
					{
					opportunityActivityChannelType = OpportunityActivityType.Meeting; 
					}
				else if(ev.Command == Constants.CommandActionProductSale)
					{
					opportunityActivityChannelType = OpportunityActivityType.ProductSale; 
					}
				else if(ev.Command == Constants.CommandActionProductCreate)
					{
					opportunityActivityChannelType = OpportunityActivityType.ProductCreation; 
					}
				else if(ev.Command == Constants.CommandActionProductServe)
					{
					opportunityActivityChannelType = OpportunityActivityType.ProductServe; 
					}
				else if(ev.Command == Constants.CommandActionPrice)
					{
					opportunityActivityChannelType = OpportunityActivityType.Price; 
					}
				else if(ev.Command == Constants.CommandActionStock)
					{
					opportunityActivityChannelType = OpportunityActivityType.Stock; 
					}
				else if(ev.Command == Constants.CommandActionPhone)
					{
					// The phone command maps to the Call activity type.
					opportunityActivityChannelType = OpportunityActivityType.Call; 
					}
				else if(ev.Command == Constants.CommandActionAppointment)
					{
					opportunityActivityChannelType = OpportunityActivityType.Appointment; 
					}
				else if(ev.Command == Constants.CommandActionOther)
					{
					// The Other command maps to OpportunityActivityType.None, not to Undefined.
					opportunityActivityChannelType = OpportunityActivityType.None;
					}
				#endregion

				var bfTrade = this.GetBFTrade(this.CurrentUserContext);
				DOOpportunityActivity dtiOpportunityActivity = null;
				var dtiOpportunity = ev.DataObject as DOOpportunity;

				#region Opportunity
				if(dtiOpportunity != null)
					{
					dtiOpportunityActivity = bfTrade.CreateOpportunityActivity(opportunityActivityChannelType,dtiOpportunity);
					// Activities created from an opportunity copy its id and referral method and
					// are marked as child activities. The other path sets none of these.
					dtiOpportunityActivity.OpportId = dtiOpportunity.OpportId;
					dtiOpportunityActivity.ReferralMethodId = dtiOpportunity.ReferralMethodId;
					dtiOpportunityActivity.IsChildActivity = true;
					}
				#endregion
				#region Other
				else
					{
					if(ev.DataObject != null && ev.DataObject is DOContactResult)
						{
						var bfCompany = this.GetBFCompany(this.CurrentUserContext);
						ev.DataObject = bfCompany.SelectContactBase(ev.DataObject.Id,false);
						}

					// Outside an opportunity, the activity is created from the contact or vehicle
					// in DataObject, or from nulls when neither matches.
					dtiOpportunityActivity = bfTrade.CreateOpportunityActivity(opportunityActivityChannelType,ev.DataObject as DOContactBase,ev.DataObject as DOVehicle);
					}
				#endregion
				// The static factory picks the form from the activity, so the activity type set
				// above decides which form opens.
				var viewer = Welvorio.RichClient.MC3Desktop.Opportunity.OpportunityActivityFormBase.CreateOpportunityActivityForm(this.CurrentUserContext,dtiOpportunityActivity);
				this.LaunchForm(viewer,dtiOpportunityActivity);
				}
			else if(ev.Command == Constants.CommandActionModify)
				{
				// Existing activities are loaded by ev.Id with true and opened through the same
				// factory.
				var dtiOpportunityActivity = this.GetBFTrade(this.CurrentUserContext).SelectOpportunityActivity(ev.Id,true);
				var viewer = Welvorio.RichClient.MC3Desktop.Opportunity.OpportunityActivityFormBase.CreateOpportunityActivityForm(this.CurrentUserContext,dtiOpportunityActivity);
				this.LaunchForm(viewer,dtiOpportunityActivity);
				}
			else if(ev.Command == Constants.CommandOpportunityModify)
				{
				// Existing opportunities open in OpportunityForm after a load with true.
				var dtiOpportunity = this.GetBFTrade(this.CurrentUserContext).SelectOpportunity(ev.Id,true);
				var viewer = new Welvorio.RichClient.MC3Desktop.Opportunity.OpportunityForm(this.CurrentUserContext,dtiOpportunity);
				this.LaunchForm(viewer,dtiOpportunity);
				}
			else if(ev.Command.StartsWith(Constants.CommandOpportunityAttributeStartActivityPrefix) ||
				ev.Command.StartsWith(Constants.CommandOpportunityAttributeCompleteActivityPrefix))
				{
				// Both prefixes share this branch. The opportunity is loaded with false.
				var dtiOpportunity = this.GetBFTrade(this.CurrentUserContext).SelectOpportunity(ev.Id,false);
				// The full command, prefix included, goes to CommandSetOpportunityAttribute. The
				// opportunity is refreshed only when that returns OK.
				var dialogResult = this.CommandSetOpportunityAttribute(dtiOpportunity,ev.Command);
				if(dialogResult == DialogResult.OK)
					{
					this.RefreshChanges<DOOpportunity>(dtiOpportunity);
					}
				}
			#endregion
			#region Operations
			else if(ev.Command == Constants.CommandOperationsAccountingRunExport)
				{
				// The accounting forms all take and launch with the owner contact.
				var viewer = new Welvorio.RichClient.MC3Desktop.Accounting.AccountingRunExport(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandOperationsSalesInvoiceInbox)
				{
				var viewer = new Welvorio.RichClient.MC3Desktop.Accounting.SaleInvoiceInboxForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandOperationsVehiclePurchaseInbox)
				{
				var viewer = new Welvorio.RichClient.MC3Desktop.Accounting.PurchaseOrderInboxForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandOperationsVehiclePurchaseInvoiceInbox)
				{
				var viewer = new Welvorio.RichClient.MC3Desktop.Accounting.PurchaseInvoiceInboxForm(this.CurrentUserContext,this.CurrentUserContext.OwnerContact);
				this.LaunchForm(viewer,this.CurrentUserContext.OwnerContact);
				}
			else if(ev.Command == Constants.CommandOperationsVehicleDealerzoneBrowse)
				{
				var bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);
				// The cast throws InvalidCastException if DataObject is not a DODealerzoneVehicle.
				// A null DataObject is passed through as null.
				bfDealerzone.BrowseVehicle((DODealerzoneVehicle)ev.DataObject);
				}
			else if(ev.Command == Constants.CommandOperationsVehicleDealerzoneCheck)
				{
				// The check form opens only after CheckDealerzoneRegistration returns true.
				if(this.CheckDealerzoneRegistration())
					{
					// A blank vehicle carrying only the upper-cased registration from CustomField1
					// is passed to the check form. A null CustomField1 throws here.
					var dtiVehicleDummy = new DOVehicle();
					dtiVehicleDummy.RegNo = ev.CustomField1.ToUpper();
					var dtiVehicle = dtiVehicleDummy;
					// The three booleans are passed as they stand, and the form opens modal.
					var viewer = new Welvorio.RichClient.MC3Desktop.Tools.DealerzoneVehicleCheckForm(this.CurrentUserContext,dtiVehicle,true,false,true);
					viewer.ShowDialog(this);
					}
				}
			#endregion
			#region Notification Commands
			else if(ev.Command == Constants.CommandNotificationGoto)
				{
				// Each notification command needs a DONotification in DataObject. Any other object
				// makes the command do nothing.
				var dtiNotification = ev.DataObject as DONotification;
				if(dtiNotification != null)
					{
					var bfWorkflow = this.GetBFWorkflow(this.CurrentUserContext);
					// The stored copy is read by NotificationId, and every special command in this
					// branch is applied to that copy.
					var dtiNotificationSelect = bfWorkflow.SelectNotification(dtiNotification.NotificationId);
					// Command and Html notifications open in a modal viewer whose result decides
					// the state. Ignore and Abort both mark the notification deleted, and any
					// other result marks it read.
					if(dtiNotification.ContentType == NotificationContentType.Command ||
						dtiNotification.ContentType == NotificationContentType.Html)
						{
						var viewer = new NotificationForm(this.CurrentUserContext,dtiNotification);
						// Commands raised inside the viewer come back through
						// Notification_InvokeCommand while the dialog is open.
						viewer.CommandInvoked += new CommandInvokedEventHandler(this.Notification_InvokeCommand);
						// The result is read only after the modal viewer closes.
						DialogResult drResult = viewer.ShowDialog(this);
						// Ignore refreshes only this notification, while Abort reloads the whole
						// list for its category. The deletion is the same in both cases, but the
						// scope of the refresh is not.
						if(drResult == DialogResult.Ignore)
							{
							// The deletion is applied to the freshly selected copy, while the
							// refresh uses the instance from the event so that the list row for it
							// can be matched.
							bfWorkflow.ApplyNotificationSpecialCommand(dtiNotificationSelect,NotificationSpecialCommand.Dismiss);
							// Refresh only needed in the case of Ignore i.e. when we have deleted the notification
							this.RefreshChanges<DONotification>(dtiNotification);
							}
						else if(drResult == DialogResult.Abort)
							{
							bfWorkflow.ApplyNotificationSpecialCommand(dtiNotificationSelect,NotificationSpecialCommand.Dismiss);
							this.RefreshWorkflowNotificationList(dtiNotification.NotificationCategory);
							}
						else
							{
							// Select -> Open Record will be possible
							bfWorkflow.ApplyNotificationSpecialCommand(dtiNotificationSelect,NotificationSpecialCommand.ActionMarkAsRead);
							// The refresh passes CommandNotificationGoto along with the event's
							// instance.
							this.RefreshChanges<DONotification>(dtiNotification,Constants.CommandNotificationGoto);
							}
						}
					else if(dtiNotification.ContentType == NotificationContentType.DirectURL)
						{
						// A non-web URL is not opened, but the notification is still marked read
						// below.
						if(IsWebUrl(dtiNotification.Content))
							{
							// Only http and https URLs reach Process.Start, which opens them with
							// the default handler.
							Process.Start(dtiNotification.Content);
							}
						// The read state is applied whether or not the URL was opened.
						bfWorkflow.ApplyNotificationSpecialCommand(dtiNotificationSelect,NotificationSpecialCommand.ActionMarkAsRead);
						this.RefreshChanges<DONotification>(dtiNotification,Constants.CommandNotificationGoto);
						}
					else if(dtiNotification.ContentType == NotificationContentType.Pwa)
						{
						// The notification is marked read and refreshed before its content is
						// parsed. If the JSON below fails to deserialize, the read state has
						// already been saved.
						bfWorkflow.ApplyNotificationSpecialCommand(dtiNotificationSelect,NotificationSpecialCommand.ActionMarkAsRead);
						this.RefreshChanges<DONotification>(dtiNotification,Constants.CommandNotificationGoto);
						// DeserializeObject maps the JSON content onto DTIPwaResource. A JSON null
						// literal yields null, and malformed text throws after the read state has
						// been saved.
						var notificationContent = NewtonSoft.JsonConvert.DeserializeObject<DTIPwaResource>(dtiNotification.Content);
						// Only the WorkstationTab area is acted on here. Any other area leaves the
						// notification marked read with no navigation.
						if(notificationContent.Area == PwaArea.WorkstationTab)
							{
							// The notification and its Path are handed to the Home tab as the
							// target within it.
							this.mainTabHeaderPanel.SetActiveTabHeader(TabHeaderEnum.Home,dtiNotification,notificationContent.Path);							
							}
						}
					}
				}
			else if(ev.Command == Constants.CommandNotificationSnooze)
				{
				var dtiNotification = ev.DataObject as DONotification;
				if(dtiNotification != null)
					{
					var bfWorkflow = this.GetBFWorkflow(this.CurrentUserContext);
					// The notification is reselected by its id so that the special command acts on
					// the stored record and not on the event's copy.
					var dtiNotificationSelect = bfWorkflow.SelectNotification(dtiNotification.NotificationId);
					// Snoozed is applied to the reselected copy, and the refresh uses the event's
					// instance.
					bfWorkflow.ApplyNotificationSpecialCommand(dtiNotificationSelect,NotificationSpecialCommand.Snoozed);
					this.RefreshChanges<DONotification>(dtiNotification);
					}
				}
			else if(ev.Command == Constants.CommandNotificationHelp)
				{
				var dtiNotification = ev.DataObject as DONotification;
				// The help link opens only when it is a non-empty absolute http or https URL.
				if(dtiNotification != null && !string.IsNullOrEmpty(dtiNotification.HelpUrl) && IsWebUrl(dtiNotification.HelpUrl))
					{
					// Opened with the shell's default handler, like the direct-URL notification.
					Process.Start(dtiNotification.HelpUrl);
					}
				}
			else if(ev.Command == Constants.CommandNotificationMarkAsUnread)
				{
				var dtiNotification = ev.DataObject as DONotification;
				if(dtiNotification != null)
					{
					var bfWorkflow = this.GetBFWorkflow(this.CurrentUserContext);
					var dtiNotificationSelect = bfWorkflow.SelectNotification(dtiNotification.NotificationId);
					// The stored copy is set back to unread.
					bfWorkflow.ApplyNotificationSpecialCommand(dtiNotificationSelect,NotificationSpecialCommand.UnRead);
					// Unread reuses the Goto refresh command, so the list treats it as a state
					// change in the same way as a read.
					this.RefreshChanges<DONotification>(dtiNotification,Constants.CommandNotificationGoto);
					}
				}
			else if(ev.Command == Constants.CommandNotificationExecute)
				{
				var dtiNotification = ev.DataObject as DONotification;
				if(dtiNotification != null)
					{
					// The notification is handed to the script under the key "DTINotification",
					// and ev.Id selects which custom script runs.
					var dtiParameters = new SortedList
						{
						{"DTINotification",dtiNotification}
						};
					// The script receives a sorted list holding one entry, the notification under
					// its key.
					this.GetBFScriptContext(this.CurrentUserContext).ExecuteCustomScript(ev.Id,dtiParameters);
					}
				}
			else if(ev.Command == Constants.CommandServiceDealerzoneRegistered)
				{
				// The owner contact is read from the facade each time, not taken from the context.
				var dtiContact = this.GetBFCompany(this.CurrentUserContext).SelectContact(this.CurrentUserContext.OwnerId);
				var dialog = new APIAuthDialog(this.CurrentUserContext,dtiContact);
				// The authorisation dialog opens modal for that contact.
				dialog.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandViewSetActiveTabHeader)
				{
				// CustomField1 carries the numeric TabHeaderEnum value as text. Convert.ToInt32
				// treats a null field as 0 and throws on text that is not numeric. Values without
				// a case below do nothing.
				var actionId = Convert.ToInt32(ev.CustomField1);
				// CustomField2 is passed through as the path within the chosen tab.
				var commandPath = ev.CustomField2;
				// commandString is shown only in the redirect message of the Dealerzone case.
				var commandString = string.Empty;
				// Example: CustomField1 holding the text of the integer value of
				// TabHeaderEnum.Home switches to the Home tab, using CustomField2 as its path, and
				// brings this window forward.
				switch((TabHeaderEnum)actionId)
					{
					#region Section - Workflow
					case TabHeaderEnum.Home:
						{
						commandString = Constants.PageWorkspaceWelcomeCaption;
						this.mainTabHeaderPanel.SetActiveTabHeader(TabHeaderEnum.Home,null,commandPath);
						// BringToFront runs after the tab switch, so the window comes forward
						// already showing the requested tab.
						this.BringToFront();
						}
						break;
					#endregion
					#region Section - Vehicle on Web
					case TabHeaderEnum.Dealerzone:
						{
						commandString = Constants.PageWebsearchDealerzoneCaption;
						this.mainTabHeaderPanel.SetActiveTabHeader(TabHeaderEnum.Dealerzone,null,commandPath);
						// CanFocus is checked after BringToFront in this case only.
						this.BringToFront();
						// When the window still cannot take focus after BringToFront, a message
						// box tells the user about the redirect instead.
						if(!this.CanFocus)
							{
							// The message names the target tab through commandString.
							this.ShowMessage("Workflow Action","The notification that was just actioned has requested a redirect to [" + commandString + "].",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
						}
						break;
					#endregion
					}
				}
			else if(ev.Command == Constants.CommandFaq)
				{
				// The FAQ dashboard opens modal with this window as owner.
				var dashboard = new Welvorio.RichClient.MC3Desktop.Tools.FAQDashboard(this.CurrentUserContext);
				dashboard.ShowDialog(this);
				}
			else if(ev.Command == Constants.CommandFinance || ev.Command == Constants.CommandLinkTestFinancing)
				{
				var bfTrade = this.GetBFTrade(this.CurrentUserContext);
				// Both finance commands start from a new Private contact.
				var dtiContact = this.GetBFCompany(this.CurrentUserContext).CreateContact(ContactType.Private);
				// The finance application sale is created for that contact with a null vehicle.
				var dtiSale = bfTrade.CreateSale(SaleRecordType.FinanceApp,dtiContact,null);
				// The flag records whether the test-financing link started this quick finance
				// form. Both commands create a new private contact and a finance application sale
				// for it.
				dtiSale.TemporaryFieldBoolean1 = ev.Command == Constants.CommandLinkTestFinancing;
				// The quick form opens modal and receives the sale with the flag already set.
				var dialog = new Sale.DorsaFenQuickForm(this.CurrentUserContext,dtiSale);
				dialog.ShowDialog(this);
				}
			#endregion
			}

		/// <summary>
		/// Commands raised by a notification or task window go to the same dispatcher.
		/// </summary>
		private void Notification_InvokeCommand(object sender,CommandEventArgs e)
			{
			// The sender from the notification window is passed on unchanged.
			this.InvokeCommand(sender,e);
			}

		private void Task_InvokeCommand(object sender,CommandEventArgs e)
			{
			// Task form commands take the same route as notification commands.
			this.InvokeCommand(sender,e);
			}

		/// <summary>
		/// Reads the notifications again and rebinds the inbox; the list read holds the category's.
		/// </summary>
		private void RefreshWorkflowNotificationList(DOLookupExternal notificationCategory)
			{
			// The inbox is rebound from a fresh SearchNotifications call, so state changes from
			// ApplyNotificationSpecialCommand show up.
			this.BindReminders(this.GetBFWorkflow(this.CurrentUserContext).SearchNotifications());
			}

		/// <summary>
		/// Opens the notification inbox (the Home tab). Clearing attention first marks every
		/// notification the user has not read as read, then reads the list again.
		/// </summary>
		private void WorkflowNotificationViewer(bool clearAttention)
			{
			if(clearAttention)
				{
				var bfWorkflow = this.GetBFWorkflow(this.CurrentUserContext);
				// Each unread notification gets its own ActionMarkAsRead call. IsUnread skips the
				// ones already read.
				foreach(DONotification notification in bfWorkflow.SearchNotifications())
					{
					if(this.IsUnread(notification))
						{
						bfWorkflow.ApplyNotificationSpecialCommand(notification,NotificationSpecialCommand.ActionMarkAsRead);
						}
					}
				// One refresh runs after the loop rather than one per notification.
				this.RefreshWorkflowNotificationList(null);
				}
			// The Home tab is activated whether or not attention was cleared, with no notification
			// and an empty path.
			this.mainTabHeaderPanel.SetActiveTabHeader(TabHeaderEnum.Home,null,string.Empty);
			}

		/// <summary>
		/// Returns true only for absolute URIs with an http or https scheme. Uri normalizes the
		/// scheme to lower case, so an upper-case scheme still passes.
		/// </summary>
		private static bool IsWebUrl(string value)
			{
			Uri uri;
			// A null, empty or relative value fails TryCreate with UriKind.Absolute. An absolute
			// file-scheme URI parses but fails the scheme test.
			return Uri.TryCreate(value,UriKind.Absolute,out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
			}
		#endregion
		}
	}
