using System;
using System.Linq;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRVehicle that the business facade calls: purchase type tests, odometer, status and
	/// company (dealership transfer) history, new images (from a window poster) and the vehicle
	/// attributes kept per source.
	/// </summary>
	public partial class BRVehicle
	{
		#region Purchase Type

		public bool IsImportedVehicle(DOVehicle vehicle)
		{
			return vehicle.PurchaseType != null && IsImportedVehicle((VehiclePurchaseType)vehicle.PurchaseType.Member);
		}

		public bool IsImportedVehicle(VehiclePurchaseType purchaseType)
		{
			return purchaseType == VehiclePurchaseType.Import || purchaseType == VehiclePurchaseType.ImportCarDownloaded;
		}

		/// <summary>
		/// Every purchase that is not an import.
		/// </summary>
		public bool IsLocallyAcquiredVehicle(VehiclePurchaseType purchaseType)
		{
			return !IsImportedVehicle(purchaseType);
		}

		#endregion

		#region Odometer and Company History

		public DOVehicleOdoHis CreateVehicleOdoHis(DOVehicle vehicle)
		{
			DOVehicleOdoHis odoHis = new DOVehicleOdoHis();
			odoHis.VehicleId = vehicle.Id;
			odoHis.OdoDate = DAVehicle.CurrentDateTime;
			return odoHis;
		}

		/// <summary>
		/// A transfer of the vehicle from its current dealership, dated now.
		/// </summary>
		public DOVehicleComHis CreateVehicleCompany(DOVehicle vehicle)
		{
			DOVehicleComHis comHis = new DOVehicleComHis();
			comHis.VehicleId = vehicle.Id;
			comHis.FromCompanyId = vehicle.CompanyId;
			comHis.TransferDate = DAVehicle.CurrentDateTime;
			return comHis;
		}

		/// <summary>
		/// The status history of the vehicle.
		/// </summary>
		public DOBaseCollection SelectVehicleStatuses(DOVehicle vehicle)
		{
			DOBaseCollection vehicleStatuses = DAVehicle.SelectWhere(typeof(DOVehicleStatusHis), DOVehicleStatusHis.FilterVehicle, vehicle.Id);
			// The status, its supplier and who made the row, as the status history list shows them.
			foreach (DOVehicleStatusHis vehicleStatus in vehicleStatuses)
			{
				vehicleStatus.VehicleStatus = BREnvironment.SelectLookupInternal(vehicleStatus.VehicleStatusId);
				if (vehicleStatus.VehicleStatusSupId != Guid.Empty)
					vehicleStatus.VehicleStatusSup = BRCompany.SelectContactBase(vehicleStatus.VehicleStatusSupId, false);
				vehicleStatus.CreatedByContact = BRCompany.SelectContact(vehicleStatus.CreatedBy, false);
			}
			return vehicleStatuses;
		}

		public DOBaseCollection SelectVehicleCompanies(DateTime startDateTime, DateTime endDateTime)
		{
			return DAVehicle.SelectWhere(typeof(DOVehicleComHis), DOVehicleComHis.FilterTransferDate, startDateTime, endDateTime);
		}

		/// <summary>
		/// Loads the from and to dealerships of the transfer and who made it.
		/// </summary>
		public void PopulateVehicleCompany(DOVehicleComHis vehicleCompany)
		{
			BRCompany company = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
			vehicleCompany.FromCompany = company.SelectContactBase(vehicleCompany.FromCompanyId, false);
			vehicleCompany.ToCompany = company.SelectContactBase(vehicleCompany.ToCompanyId, false);
			vehicleCompany.CreatedByContact = company.SelectContact(vehicleCompany.CreatedBy, false);
		}

		/// <summary>
		/// Loads the dealerships of each transfer and, with VehicleCompanyData.Vehicles, its vehicle.
		/// </summary>
		public void PopulateVehicleCompanies(DOBaseCollection vehicleCompanies, VehicleCompanyData vehicleCompanyData)
		{
			foreach (DOVehicleComHis vehicleCompany in vehicleCompanies)
			{
				PopulateVehicleCompany(vehicleCompany);
				if ((vehicleCompanyData & VehicleCompanyData.Vehicles) == VehicleCompanyData.Vehicles)
				{
					vehicleCompany.Vehicle = (DOVehicle)DAVehicle.SelectById(typeof(DOVehicle), vehicleCompany.VehicleId);
				}
			}
		}

		public void SaveVehicleCompany(DOVehicleComHis oldObject, DOVehicleComHis newObject)
		{
			DAVehicle.Save(oldObject, newObject);
		}

		#endregion

		#region Images

		/// <summary>
		/// A new unsaved thumbnail attachment of the vehicle with its full-size attachment.
		/// </summary>
		public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle)
		{
			DOVehicleAttachment thumbImage = new DOVehicleAttachment();
			thumbImage.VehicleId = vehicle.Id;
			DOVehicleAttachment fullImage = new DOVehicleAttachment();
			fullImage.VehicleId = vehicle.Id;
			fullImage.ParentId = thumbImage.VehicleAttachmentId;
			thumbImage.FullAttachment = fullImage;
			return thumbImage;
		}

		public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle, Guid vehiclePosterId)
		{
			return CreateVehicleImage(vehicle, vehiclePosterId, true);
		}

		/// <summary>
		/// A new image drawn from the window poster, next in the vehicle's sequence; with
		/// generateDynamicImages the poster is drawn now for the thumbnail and full image. An image
		/// imported from a file has no poster (Guid.Empty) and nothing to draw.
		/// </summary>
		public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle, Guid vehiclePosterId, bool generateDynamicImages)
		{
			DOVehicleAttachment thumbImage = CreateVehicleImage(vehicle);
			thumbImage.PosterId = vehiclePosterId;
			thumbImage.FullAttachment.PosterId = vehiclePosterId;
			thumbImage.Sequence = vehicle.VehicleImages.Count + 1;
			thumbImage.AttachmentType = thumbImage.Sequence == 1 ? AttachmentType.Poster : AttachmentType.Image;
			if (generateDynamicImages && vehiclePosterId != Guid.Empty)
			{
				RefreshVehicleImage(vehicle, thumbImage);
			}
			return thumbImage;
		}

		#endregion

		#region Attributes

		public DOVehicleAttrib CreateVehicleAtribute(DOVehicleBase vehicle, VehicleAttributeType attribType, Guid sourceId)
		{
			DOVehicleAttrib attrib = new DOVehicleAttrib();
			attrib.VehicleId = vehicle.Id;
			attrib.AttribType = attribType;
			attrib.SourceId = sourceId;
			return attrib;
		}

		public void SaveVehicleAttribute(DOVehicleAttrib oldObject, DOVehicleAttrib newObject)
		{
			DAVehicle.Save(oldObject, newObject);
		}

		/// <summary>
		/// The vehicle's attributes of the type (or of no type) from the source (or from none).
		/// </summary>
		public DOBaseCollection SelectVehicleAtributes(DOVehicleBase vehicle, VehicleAttributeType exportSetting, Guid exportSpecId)
		{
			return DAVehicle.SelectWhere(typeof(DOVehicleAttrib), DOVehicleAttrib.FilterVehiclesTypeSource, new[] { vehicle.Id }, (int)exportSetting, exportSpecId);
		}

		/// <summary>
		/// The first attribute of the type (or of no type) from the source (or from none) whose
		/// comment holds the text; null when none does.
		/// </summary>
		public DOVehicleAttrib SelectVehicleAtribute(string commentText, VehicleAttributeType attribType, Guid sourceId)
		{
			DOBaseCollection attribs = DAVehicle.SelectWhere(typeof(DOVehicleAttrib), DOVehicleAttrib.FilterCommentTypeSource, commentText, (int)attribType, sourceId);
			return attribs.Count > 0 ? (DOVehicleAttrib)attribs[0] : null;
		}

		public void PopulateVehicleAtributes(DOVehicle vehicle, VehicleAttributeType attribType, Guid sourceId)
		{
			PopulateVehicleAtributes(vehicle, new[] { attribType }, sourceId);
		}

		public void PopulateVehicleAtributes(DOVehicle vehicle, VehicleAttributeType[] attribTypes, Guid sourceId)
		{
			PopulateVehicleAtributes(new DOBaseCollection { vehicle }, attribTypes, sourceId);
		}

		public void PopulateVehicleAtributes(DOBaseCollection vehicles, VehicleAttributeType attribType, Guid sourceId)
		{
			PopulateVehicleAtributes(vehicles, new[] { attribType }, sourceId);
		}

		/// <summary>
		/// Puts each stored attribute of the types on its vehicle: the export setting as
		/// ExportAttribute and the 360 images in their slots.
		/// </summary>
		public void PopulateVehicleAtributes(DOBaseCollection vehicles, VehicleAttributeType[] attribTypes, Guid sourceId)
		{
			if (vehicles.Count == 0 || attribTypes.Length == 0)
			{
				return;
			}
			foreach (VehicleAttributeType attribType in attribTypes)
			{
				DOBaseCollection attribs = DAVehicle.SelectWhere(typeof(DOVehicleAttrib), DOVehicleAttrib.FilterVehiclesTypeSource, vehicles.Ids, (int)attribType, sourceId);
				foreach (DOVehicle vehicle in vehicles)
				{
					DOVehicleAttrib attrib = attribs.GetFirstItem<DOVehicleAttrib>(e => e.VehicleId == vehicle.Id && e.AttribType == attribType);
					if (attribType == VehicleAttributeType.ExportSetting)
					{
						vehicle.ExportAttribute = attrib;
					}
					else if (attrib != null)
					{
						vehicle.SetTotal360Image(attrib);
					}
					else
					{
						vehicle.ClearTotal360Image(attribType);
					}
				}
			}
		}

		#endregion
	}
}
