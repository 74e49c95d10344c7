/*
 * Saves and deletes vehicle data: image attachments, expenses with their payments, batches of
 * vehicles, and a full vehicle removal with all its child records. It also holds helpers that keep
 * sale status, export membership and purchase type consistent. Most save methods compare an old
 * and a new object graph. Items in the new graph are saved against their old match by id, and
 * items found only in the old graph may be deleted. Database work goes through DAVehicle inside a
 * transaction whose Boolean token is handed back to commit or roll back. Image files may instead
 * live in cloud storage through BRAzure, chosen by the StorageResourceEnable setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System.Windows.Forms;
using System.Drawing;
using System.Linq.Expressions;
using System.Web.Services;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.ComponentModel;
using System.IO.Compression;
using System.ServiceModel;
using Microsoft.Identity.Client;
using Polly;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Contains business rules used when managing vehicle information.
	/// </summary>
	public partial class BRVehicle : BRBase
	{
		#region Partial Methods

		/// <summary>
		/// Builds one "Label: value" line per clean-vehicle field; the two amounts use the {0:C}
		/// currency format of the current culture.
		/// </summary>
		private string VehicleTextReplacement(DOVehicle vehicle) {
			System.Text.StringBuilder formatedText = new System.Text.StringBuilder();
			formatedText.AppendLine("Clean Vehicle Indicator: " + vehicle.CleanVehicleInd);
			formatedText.AppendLine("Clean Vehicle Text: " + vehicle.CleanVehicleText);
			formatedText.AppendLine(String.Format("Clean Vehicle Amount: {0:C}", vehicle.CleanVehicleAmount));
			formatedText.AppendLine(String.Format("Clean Vehicle Amount Max: {0:C}", vehicle.CleanVehicleAmountMax));
			formatedText.AppendLine("Clean Vehicle Disclaimer Alt: " + vehicle.CleanVehicleDisclaimerAlt);
			formatedText.AppendLine("Clean Vehicle Disclaimer Long: " + vehicle.CleanVehicleDisclaimerLong);
			return formatedText.ToString();
		}
		/// <summary>
		/// Same layout as the DOVehicle overload, except the "Disclaimer Alt" line is filled from
		/// CO2Disclaimer.
		/// </summary>
		private string VehicleTextReplacement(DOFuelSaverResult vehicle) {
			System.Text.StringBuilder formatedText = new System.Text.StringBuilder();
			formatedText.AppendLine("Clean Vehicle Indicator: " + vehicle.CleanVehicleInd);
			formatedText.AppendLine("Clean Vehicle Text: " + vehicle.CleanVehicleText);
			formatedText.AppendLine(String.Format("Clean Vehicle Amount: {0:C}", vehicle.CleanVehicleAmount));
			formatedText.AppendLine(String.Format("Clean Vehicle Amount Max: {0:C}", vehicle.CleanVehicleAmountMax));
			formatedText.AppendLine("Clean Vehicle Disclaimer Alt: " + vehicle.CO2Disclaimer);
			formatedText.AppendLine("Clean Vehicle Disclaimer Long: " + vehicle.CleanVehicleDisclaimerLong);
			return formatedText.ToString();
		}
		/// <summary>
		/// Puts a child back to New when it was New before and is Clean now; any other status pair,
		/// or a null child, leaves it unchanged.
		/// </summary>
		private static void MarkForcedAsNew(DOBase child) {
			if (child != null && child.PreviousPersistenceStatus == ObjectPersistenceStatus.New && child != null && child.PersistenceStatus == ObjectPersistenceStatus.Clean) {
				child.SetPersistenceStatusNew();
			}
		}

		/// <summary>
		/// Keeps VehicleStatus in step with the sale: Sold only while a sale-type sale vehicle
		/// exists, otherwise back to On Yard.
		/// </summary>
		private void SaleVehicleControl(DOVehicle vehicle) {
			// Only a sale of type Sale counts; a quote-type sale vehicle leaves the status to the
			// second check below.
			DOSaleVehicle saleVehicle = this.BRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Sale);

			// Auto maintain the VehicleStatus as 'Sold' if this vehicle is a SaleVehicle with
			// an actual sale (i.e. not a quote)...

			if (saleVehicle != null && vehicle.VehicleStatus.Member != (Int32)VehicleStatus.Sold) {
				// Id and description are copied from the lookup so all three status fields
				// describe the same value.
				vehicle.VehicleStatus = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (Int32)VehicleStatus.Sold);
				vehicle.VehicleStatusId = vehicle.VehicleStatus.Id;
				vehicle.VehicleStatusDesc = vehicle.VehicleStatus.Description;
			}

			// With no sale, a vehicle still marked Sold reverts to On Yard; any other status is
			// left alone.
			if (saleVehicle == null && vehicle.VehicleStatus.Member == (Int32)VehicleStatus.Sold) {
				vehicle.VehicleStatus = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (Int32)VehicleStatus.OnYard);
				vehicle.VehicleStatusId = vehicle.VehicleStatus.Id;
				vehicle.VehicleStatusDesc = vehicle.VehicleStatus.Description;

			}
		}

		/// <summary>
		/// Does nothing unless the vehicle's images were loaded. It first saves every image in the
		/// new graph, then deletes old images listed in VehicleImagesDeleted that no longer appear
		/// in the new graph.
		/// </summary>
		public void SaveVehicleImages(DOVehicle oldObject, DOVehicle newObject)
		{
			if (newObject.VehicleImagesLoaded)
			{
				DOConfigContainer config = this.BREnvironment.SelectConfigContainer();

				// Record saves...

				foreach (DOVehicleAttachment vehicleAttachment in newObject.VehicleImages)
				{
					// An image with no old counterpart by Id is treated as new; with no oldObject
					// every image is new.
					DOVehicleAttachment vehicleAttachmentOld = (oldObject != null) ? (DOVehicleAttachment)oldObject.VehicleImages.Get(vehicleAttachment.Id) : null;

					if (vehicleAttachmentOld == null)
					{
						// With storage enabled, the private overload uploads the bytes and keeps
						// only a URL; otherwise both the thumbnail and the full attachment rows
						// are saved with their bytes.
						if (config.ConfigGeneral.StorageResourceEnable)
						{
							this.SaveVehicleImages(newObject, null, vehicleAttachment);
						}
						else
						{
							DAVehicle.Save((DOBase)null, vehicleAttachment);
							DAVehicle.Save((DOBase)null, vehicleAttachment.FullAttachment);
						}
					}
					else if (config.ConfigGeneral.StorageResourceEnable)
					{
						this.SaveVehicleImages(newObject, vehicleAttachmentOld, vehicleAttachment);
					}
					else
					{
						
						// Storage is off but the image still has a URL, so it was stored in the
						// cloud earlier. Its file is removed and the URL cleared so the bytes are
						// saved inline. The full attachment is loaded first so its file can be
						// removed as well.
						if (!String.IsNullOrWhiteSpace(vehicleAttachment.AttachmentUrl)) {

							DeleteVehicleAttachmentFromStorage(vehicleAttachment);
							vehicleAttachment.AttachmentUrl = String.Empty;

							if (vehicleAttachment.FullAttachment == null) {
								vehicleAttachment.FullAttachment = this.SelectVehicleImage(newObject, vehicleAttachment, true, true);
							}

							if (!String.IsNullOrWhiteSpace(vehicleAttachment.FullAttachment?.AttachmentUrl)) {
								DeleteVehicleAttachmentFromStorage(vehicleAttachment.FullAttachment);
								vehicleAttachment.FullAttachment.AttachmentUrl = String.Empty;
							}
						}
						
							// Both the image and its full attachment are saved against their old
							// versions, so only the differences are written.
							DAVehicle.Save(vehicleAttachmentOld, vehicleAttachment);
							DAVehicle.Save(vehicleAttachmentOld.FullAttachment, vehicleAttachment.FullAttachment);
					}
				}

				if (oldObject != null)
				{
					foreach (DOVehicleAttachment vehicleAttachmentOld in oldObject.VehicleImages)
					{
						// An image missing from the new graph is deleted only when it is also
						// listed in VehicleImagesDeleted.
						Boolean deleteAttachment = (newObject.VehicleImagesDeleted.Get(vehicleAttachmentOld.Id) != null);

						if (deleteAttachment)
						{
							DOVehicleAttachment vehicleAttachment = (newObject != null) ? (DOVehicleAttachment)newObject.VehicleImages.Get(vehicleAttachmentOld.Id) : null;

							if (vehicleAttachment == null)
							{
								// The full attachment is loaded so that its database row and its
								// stored file are removed too.
								if (vehicleAttachmentOld.FullAttachment == null)
								{
									vehicleAttachmentOld.FullAttachment = this.SelectVehicleImage(oldObject, vehicleAttachmentOld, false, false);
								}

								// Database rows are removed first; the stored files follow, and
								// only for attachments that have a URL.
								DAVehicle.Delete(vehicleAttachmentOld);
								if (vehicleAttachmentOld.FullAttachment != null) {
									DAVehicle.Delete(vehicleAttachmentOld.FullAttachment);
								}

								if (!String.IsNullOrWhiteSpace(vehicleAttachmentOld.AttachmentUrl))
								{									
									DeleteVehicleAttachmentFromStorage(vehicleAttachmentOld);
								}

								if (!String.IsNullOrWhiteSpace(vehicleAttachmentOld.FullAttachment?.AttachmentUrl)) {
									DeleteVehicleAttachmentFromStorage(vehicleAttachmentOld.FullAttachment);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs only when PosterId is empty. Each attachment without a URL is uploaded, its bytes
		/// are blanked for the save so only the URL is stored, and then the bytes are restored on
		/// the object. With a PosterId set, both rows are saved as they are.
		/// </summary>
		private void SaveVehicleImages(DOVehicle vehicle, DOVehicleAttachment oldImage, DOVehicleAttachment newImage) {
			if (newImage.PosterId == Guid.Empty) {
				// Bytes and statuses are captured before any change so they can be restored after
				// the save; a missing full attachment counts as Dirty.
				Byte[] primaryImageBytes = newImage.Attachment;
				Byte[] fullImageBytes = newImage.FullAttachment?.Attachment;
				ObjectPersistenceStatus primaryPersistenceStatus = newImage.PersistenceStatus;
				ObjectPersistenceStatus fullPersistenceStatus = (newImage.FullAttachment != null) ? newImage.FullAttachment.PersistenceStatus : ObjectPersistenceStatus.Dirty;

				// An image that already has a URL is not uploaded again.
				if (String.IsNullOrWhiteSpace(newImage.AttachmentUrl)) {
					// Uploads the Image...

					newImage.FileName = TrimAttachmentFileName(newImage.FileName);

					DOCloudDocument document = this.BRAzure.UploadVehicleAttachment(newImage, newImage.FileName);

					newImage.AttachmentUrl = document.Url;

					// The new URL must be written, so an existing image becomes Dirty while a New
					// one stays New.
					if (primaryPersistenceStatus != ObjectPersistenceStatus.New) {
						primaryPersistenceStatus = ObjectPersistenceStatus.Dirty;
					}

					// The full attachment is loaded if absent so it can be uploaded in the same
					// pass; its bytes are recaptured for the restore.
					if (newImage.FullAttachment == null) {
						newImage.FullAttachment = SelectVehicleImage(vehicle, newImage, false, false);
						fullImageBytes = newImage.FullAttachment?.Attachment;
					}
				}

				newImage.Attachment = new Byte[] { };

				// If the image was Clean and nothing was uploaded, it is set Clean again so
				// blanking the bytes alone does not count as a change.
				if (primaryPersistenceStatus == ObjectPersistenceStatus.Clean) {
					newImage.SetPersistenceStatusClean(false);
				}

				if (newImage.FullAttachment != null) {
					if (String.IsNullOrWhiteSpace(newImage.FullAttachment.AttachmentUrl)) {
						// Uploads the Image...

						newImage.FileName = TrimAttachmentFileName(newImage.FileName);

						DOCloudDocument document = this.BRAzure.UploadVehicleAttachment(newImage.FullAttachment, newImage.FileName);

						newImage.FullAttachment.AttachmentUrl = document.Url;

						if (fullPersistenceStatus != ObjectPersistenceStatus.New) {
							fullPersistenceStatus = ObjectPersistenceStatus.Dirty;
						}
					}

					newImage.FullAttachment.Attachment = new Byte[] { };

					if (fullPersistenceStatus == ObjectPersistenceStatus.Clean) {
						newImage.FullAttachment.SetPersistenceStatusClean(false);
					}
				}

				// Both rows are saved with empty byte arrays. oldImage serves as the old version
				// for the full attachment as well.
				DAVehicle.Save(oldImage, newImage);
				DAVehicle.Save(oldImage, newImage.FullAttachment);

				// The original bytes go back onto the in-memory objects, and both are marked Clean
				// because their state now matches what was saved.
				newImage.Attachment = primaryImageBytes;
				newImage.SetPersistenceStatusClean(false);

				// fullImageBytes is null when no full attachment existed or the loaded one had no
				// bytes; the restore is skipped then.
				if (fullImageBytes != null) {
					newImage.FullAttachment.Attachment = fullImageBytes;
					newImage.FullAttachment.SetPersistenceStatusClean(false);
				}
            } else {
				DAVehicle.Save(oldImage, newImage);
				DAVehicle.Save(oldImage, newImage.FullAttachment);
			}
		}

		/// <summary>
		/// Cuts the name at its first dot, for example "front.left.jpg" becomes "front". A name
		/// with no dot, or whose only dot is at index 0, is returned unchanged.
		/// </summary>
		private String TrimAttachmentFileName(String key) {
			Int32 trimFileExtension = key.IndexOf(".");

			if (trimFileExtension > 0) {
				key = key.Substring(0, trimFileExtension);
			}

			return key;
		}

		private void DeleteVehicleAttachmentFromStorage(DOVehicleAttachment vehicleAttachment) {
			// new Uri throws on an empty or relative string, which is why every caller first
			// checks that AttachmentUrl is not blank.
			this.BRAzure.DeleteDocumentPublic(new Uri(vehicleAttachment.AttachmentUrl));
		}

		/// <summary>
		/// Saves every expense in the new collection, then deletes old expenses whose VehicleExpId
		/// no longer appears in it. Everything runs in one outer transaction, and each
		/// SaveVehicleExpense call opens its own transaction inside it.
		/// </summary>
		public void SaveVehicleExpenses(DOBaseCollection oldVehicleExpenses, DOBaseCollection newVehicleExpenses)
		{
			Boolean transaction = this.DAVehicle.BeginTransaction();

			try
			{
				// Record saves...
				
				// Find new/updated records
				foreach (DOVehicleExp vehicleExpense in newVehicleExpenses)
				{
					// Remove vehicle expense timestamp...

					if (vehicleExpense.ExpenseDate != vehicleExpense.ExpenseDate.Date) {
						// Drops the time part, so 14:35 on a given day becomes midnight of that
						// day. Later date comparisons and the accounting-period check then see
						// only the day.
						vehicleExpense.ExpenseDate = vehicleExpense.ExpenseDate.Date;
					}

					// Old expenses are matched by VehicleExpId; with no old collection every
					// expense is passed with a null old version.
					DOVehicleExp vehicleExpenseOld = (oldVehicleExpenses != null) ? (DOVehicleExp)oldVehicleExpenses.Get(vehicleExpense.VehicleExpId) : null;
			        
					if (vehicleExpenseOld == null)
					{
						this.SaveVehicleExpense(null, vehicleExpense);
					}
					else
					{
						this.SaveVehicleExpense(vehicleExpenseOld, vehicleExpense); 
					}
				}

				if (oldVehicleExpenses != null)
				{
					// Now for deletions, but only for those that weren't saved to the db (due to null PersistanteStates i.e. Defaults)...
					// Better to do this as a separate loop for newVehicleExpenses than within the previous loop for newVehicleExpenses
					// because the newVehicleExpenses could be in a different order to oldVehicleExpenses, meaning we could end up doing a delete
					// before the save (if the record already existed from the oldVehicleExpenses)...
					foreach (DOVehicleExp vehicleExpenseOld in oldVehicleExpenses)
					{
						DOVehicleExp vehicleExpense = (newVehicleExpenses != null) ? (DOVehicleExp)newVehicleExpenses.Get(vehicleExpenseOld.VehicleExpId) : null;
			            
						// If the new records weren't there, then it's a delete...
						if (vehicleExpense == null)
						{
                            // Also deletes the expense's payments, and does so within this outer
                            // transaction.
                            DeleteVehicleExpense(vehicleExpenseOld);
						}
					}
				}

				// Any failure in a save or delete rolls back the whole batch and rethrows.
				this.DAVehicle.CommitTransaction(transaction);
			}
			catch
			{
				this.DAVehicle.RollbackTransaction(transaction);
				throw;
			}
		}

		// Individual...	
		public void SaveVehicleExpense(DOVehicleExp oldVehicleExpense, DOVehicleExp newVehicleExpense)
		{
			// A non-new expense passed without an old version is reloaded by id to give the checks
			// below a baseline. If the reload finds nothing, the first condition forces the period
			// check.
			if (oldVehicleExpense == null && newVehicleExpense.PersistenceStatus != ObjectPersistenceStatus.New) {
				oldVehicleExpense = SelectVehicleExpense(newVehicleExpense.VehicleExpId, false);
			}

			// The accounting period is checked only when the date or amounts change, or a new
			// expense carries an amount (a credit's negative one too); a new zero-amount expense is
			// saved without the check.
			if ((oldVehicleExpense == null && newVehicleExpense.PersistenceStatus != ObjectPersistenceStatus.New) ||
				(oldVehicleExpense != null && oldVehicleExpense.ExpenseDate != newVehicleExpense.ExpenseDate) ||
				(newVehicleExpense.PersistenceStatus == ObjectPersistenceStatus.New && (newVehicleExpense.BaseAmount != 0 || newVehicleExpense.ExpenseAmount != 0)) ||
				(oldVehicleExpense != null && (oldVehicleExpense.BaseAmount != newVehicleExpense.BaseAmount || oldVehicleExpense.ExpenseAmount != newVehicleExpense.ExpenseAmount)))
			{
				// An expense can opt out of the period check through
				// DisableEffectiveAccountValidation.
				if (!newVehicleExpense.DisableEffectiveAccountValidation)
				{
					// A non-empty message means the date is rejected; it is appended to the
					// localized prefix of the ValidationException.
					String errorMessage = this.BRAccounting.ValidateAccountngDate(newVehicleExpense.ExpenseDate);

					if (!String.IsNullOrEmpty(errorMessage))
					{
						throw new ValidationException(Strings.BRVehicle_SaveVehicleExpenseNotValidPeriodException + errorMessage);
					}
				}
			}

			Boolean transaction = this.DAVehicle.BeginTransaction();

			try
			{
				// The expense is saved before its payments; the old payments are null when there
				// is no old expense.
				this.DAVehicle.Save(oldVehicleExpense, newVehicleExpense);
				this.DAVehicle.Save(oldVehicleExpense?.VehicleExpensePayments, newVehicleExpense.VehicleExpensePayments);
				this.DAVehicle.CommitTransaction(transaction);
			}
			catch
			{
				this.DAVehicle.RollbackTransaction(transaction);
				throw;
			}			
		}

		// Individual...	
		public void DeleteVehicleExpense(DOVehicleExp vehicleExpense)
		{
			Boolean transaction = this.DAVehicle.BeginTransaction();

			try
			{
				// Payments are deleted before the expense they belong to.
				this.DAVehicle.Delete(vehicleExpense.VehicleExpensePayments);
				this.DAVehicle.Delete(vehicleExpense);

				this.DAVehicle.CommitTransaction(transaction);
			}
			catch
			{
				this.DAVehicle.RollbackTransaction(transaction);
				throw;
			}
		}

		/// <summary>
		/// Only saves: a vehicle present in oldVehicles but absent from newVehicles is not deleted
		/// here. One transaction covers all vehicles, so a failure on any of them rolls back the
		/// rest.
		/// </summary>
		public void SaveVehicles(DOBaseCollection oldVehicles, DOBaseCollection newVehicles)
		{
			Boolean transaction = this.DAVehicle.BeginTransaction();

			try
			{
				// Record saves...
				
				// Find new/updated records
				foreach (DOVehicle vehicle in newVehicles)
				{
					DOVehicle vehicleOld = (oldVehicles != null) ? (DOVehicle)oldVehicles.Get(vehicle.Id) : null;
			        
                        // Perform save activity...
                        SaveVehicle(vehicleOld, vehicle);
				}

				this.DAVehicle.CommitTransaction(transaction);
			}
			catch
			{
				this.DAVehicle.RollbackTransaction(transaction);
				throw;
			}
		}

        /// <summary>
        /// Deletes a vehicle by removing all children i.e. attributes, etc., and the vehicle.
        /// </summary>
		public void DeleteVehicle(DOVehicle vehicle, String reason)
		{
			// The Online edition may not delete vehicles and gets a SecurityException naming the
			// licence caption.
			BRLicensing licensing = new BRLicensing(this.CurrentUserSession);
			DOLicense license = licensing.SelectLicence();
			if (license.ElbelioEdition == ElbelioEdition.Online)
			{
				throw new SecurityException($"{Strings.BrVehicle_DeleteVehicleSecurityException}{license.Caption}{Strings.BrVehicle_To}{Environment.NewLine}{Strings.BrVehicle_DeleteVehicleContactAdmin}");
			}

			// The lock state is read from a fresh copy of the vehicle; a read-only vehicle is
			// skipped silently, with nothing deleted and no exception.
			DOVehicle vehicleTemp = SelectVehicle(vehicle.VehicleId, true);
			Boolean vehicleLocked = IsVehicleReadOnly(vehicleTemp);

			if (vehicleLocked)
			{
				return;
			}

			DOBaseCollection vehicleAttribs = this.DAVehicle.SelectWhere(typeof(DOVehicleAttrib), DOVehicleAttrib.FilterVehicle, vehicle.VehicleId);

			foreach (DOVehicleAttrib vehicleAttrib in vehicleAttribs)
			{
				// Total360 attribute files are removed through BRDealerzone here, before and
				// outside the transaction below.
				if (DOVehicleAttrib.IsTotal360AttributeType(vehicleAttrib.AttribType))
				{
					this.BRDealerzone.DeleteTotal360File(vehicle, vehicleAttrib.AttribType);
				}
			}

			DOVehicleAdvertContainer vehicleAdById = SelectVehicleAdvertContainer(vehicle, false);

			foreach (DOVehicleAdvert advertTest in vehicleAdById.VehicleAdverts)
			{
				// Any advert tied to a campaign blocks the whole deletion, and this check runs
				// before anything in the database is touched.
				if (advertTest.CampaignId.Length > 0)
				{
					throw new ValidationException(Strings.BRVehicle_DeleteVehiclePartExeptionValidation);
				}
			}

			DOBaseCollection vehicleAdvertTrans = new DOBaseCollection();

			// Advert transaction records are gathered up front so they can be deleted before the
			// adverts that own them.
			foreach (DOVehicleAdvert vehicleAdvert in vehicleAdById.VehicleAdverts)
			{
				if (String.IsNullOrWhiteSpace(vehicleAdvert.CampaignId))
				{
					DOBaseCollection vehicleAdvertTrans2 = SelectVehicleAdvertTrans(vehicleAdvert);

					if (vehicleAdvertTrans2.Count > 0)
					{
						vehicleAdvertTrans.Add(vehicleAdvertTrans2);
					}
				}
			}

			// Images and their full attachments are loaded before the transaction. This lets both
			// rows be deleted and leaves their URLs known for the file cleanup after commit.
			if (!vehicle.VehicleImagesLoaded)
			{
				this.PopulateVehicleImages(vehicle, false, false);
			}

			foreach (DOVehicleAttachment vehicleAttch in vehicle.VehicleImages)
			{
				if (vehicleAttch.FullAttachment == null)
				{
					vehicleAttch.FullAttachment = this.SelectVehicleImage(vehicle, vehicleAttch);
				}
			}

			Boolean transaction = this.DAVehicle.BeginTransaction();

			try
			{
				// Deletion runs from children to parent: advert transactions, attributes, adverts,
				// images, expense payments, expenses, statuses, prices, odometers, companies, and
				// the vehicle last.
				this.DAVehicle.Delete(vehicleAdvertTrans);

				this.DAVehicle.Delete(vehicleAttribs);

				this.DAVehicle.Delete(vehicleAdById.VehicleAdverts);

				foreach (DOVehicleAttachment vehicleAttch in vehicle.VehicleImages)
				{
					this.DAVehicle.Delete(vehicleAttch);
					this.DAVehicle.Delete(vehicleAttch.FullAttachment);
				}

				
				foreach (DOVehicleExp vehicleExpense in vehicle.VehicleExpenses)
				{
					this.DAVehicle.Delete(vehicleExpense.VehicleExpensePayments);
				}
				this.DAVehicle.Delete(vehicle.VehicleExpenses);


				this.DAVehicle.Delete(this.SelectVehicleStatuses(vehicle));

				this.DAVehicle.Delete(this.SelectVehiclePrices(vehicle));

                // Vehicle odometers...
                this.DAVehicle.Delete(vehicle.VehicleOdometers);

				// Vehicle companies...
				this.DAVehicle.Delete(vehicle.VehicleCompanies);

				// The vehicle...
				this.DAVehicle.Delete(vehicle);

				// Only Stock records write a VehicleDeleted admin event. It holds the reason and
				// identifying details and is saved inside the same transaction.
				if (vehicle.RecordType == VehicleRecordType.Stock)
				{
					 String systemEventData = 
						$"{Strings.BRVehicle_DeleteVehicleReasonLabel}{ reason }{Environment.NewLine }{Environment.NewLine }{ Strings.BRVehicle_DeleteVehicleStockNoLabel}{vehicle.StockNo}{Environment.NewLine}{ Strings.BRVehicle_DeleteVehicleManufacturerLabel}{ vehicle.ManuCaption }{Environment.NewLine}{ Strings.BRVehicle_DeleteVehicleModelLabel}{ vehicle.ModelCaption }{Environment.NewLine}{ Strings.BRVehicle_DeleteVehicleVariantLabel}{ vehicle.VariantCaption }{Environment.NewLine}{ Strings.BRVehicle_DeleteVehicleBodyStyleLabel}{ vehicle.BodyStyleCaption }{Environment.NewLine}{ Strings.BRVehicle_DeleteVehicleVinLabel}{ vehicle.VIN }{Environment.NewLine}{ Strings.BRVehicle_DeleteVehicleChassisLabel}{ vehicle.ChassisNo }{Environment.NewLine}{ Strings.BRVehicle_DeleteVehicleRegoLabel}{ vehicle.RegNo }{Environment.NewLine}"
						;

					this.BREnvironment.SaveSystemEvent(
						eventType: SystemEventType.VehicleDeleted,
						eventCategory: SystemEventCategory.Admin,
						eventReference: vehicle.StockNo.ToString(),
						eventName: String.Format(
							Strings.BRVehicle_DeleteVehicleTitle,
							vehicle.StockNo)
						, eventDescription: systemEventData);
				}

				this.DAVehicle.CommitTransaction(transaction);

                // Storage files are removed only after the commit, and only for attachments that
                // carry a URL.
                foreach (DOVehicleAttachment attachment in vehicle.VehicleImages)
                {
                    // Have to delete the images afterwards due to nested transaction limitation...
                    if (!String.IsNullOrWhiteSpace(attachment.AttachmentUrl))
                    {
                        this.DeleteVehicleAttachmentFromStorage(attachment);
                    }

                    if (!String.IsNullOrWhiteSpace(attachment.FullAttachment?.AttachmentUrl))
                    {
                        this.DeleteVehicleAttachmentFromStorage(attachment.FullAttachment);
                    }
                }
            }
			catch
			{
				this.DAVehicle.RollbackTransaction(transaction);
				throw;
			}
		}

		/// <summary>
		/// Selects the price history of a vehicle.
		/// </summary>
		public DOBaseCollection SelectVehiclePrices(DOVehicle vehicle)
		{
			// Each price-history row is completed by PopulateVehiclePriceHistory using the general
			// config, which is loaded once for all rows.
			DOBaseCollection vehiclePrices = this.DAVehicle.SelectWhere(typeof(DOVehiclePriceHis), DOVehiclePriceHis.FilterVehicle, vehicle.VehicleId);
			DOConfigGeneral configGeneral = this.BREnvironment.SelectConfigGeneral();
			foreach (DOVehiclePriceHis vehiclePrice in vehiclePrices)
				this.PopulateVehiclePriceHistory(vehiclePrice, configGeneral);
			return vehiclePrices;
		}

        /// <summary>
        /// Removes the specified export from the exports the given vehicle is included in.
        /// </summary>
        public void VehicleExcludeExport(DOVehicle vehicle, DOExportSpec exportSpec)
        {
	        // Changes the vehicle in memory only and does not save it.
	        List<Guid> gIDs = new List<Guid>();

	        // Toggle all export specs
	        Guid[] exportSpecIds = new Guid[0];
	        // When the flag includes the vehicle in every export, it is expanded to the full list
	        // of export spec ids so that a single one can be removed. For example, with specs A, B
	        // and C and B excluded, the flag becomes false and ExportSpecIds becomes [A, C].
	        if (vehicle.AdminFlagsIncludeExport)
	        {
		        exportSpecIds = this.BRInterface.SelectExportSpecs(Guid.Empty).Ids;
	        }
	        else
	        {
		        exportSpecIds = vehicle.ExportSpecIds;
	        }

	        vehicle.AdminFlagsIncludeExport = false;

			foreach (Guid guid in exportSpecIds)
			{
				if (guid != exportSpec.ExportSpecId)
				{
					gIDs.Add(guid);
				}
			}

			vehicle.ExportSpecIds = gIDs.ToArray();

			// An auction export pointing at the excluded spec is cleared too.
			if (vehicle.AuctionExportId == exportSpec.ExportSpecId)
			{
				vehicle.AuctionExportId = Guid.Empty;
			}
		}

		/// <summary>
		/// Maps OnBehalfWithFee to Standard and OnBehalfWithoutFee to Finance, then saves the
		/// vehicle. Any other purchase type, or a null one, leaves the vehicle unchanged and
		/// unsaved.
		/// </summary>
		public void OnBehalfVehiclePurchase(DOVehicle oldObject, DOVehicle newObject)
		{
			if (newObject.PurchaseType != null)
			{
				if (newObject.PurchaseType.Member == (Int32)VehiclePurchaseType.OnBehalfWithFee ||
					newObject.PurchaseType.Member == (Int32)VehiclePurchaseType.OnBehalfWithoutFee)
				{
					VehiclePurchaseType purchaseType = newObject.PurchaseType.Member == (Int32)VehiclePurchaseType.OnBehalfWithFee
						? VehiclePurchaseType.Standard
						: VehiclePurchaseType.Finance;

					newObject.PurchaseType = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseTypes, (Int32)purchaseType);
					newObject.PurchaseTypeId = newObject.PurchaseType.LookupInternalId;

					this.SaveVehicle(oldObject, newObject);
				}
			}
		}
	#endregion
	}
}
