using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRInterface that the listing agents call for an export run.
	/// </summary>
	public partial class BRInterface
	{
		/// <summary>
		/// The image attachments (metas) of the spec's IncludedVehicles, which the caller sets first:
		/// read with the spec's export filters (unsold, sold in the last ExportVehSold days, on sales
		/// in progress), keeping those whose vehicle is included.
		/// </summary>
		public DOBaseCollection SelectVehicleAttachmentMetas(DOExportSpec exportSpec)
		{
			string specId = exportSpec.ExportSpecId.ToString();
			Guid soldStatusId = BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Sold).Id;
			DOBaseCollection metas = DAInterface.SelectWhere(typeof(DOVehicleAttachmentMeta), DOVehicleAttachmentMeta.FilterUnsoldVehicleImage, specId, soldStatusId);
			if (exportSpec.ExportVehSold > 0)
			{
				metas.Add(DAInterface.SelectWhere(typeof(DOVehicleAttachmentMeta), DOVehicleAttachmentMeta.FilterSoldVehicleImage, specId, soldStatusId, DAInterface.CurrentDateTime.Date.AddDays(-exportSpec.ExportVehSold)));
			}
			if (exportSpec.ExportFlagsIncludeInProgressSales)
			{
				metas.Add(DAInterface.SelectWhere(typeof(DOVehicleAttachmentMeta), DOVehicleAttachmentMeta.FilterInProgressVehicleImage, specId, soldStatusId, (int)SaleStatus.InProgress));
			}

			DOBaseCollection result = new DOBaseCollection();
			foreach (DOVehicleAttachmentMeta meta in metas)
			{
				if (exportSpec.IncludedVehicles.Get(meta.VehicleId) != null && result.Get(meta.Id) == null)
				{
					result.Add(meta);
				}
			}
			return result;
		}

		/// <summary>
		/// The attachment that the meta names, with its bytes read from its blob (unless withoutBytes:
		/// the caller then reads them through DownloadBlobImageBytes when it needs them); with
		/// includeOverlay its DynamicAttachment holds the vehicle's poster or overlay applied, as the
		/// other exports make it. Null when the attachment no longer exists.
		/// </summary>
		public DOVehicleAttachment SelectVehicleAttachment(DOVehicle vehicle, DOVehicleAttachmentMeta vehicleAttachmentMeta, bool includeOverlay, bool withoutBytes = false)
		{
			BRVehicle brVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
			DOVehicleAttachment vehicleAttachment = brVehicle.SelectVehicleAttachment(vehicleAttachmentMeta.VehicleAttachmentId);
			if (vehicleAttachment == null) return null;
			if (!withoutBytes)
			{
				DownloadBlobImageBytes(vehicleAttachment);
			}
			if (includeOverlay)
			{
				byte[] dynamicBytes = brVehicle.GenerateDynamicBytesIfApplicable(vehicle, vehicleAttachmentMeta, false, false);
				if (dynamicBytes != null)
				{
					vehicleAttachment.DynamicAttachment = dynamicBytes;
				}
			}
			return vehicleAttachment;
		}

		/// <summary>
		/// Reads the attachment's bytes from its blob when it holds none yet.
		/// </summary>
		public void DownloadBlobImageBytes(DOVehicleAttachment vehicleAttachment)
		{
			if ((vehicleAttachment.Attachment == null || vehicleAttachment.Attachment.Length == 0) && !string.IsNullOrWhiteSpace(vehicleAttachment.AttachmentUrl))
			{
				new BRVehicle(CurrentUserSession, CurrentConnectionAdapter).PopulateVehicleImageAzureBlob(vehicleAttachment);
			}
		}

		/// <summary>
		/// The vehicle's value for the export field, as the spec's wildcards give it.
		/// </summary>
		public string GetVehicleExportFieldValue(DOExportSpec exportSpec, DOVehicle vehicle, ExportVehicleField field)
		{
			return GetExportVehicleFieldValue(vehicle, field);
		}

		/// <summary>
		/// The vehicle's value for the export field, for an agent that names the environment rather
		/// than its spec.
		/// </summary>
		public string GetVehicleExportFieldValue(BREnvironment environment, DOVehicle vehicle, ExportVehicleField field)
		{
			return GetExportVehicleFieldValue(vehicle, field);
		}

		/// <summary>
		/// The vehicle's images that the spec exports, in their sequence: its attachment metas among
		/// those of the spec's IncludedVehicles, which the caller sets first.
		/// </summary>
		public List<DOVehicleAttachmentMeta> BuildVehicleImageIndex(DOExportSpec exportSpec, DOVehicle vehicle)
		{
			return SelectVehicleAttachmentMetas(exportSpec).OfType<DOVehicleAttachmentMeta>()
				.Where(meta => meta.VehicleId == vehicle.VehicleId)
				.OrderBy(meta => meta.Sequence)
				.ToList();
		}

		/// <summary>
		/// The vehicles whose documents (CIN, summary sheet) the export generates: the spec's
		/// IncludedVehicles, which the caller sets first.
		/// </summary>
		public DOBaseCollection SelectVehicleDcoumentMetas(DOExportSpec exportSpec)
		{
			DOBaseCollection result = new DOBaseCollection();
			result.Add(exportSpec.IncludedVehicles);
			return result;
		}

		/// <summary>
		/// The stock file of an Acme export: a VehicleFile element holding a Vehicle element per
		/// vehicle, with its Identification (Id, stock number, VIN, registration), its description,
		/// year, odometer and price, whether it is hot, its standard features and the ids of its
		/// similar vehicles. The agent appends attachment and document links under each Vehicle.
		/// </summary>
		public byte[] DoFormatVehicleFile(DOExportSpec exportSpec, DOBaseCollection vehicles, ProgressEventHandler progressEventHandler, string title)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("VehicleFile");
			document.AppendChild(root);
			if (!string.IsNullOrEmpty(title))
			{
				root.SetAttribute("Title", title);
			}
			int index = 0;
			foreach (DOVehicle vehicle in vehicles)
			{
				if (progressEventHandler != null)
				{
					progressEventHandler(this, new ProgressEventArgs(index * 100 / vehicles.Count, string.Format("Writing Vehicle ({0} of {1})...", index + 1, vehicles.Count)));
				}
				index++;
				XmlElement vehicleNode = (XmlElement)root.AppendChild(document.CreateElement("Vehicle"));
				XmlElement identification = (XmlElement)vehicleNode.AppendChild(document.CreateElement("Identification"));
				identification.SetAttribute("Id", vehicle.VehicleId.ToString());
				identification.SetAttribute("StockNo", vehicle.StockNo.ToString(CultureInfo.InvariantCulture));
				identification.SetAttribute("VIN", vehicle.VIN);
				identification.SetAttribute("RegNo", vehicle.RegNo);
				AppendFeedElement(vehicleNode, "VehicleClass", OwnName(vehicle.VehicleClass));
				AppendFeedElement(vehicleNode, "Description", vehicle.Description);
				AppendFeedElement(vehicleNode, "Year", vehicle.ManuYear.ToString(CultureInfo.InvariantCulture));
				AppendFeedElement(vehicleNode, "Odometer", vehicle.OdoReading.ToString(CultureInfo.InvariantCulture));
				AppendFeedElement(vehicleNode, "Price", vehicle.RetailPriceAmount.ToString(CultureInfo.InvariantCulture));
				AppendFeedElement(vehicleNode, "IsHot", vehicle.IsHot ? "true" : "false");
				XmlNode features = vehicleNode.AppendChild(document.CreateElement("StandardFeatures"));
				foreach (DOBase feature in vehicle.StandardFeatures)
				{
					AppendFeedElement(features, "Feature", feature.Name);
				}
				XmlNode similarVehicles = vehicleNode.AppendChild(document.CreateElement("SimilarVehicles"));
				foreach (DOVehicle similar in vehicle.SimilarVehicles)
				{
					AppendFeedElement(similarVehicles, "VehicleId", similar.VehicleId.ToString());
				}
			}
			return Encoding.UTF8.GetBytes(document.OuterXml);
		}

		/// <summary>
		/// The fixed configuration of an Acme export, as JSON: the vehicle lookups that the stock
		/// file's vehicles refer to, each list of id, code and name.
		/// </summary>
		public byte[] DoFormatConfigFixFile()
		{
			var config = new Dictionary<string, object>();
			foreach (LookupExternalCollection collection in new[] { LookupExternalCollection.VehicleManufacturer, LookupExternalCollection.VehicleModel, LookupExternalCollection.VehicleBodyStyle, LookupExternalCollection.VehicleFuelType, LookupExternalCollection.VehicleTransmission, LookupExternalCollection.VehicleColorExterior })
			{
				config[OwnName(collection)] = BREnvironment.SelectLookupExternalCollectionAdmin(VehicleClass.Any, collection)
					.OfType<DOLookupExternal>().Select(lookup => new { Id = lookup.Id, Code = lookup.Code, Name = lookup.Name }).ToList();
			}
			return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(config, Newtonsoft.Json.Formatting.Indented));
		}

		/// <summary>
		/// The dealership configuration of an Acme export, as JSON: each dealership with its id,
		/// name, reference and contact details.
		/// </summary>
		public byte[] DoFormatConfigDealershipFile()
		{
			var dealerships = new BRCompany(CurrentUserSession, CurrentConnectionAdapter).SelectDealershipsAdmin()
				.OfType<DOContactBase>()
				.Select(dealership => new { Id = dealership.Id, Name = dealership.Name, Reference = dealership.Reference, Phone = dealership.Phone, Email = dealership.PrimaryEmail, Website = dealership.Website, Address = dealership.PhysicalAddress1, Suburb = dealership.PhysicalSuburb, PostCode = dealership.PhysicalPostCode })
				.ToList();
			return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { Dealerships = dealerships }, Newtonsoft.Json.Formatting.Indented));
		}

		// A value by its own name, the first member declared with it (ToString may give any other name of it).
		private static string OwnName(Enum value)
		{
			return value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).FirstOrDefault(field => value.Equals(field.GetValue(null)))?.Name ?? value.ToString();
		}

		private static void AppendFeedElement(XmlNode parent, string name, string value)
		{
			parent.AppendChild(parent.OwnerDocument.CreateElement(name)).InnerText = value ?? string.Empty;
		}
	}
}
