/*
 * Fills vehicle data objects after loading by turning stored ids into lookup, contact, image and
 * payment objects and by building price display text. PopulateVehicle resolves one vehicle's ids
 * through BREnvironment and BRCompany. The collection overloads run it over each item and, when
 * recursive, pass the same collection on with VehicleData.CurrentUserSubscription. The image
 * methods load thumbnail attachments by vehicle id, can add full images linked through ParentId,
 * and fill bytes from a poster or a blob download. The primary image methods reuse the loaded
 * thumbnails when VehicleImagesLoaded is set, so calling PopulateVehicleImages first saves a
 * query.
 */
namespace Welvorio.Package.Core.BusinessRules
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;
  using System.Threading.Tasks;
  using GarveRo.Core.BusinessRules;
  using GarveRo.Core.Common;
  using GarveRo.Core.DataAccess;
  using GarveRo.Core.DataObjects;
  using Welvorio.Package.Core.DataAccess;
  using Welvorio.Package.Core.DataObjects;
  using Welvorio.Utilities.Common;
  using Welvorio.Utilities.Common.Resources;
  using Welvorio.Utilities.Common.Text;

  public partial class BRVehicle : BRBase
  {
    /// <summary>
    /// Filter names passed to DAVehicle.SelectWhere: thumbnails by vehicle id, the primary
    /// thumbnail by vehicle id, child full images by thumbnail id, and vehicles by an id list.
    /// </summary>
    private const string WHERE_VEHICLE_ATTACHMENT_CONDITION = DOVehicleAttachment.FilterVehicleImageThumbs;
    private const string WHERE_VEHICLE_PRIMARY_IMAGE_CONDITION = DOVehicleAttachment.FilterVehicleImageThumbsPrimary;
    private const string WHERE_VEHICLE_FULL_IMAGE_CONDITION = DOVehicleAttachment.FilterVehicleChildImages;
    private const string WHERE_VEHICLE_ID_CONDITION = DOVehicle.FilterIds;
    /// <summary>
    /// Stored procedure run by SearchVehicleAttachmentSummaries, which passes it a CSV string of
    /// vehicle ids.
    /// </summary>
    private const string PROCEDURE_VEHICLE_ATTACHMENT_SUMMARY_SEARCH = "VehicleAttachmentSummarySearch";
    /// <summary>
    /// Resource key of the bitmap used by PopulateVehiclePrimaryImage when no image bytes exist.
    /// </summary>
    private const string NO_IMAGE_RESOURCE_NAME = nameof(ClientImages.VehicleNoImage);

    /// <summary>
    /// Resolves each stored id on the vehicle into its lookup object, using internal or external
    /// lookups as each field requires, then builds the price texts and the feature lists.
    /// configContainer supplies the base currency and the ageing method. recursive only decides
    /// whether the status supplier contact is loaded.
    /// </summary>
    public void PopulateVehicle(DOVehicle vehicle, DOConfigContainer configContainer, bool recursive)
    {
      vehicle.Company = this.BRCompany.SelectDealership(vehicle.CompanyId);
      vehicle.VehicleStatus = this.BREnvironment.SelectLookupInternal(vehicle.VehicleStatusId);
      vehicle.VehicleManufacturer = this.BREnvironment.SelectLookupExternal(vehicle.ManuId);
      vehicle.VehicleModel = this.BREnvironment.SelectLookupExternal(vehicle.ModelId);
      vehicle.VehicleVariant = this.BREnvironment.SelectLookupExternal(vehicle.VariantId);
      vehicle.BodyStyle = this.BREnvironment.SelectLookupExternal(vehicle.BodyStyleId);
      vehicle.PurchaseType = this.BREnvironment.SelectLookupInternal(vehicle.PurchaseTypeId);
      vehicle.ExtColor1 = this.BREnvironment.SelectLookupExternal(vehicle.ExtColor1Id);
      vehicle.ExtColor2 = this.BREnvironment.SelectLookupExternal(vehicle.ExtColor2Id);
      vehicle.IntColor1 = this.BREnvironment.SelectLookupExternal(vehicle.IntColor1Id);
      vehicle.EngineSizeUnit = this.BREnvironment.SelectLookupInternal(vehicle.EngineSizeUnitId);
      vehicle.EngineType1 = this.BREnvironment.SelectLookupExternal(vehicle.EngineType1Id);
      vehicle.FuelType1 = this.BREnvironment.SelectLookupExternal(vehicle.FuelType1Id);
      vehicle.FuelType2 = this.BREnvironment.SelectLookupExternal(vehicle.FuelType2Id);
      vehicle.Transmission = this.BREnvironment.SelectLookupExternal(vehicle.TransmissionId);
      vehicle.DriveSystem = this.BREnvironment.SelectLookupExternal(vehicle.DriveSystemId);
      vehicle.OdometerUnit = this.BREnvironment.SelectLookupInternal(vehicle.OdoUnitId);
      vehicle.OdometerStatus = this.BREnvironment.SelectLookupInternal(vehicle.OdoStatusId);
      vehicle.PrevOwnerType = this.BREnvironment.SelectLookupInternal(vehicle.PrevOwnerTypeId);
      vehicle.SeatMaterial = this.BREnvironment.SelectLookupExternal(vehicle.SeatMaterialId);
      vehicle.IntTrim = this.BREnvironment.SelectLookupExternal(vehicle.IntTrimId);
      vehicle.WheelComp = this.BREnvironment.SelectLookupExternal(vehicle.WheelCompId);

      // Single-line price text: the three indicators plus the currency and tax text, laid out by
      // CONST_DISPLAY_FORMAT. The same currency and tax text is built again below for the
      // multi-line version.
      vehicle.EffectiveRetailPriceDisplay = String.Format(ConfigIndicators.CONST_DISPLAY_FORMAT, vehicle.SpecialPriceIndicator, vehicle.OnRoadCostsIndicator, vehicle.CleanVehicleFeeIndicator, this.BREnvironment.GetCurrencyTaxDisplay(configContainer.ConfigGeneral.BaseCurrency, vehicle.EffectiveRetailPriceTaxStatusEnum, vehicle.EffectiveRetailPriceAmount, CurrencyTaxDisplayOptions.DrillIn));

      // Multi-line price text, in order: an optional special price title, the price, and optional
      // on-road cost and clean vehicle fee titles. For example, a special price with on-road costs
      // and no fee gives three lines.
      List<string> effectivePriceDetails = new List<string>();

      if (vehicle.HasSpecialPrice)
      {
        effectivePriceDetails.Add(ApplicationText.GetText(ApplicationTextEnum.VehicleSpecialPriceTitle));
      }
      effectivePriceDetails.Add(this.BREnvironment.GetCurrencyTaxDisplay(configContainer.ConfigGeneral.BaseCurrency, vehicle.EffectiveRetailPriceTaxStatusEnum, vehicle.EffectiveRetailPriceAmount, CurrencyTaxDisplayOptions.DrillIn));
      if (vehicle.HasOnRoadCosts)
      {
        effectivePriceDetails.Add(ApplicationText.GetText(ApplicationTextEnum.VehicleOnRoadCostsTitle));
      }
      // The clean vehicle fee title appears here only when the fee is inclusive. The marketing
      // text shows it only when it is not inclusive, so a vehicle with the fee shows it in exactly
      // one of the two texts.
      if ((vehicle.AdminFlagsIsCleanVehicleFeeInclusive) && (vehicle.HasCleanVehicleFee))
      {
        effectivePriceDetails.Add(ApplicationText.GetText(ApplicationTextEnum.VehicleCleanVehicleFeeTitle));
      }

      vehicle.EffectiveRetailPriceDisplayEx = String.Join(Environment.NewLine, effectivePriceDetails);

      // Marketing text is built only for a tax status that can carry a numeric amount and a
      // positive amount. With a supported status but a zero or negative amount, the property is
      // left as it was.
      if (DOTaxStatus.CanSupportNumericAmount(vehicle.RetailPriceTaxStatusEnum))
      {
        if (vehicle.EffectiveRetailPriceAmount > 0)
        {
          vehicle.EffectiveRetailPriceDisplayMarketing = this.GetVehicleRetailPriceTextMarketing(vehicle);
        }
      }
      else
      {
        vehicle.EffectiveRetailPriceDisplayMarketing = String.Empty; // Cannot support numeric amount
      }

      // Each list is cleared first so that repeated calls do not duplicate entries. Ids whose
      // lookup returns null are skipped, so a list can hold fewer lookups than there are ids.
      vehicle.ExteriorFeatureLookups.Clear();
      foreach (var lookupId in vehicle.ExteriorFeatureIds)
      {
        DOLookupExternal lookup = this.BREnvironment.SelectLookupExternal(lookupId);
        if (lookup != null)
        {
          vehicle.ExteriorFeatureLookups.Add(lookup);
        }
      }

      vehicle.InteriorFeatureLookups.Clear();
      foreach (var lookupId in vehicle.InteriorFeatureIds)
      {
        DOLookupExternal lookup = this.BREnvironment.SelectLookupExternal(lookupId);
        if (lookup != null)
        {
          vehicle.InteriorFeatureLookups.Add(lookup);
        }
      }

      vehicle.MechanicalFeatureLookups.Clear();
      foreach (var lookupId in vehicle.MechanicalFeatureIds)
      {
        DOLookupExternal lookup = this.BREnvironment.SelectLookupExternal(lookupId);
        if (lookup != null)
        {
          vehicle.MechanicalFeatureLookups.Add(lookup);
        }
      }

      vehicle.VehicleAgeingMethod = configContainer.VehicleAgeingMethod;

      // The supplier contact is loaded only when recursive is set and an id exists. It is loaded
      // with recursive: false.
      if ((recursive) && (vehicle.VehicleStatusSupId != Guid.Empty))
      {
        vehicle.VehicleStatusSup = this.BRCompany.SelectContactBase(vehicle.VehicleStatusSupId, recursive: false);
      }
    }

    /// <summary>
    /// Formats CurrencyCodeFormatText with the amount, a no-GST abbreviation only for GSTWithheld,
    /// and a suffix of notes. For example, on-road costs together with a non-inclusive clean fee
    /// give the suffix ", &lt;on-road text&gt;, &lt;fee text&gt;". With no notes the suffix is
    /// empty.
    /// </summary>
    private string GetVehicleRetailPriceTextMarketing(DOVehicleBase vehicle)
    {
      var details = new List<string>();
      if (vehicle.HasOnRoadCosts)
      {
        details.Add(ApplicationText.GetText(ApplicationTextEnum.VehicleOnRoadCostsDisplay));
      }
      if ((!vehicle.AdminFlagsIsCleanVehicleFeeInclusive) && (vehicle.HasCleanVehicleFee))
      {
        details.Add(ApplicationText.GetText(ApplicationTextEnum.VehicleCleanVehicleFeeDisplay));
      }
      string details_display = string.Empty;
      if (details.Count > 0)
      { 
        details_display = $", {String.Join(", ", details)}";
      }
      string result = String.Format
      (
        ApplicationText.GetText(ApplicationTextEnum.CurrencyCodeFormatText),
        vehicle.EffectiveRetailPriceAmount,
        vehicle.EffectiveRetailPriceTaxStatusEnum == TaxStatusEnum.GSTWithheld ? ApplicationText.GetText(ApplicationTextEnum.CurrencyNoGSTAbbreviated4) :  string.Empty,
        details_display
      );
      return result;
    }

    /// <summary>
    /// Lighter fill for search results: it resolves fewer lookups and always loads the supplier
    /// contact when an id exists, since there is no recursive flag. It also sets the tax status
    /// display text, which is empty when SelectTaxStatus returns null.
    /// </summary>
    private void PopulateVehicle(DOVehicleResultLight vehicle, DOConfigContainer configContainer)
    {
      vehicle.VehicleStatus = this.BREnvironment.SelectLookupInternal(vehicle.VehicleStatusId);
      vehicle.ExtColor1 = this.BREnvironment.SelectLookupExternal(vehicle.ExtColor1Id);
      vehicle.EngineSizeUnit = this.BREnvironment.SelectLookupInternal(vehicle.EngineSizeUnitId);
      vehicle.FuelType1 = this.BREnvironment.SelectLookupExternal(vehicle.FuelType1Id);
      vehicle.Transmission = this.BREnvironment.SelectLookupExternal(vehicle.TransmissionId);
      vehicle.OdometerUnit = this.BREnvironment.SelectLookupInternal(vehicle.OdoUnitId);
      vehicle.OdometerStatus = this.BREnvironment.SelectLookupInternal(vehicle.OdoStatusId);
      if (DOTaxStatus.CanSupportNumericAmount(vehicle.RetailPriceTaxStatusEnum))
      {
        if (vehicle.EffectiveRetailPriceAmount > 0)
        {
          vehicle.EffectiveRetailPriceDisplayMarketing = this.GetVehicleRetailPriceTextMarketing(vehicle);
        }
      }
      else
      {
        vehicle.EffectiveRetailPriceDisplayMarketing = String.Empty; // Cannot support numeric amount
      }

      if (vehicle.VehicleStatusSupId != Guid.Empty)
      {
        vehicle.VehicleStatusSup = this.BRCompany.SelectContactBase(vehicle.VehicleStatusSupId, recursive: false);
      }

      var taxStatusOption = this.BREnvironment.SelectTaxStatus(vehicle.EffectiveRetailPriceTaxStatusEnum);
      vehicle.EffectivePriceTaxStatusDisplay = taxStatusOption != null ? taxStatusOption.DisplayString : String.Empty;
    }

    /// <summary>
    /// Loads the config container and fills the whole collection, recursive by default.
    /// </summary>
    public void PopulateVehicles(DOBaseCollection vehicles)
    {
      var configContainer = this.BREnvironment.SelectConfigContainer(false);
      PopulateVehicles(vehicles, configContainer, recursive: true);
    }

    /// <summary>
    /// Same as above, but the caller decides whether the second, subscription-based pass runs.
    /// </summary>
    public void PopulateVehicles(DOBaseCollection vehicles, bool recursive)
    {
      var configContainer = this.BREnvironment.SelectConfigContainer(false);
      PopulateVehicles(vehicles, configContainer, recursive);
    }

    /// <summary>
    /// Each item is cast to DOVehicle, so the collection must hold only that type or the loop
    /// throws InvalidCastException. Vehicles are filled with recursive: false, so supplier contacts
    /// are not loaded here. The recursive flag instead triggers one pass over the whole collection
    /// with VehicleData.CurrentUserSubscription.
    /// </summary>
    private void PopulateVehicles(DOBaseCollection vehicles, DOConfigContainer configContainer, bool recursive)
    {
      foreach (DOVehicle vehicle in vehicles)
      {
        this.PopulateVehicle(vehicle, configContainer, recursive: false);
      }
      if (recursive)
      {
        this.PopulateVehicles(vehicles, VehicleData.CurrentUserSubscription);
      }
    }

    /// <summary>
    /// Casts each item to DOVehicleResultLight and applies the light fill using the given config.
    /// </summary>
    private void PopulateVehicles(DOBaseCollection vehicles, DOConfigContainer configContainer)
    {
      foreach (DOVehicleResultLight vehicle in vehicles)
      {
        this.PopulateVehicle(vehicle, configContainer);
      }
    }

    /// <summary>
    /// Loads thumbnails only and builds their poster or blob bytes.
    /// </summary>
    public void PopulateVehicleImages(DOVehicle vehicle)
    {
      this.PopulateVehicleImages(vehicle, includeFullImages: false, generateDynamicImages: true);
    }

    /// <summary>
    /// Loads thumbnails only; the caller chooses whether poster or blob bytes are built.
    /// </summary>
    public void PopulateVehicleImages(DOVehicle vehicle, bool generateDynamicImages)
    {
      this.PopulateVehicleImages(vehicle, includeFullImages: false, generateDynamicImages: generateDynamicImages);
    }

    /// <summary>
    /// A null vehicle is ignored. Thumbnails replace the VehicleImages contents through Set. For
    /// each image, a poster takes precedence over a blob download, and an image with neither keeps
    /// its current bytes. VehicleImagesLoaded is set before full images are fetched, so the primary
    /// image methods scan this collection instead of querying.
    /// </summary>
    public void PopulateVehicleImages(DOVehicle vehicle, bool includeFullImages, bool generateDynamicImages)
    {
      if (vehicle != null)
      {
        // By default we always load the thumbnail images
        vehicle.VehicleImages.Set(this.DAVehicle.SelectWhere(typeof(DOVehicleAttachment), BRVehicle.WHERE_VEHICLE_ATTACHMENT_CONDITION, vehicle.VehicleId));

        if (generateDynamicImages)
        {
          foreach (DOVehicleAttachment vehicleImage in vehicle.VehicleImages)
          {
            if (vehicleImage.PosterId != Guid.Empty)
            {
              vehicleImage.DynamicAttachment = ApplyVehiclePoster(vehicle, vehicleImage.PosterId);
            }
            else if (!String.IsNullOrWhiteSpace(vehicleImage.AttachmentUrl))
            {
              PopulateVehicleImageAzureBlob(vehicleImage);
            }
          }
        }

        vehicle.VehicleImagesLoaded = true;

        // Full images are skipped when there are no thumbnails, so no query runs with an empty id
        // list.
        if ((includeFullImages) && (vehicle.VehicleImages.Count > 0))
        {
          // One batched query fetches every child image of the thumbnails. Each result is attached
          // to the thumbnail whose id matches its ParentId, and results with no matching thumbnail
          // are dropped.
          DOBaseCollection fullImagesCollection = this.DAVehicle.SelectWhere(
              typeof(DOVehicleAttachment),
              BRVehicle.WHERE_VEHICLE_FULL_IMAGE_CONDITION,
              vehicle.VehicleImages.Ids
            );

          foreach (DOVehicleAttachment fullImage in fullImagesCollection)
          {
            DOVehicleAttachment thumbImage = ((DOVehicleAttachment)vehicle.VehicleImages.Get(fullImage.ParentId));
            if (thumbImage != null)
            {
              thumbImage.FullAttachment = fullImage;
              // The poster check uses the thumbnail's PosterId, while the blob check uses the full
              // image's own URL.
              if (generateDynamicImages)
              {
                if (thumbImage.PosterId != Guid.Empty)
                {
                  thumbImage.FullAttachment.DynamicAttachment = ApplyVehiclePoster(vehicle, thumbImage.PosterId);
                }
                else if (!String.IsNullOrWhiteSpace(thumbImage.FullAttachment.AttachmentUrl))
                {
                  PopulateVehicleImageAzureBlob(thumbImage.FullAttachment);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Follows the same steps as PopulateVehicleImages but awaits blob downloads one after another.
    /// The SelectWhere and ApplyVehiclePoster calls stay synchronous inside the thread pool task.
    /// Any change here must be mirrored in the synchronous version.
    /// </summary>
    public async Task PopulateVehicleImagesAsync(DOVehicle vehicle, bool includeFullImages, bool generateDynamicImages)
    {
      await Task.Run(async () =>
      {
        await Task.Yield();

        if (vehicle != null)
        {
          // By default we always load the thumbnail images
          vehicle.VehicleImages.Set(this.DAVehicle.SelectWhere(typeof(DOVehicleAttachment), BRVehicle.WHERE_VEHICLE_ATTACHMENT_CONDITION, vehicle.VehicleId));

          if (generateDynamicImages)
          {
            foreach (DOVehicleAttachment vehicleImage in vehicle.VehicleImages)
            {
              if (vehicleImage.PosterId != Guid.Empty)
              {
                vehicleImage.DynamicAttachment = ApplyVehiclePoster(vehicle, vehicleImage.PosterId);
              }
              else if (!String.IsNullOrWhiteSpace(vehicleImage.AttachmentUrl))
              {
                await this.PopulateVehicleImageAzureBlobAsync(vehicleImage);
              }
            }
          }

          vehicle.VehicleImagesLoaded = true;

          if ((includeFullImages) && (vehicle.VehicleImages.Count > 0))
          {
            var fullImagesCollection = this.DAVehicle.SelectWhere(
              typeof(DOVehicleAttachment),
              BRVehicle.WHERE_VEHICLE_FULL_IMAGE_CONDITION,
              vehicle.VehicleImages.Ids
            );

            foreach (DOVehicleAttachment fullImage in fullImagesCollection)
            {
              var thumbImage = ((DOVehicleAttachment) vehicle.VehicleImages.Get(fullImage.ParentId));
              if (thumbImage != null)
              {
                thumbImage.FullAttachment = fullImage;
                if (generateDynamicImages)
                {
                  if (thumbImage.PosterId != Guid.Empty)
                  {
                    thumbImage.FullAttachment.DynamicAttachment = ApplyVehiclePoster(vehicle, thumbImage.PosterId);
                  }
                  else if (!String.IsNullOrWhiteSpace(thumbImage.FullAttachment.AttachmentUrl))
                  {
                    await this.PopulateVehicleImageAzureBlobAsync(thumbImage.FullAttachment);
                  }
                }
              }
            }
          }
        }
      });
    }

    public void PopulateVehiclePrimaryImage(DOVehicle vehicle)
    {
      // Defaults: builds poster images, downloads blobs, and adds no fallback image.
      this.PopulateVehiclePrimaryImage(vehicle, generateDynamicImages: true, downloadBlobImage: true);
    }

    public void PopulateVehiclePrimaryImage(DOVehicle vehicle, bool generateDynamicImages)
    {
      // The single flag drives both poster generation and blob download.
      this.PopulateVehiclePrimaryImage(vehicle, generateDynamicImages, generateDynamicImages);
    }

    public void PopulateVehiclePrimaryImage(DOVehicle vehicle, bool generateDynamicImages, bool downloadBlobImage)
    {
      this.PopulateVehiclePrimaryImage(vehicle, generateDynamicImages, downloadBlobImage, includeNoImageFallback: false);
    }

    /// <summary>
    /// When thumbnails are already loaded, it scans them without breaking out of the loop, so the
    /// last PrimaryImage entry wins, or the result is null if there is none. Otherwise it queries
    /// the single primary thumbnail. The full image is fetched only when none is attached yet.
    /// </summary>
    public void PopulateVehiclePrimaryImage(DOVehicle vehicle, bool generateDynamicImages, bool downloadBlobImage, bool includeNoImageFallback)
    {
      if (vehicle.VehicleImagesLoaded)
      {
        vehicle.VehiclePrimaryImage = null;
        foreach (DOVehicleAttachment vehicleImage in vehicle.VehicleImages)
        {
          if (vehicleImage.AttachmentType == AttachmentType.PrimaryImage)
          {
            vehicle.VehiclePrimaryImage = vehicleImage;
          }
        }
      }
      else
      {
        vehicle.VehiclePrimaryImage = (DOVehicleAttachment)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicleAttachment),
          BRVehicle.WHERE_VEHICLE_PRIMARY_IMAGE_CONDITION,
          vehicle.VehicleId);
      }

      if ((vehicle.VehiclePrimaryImage != null) && (vehicle.VehiclePrimaryImage.FullAttachment == null))
      {
        vehicle.VehiclePrimaryImage.FullAttachment = this.SelectVehicleImage(vehicle, vehicle.VehiclePrimaryImage, generateDynamicImages, downloadBlobImage);
      }

      // The fallback guarantees a primary image object and replaces a missing or empty full
      // attachment with the no-image bitmap. If the resource is not a Bitmap, the new full
      // attachment keeps a null Attachment.
      if (includeNoImageFallback)
      {
        if (vehicle.VehiclePrimaryImage == null)
        {
          vehicle.VehiclePrimaryImage = new DOVehicleAttachment();
        }
        if ((vehicle.VehiclePrimaryImage.FullAttachment == null)
          || (vehicle.VehiclePrimaryImage.FullAttachment.Attachment == null)
          || (vehicle.VehiclePrimaryImage.FullAttachment.Attachment.Length == 0))
        {
          vehicle.VehiclePrimaryImage.FullAttachment = new DOVehicleAttachment();
          var noImageBitmap = ClientImages.ResourceManager.GetObject(BRVehicle.NO_IMAGE_RESOURCE_NAME) as Bitmap;
          if (noImageBitmap != null)
          {
            var imageHelper = new ImageHelper();
            vehicle.VehiclePrimaryImage.FullAttachment.Attachment = imageHelper.ConvertImageToBytes(noImageBitmap);
          }
        }
      }
    }

    /// <summary>
    /// Public entry that always builds posters and downloads blobs.
    /// </summary>
    public DOVehicleAttachment SelectVehicleImage(DOVehicle vehicle, DOVehicleAttachment thumbImage)
    {
      return this.SelectVehicleImage(vehicle, thumbImage, generateDynamicImages: true, downloadBlob: true);
    }

    /// <summary>
    /// Queries the one child image of the thumbnail by its VehicleAttachmentId and returns null
    /// when none exists. A poster result is shared by the full image and the thumbnail. A blob
    /// download runs only with no poster and only when downloadBlob is set.
    /// </summary>
    private DOVehicleAttachment SelectVehicleImage(DOVehicle vehicle, DOVehicleAttachment thumbImage, bool generateDynamicImages, bool downloadBlob)
    {
      var fullImage = (DOVehicleAttachment) this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicleAttachment),
        BRVehicle.WHERE_VEHICLE_FULL_IMAGE_CONDITION,
        thumbImage.VehicleAttachmentId);
      if ((generateDynamicImages) && (fullImage != null))
      {
        if (thumbImage.PosterId != Guid.Empty)
        {
          fullImage.DynamicAttachment = ApplyVehiclePoster(vehicle, thumbImage.PosterId);
          thumbImage.DynamicAttachment = fullImage.DynamicAttachment;
        }
        else if ((!String.IsNullOrWhiteSpace(fullImage?.AttachmentUrl)) && (downloadBlob))
        {
          this.PopulateVehicleImageAzureBlob(fullImage);
        }
      }
      return fullImage;
    }

    /// <summary>
    /// Downloads the attachment bytes synchronously and stores them through
    /// PopulateVehicleAttachment.
    /// </summary>
    public void PopulateVehicleImageAzureBlob(DOVehicleAttachment vehicleImage)
    {
      var vehicleImageBytes = this.BRAzure.DownloadVehicleAttachment(vehicleImage);
      PopulateVehicleAttachment(vehicleImage, vehicleImageBytes);
    }

    /// <summary>
    /// Awaits the download on a thread pool task, then stores the bytes the same way.
    /// </summary>
    public async Task PopulateVehicleImageAzureBlobAsync(DOVehicleAttachment vehicleImage)
    {
      await Task.Run(async () => {
        await Task.Yield();
        byte[] vehicleImageBytes = await this.BRAzure.DownloadVehicleAttachmentAsync(vehicleImage);
        PopulateVehicleAttachment(vehicleImage, vehicleImageBytes);
      });
    }

    /// <summary>
    /// Null or empty downloads are ignored, so the attachment keeps its previous bytes and
    /// persistence status.
    /// </summary>
    private static void PopulateVehicleAttachment(DOVehicleAttachment vehicleImage, byte[] vehicleImageBytes)
    {
      if ((vehicleImageBytes != null) && (vehicleImageBytes.Length > 0))
      {
        var preDownloadPersistenceStatus = vehicleImage.PersistenceStatus;
        vehicleImage.Attachment = vehicleImageBytes;
        // Doing the above (setting the attachment bytes) sets the persistence status to "modified"
        // so if it was "new" after retrieving attributes then we need to set it back to "new"
        if (preDownloadPersistenceStatus == ObjectPersistenceStatus.New)
        {
          vehicleImage.SetPersistenceStatusClean(false);
        }
      }
    }

    /// <summary>
    /// Returns DOVehicleAttachmentSummary rows produced by the stored procedure for the given CSV
    /// id string.
    /// </summary>
    public DOBaseCollection SearchVehicleAttachmentSummaries(string vehicleCSVIds)
    {
      return this.DAVehicle.ExecuteProcedureCollection(typeof(DOVehicleAttachmentSummary),
        BRVehicle.PROCEDURE_VEHICLE_ATTACHMENT_SUMMARY_SEARCH,
        vehicleCSVIds);
    }

    /// <summary>
    /// An empty collection returns without any query. The Vehicle or Expired flag loads all related
    /// vehicles in one query, fills their base lookups without recursion, and links each expense to
    /// its vehicle by id. Expired alone therefore still attaches vehicles. The Payment flag loads
    /// all payments for the expense ids in one query and links each one both ways.
    /// </summary>
    public void PopulateVehicleExpenses(DOBaseCollection vehicleExpenses, VehicleExpenseData vehicleExpenseData)
    {
      if (vehicleExpenses.Count > 0)
      {
        DOBaseCollection vehicles = null;
        if (((vehicleExpenseData & VehicleExpenseData.Vehicle) > 0)
        || ((vehicleExpenseData & VehicleExpenseData.Expired) > 0))
        {
          var vehicleIds = vehicleExpenses.GetIds<DOVehicleExp>(vehicleExpense => vehicleExpense.VehicleId);
          vehicles = this.DAVehicle.SelectWhere(typeof(DOVehicle),
            BRVehicle.WHERE_VEHICLE_ID_CONDITION,
            vehicleIds);

          PopulateVehicles(vehicles, recursive: false);

          foreach (DOVehicleExp vehicleExpense in vehicleExpenses)
          {
            var vehicle = (DOVehicle)vehicles.Get(vehicleExpense.VehicleId);
            if (vehicle != null)
            {
              vehicleExpense.Vehicle = vehicle;
            }
          }
        }

        // The expired pass runs only when vehicles were actually loaded and found.
        if (((vehicleExpenseData & VehicleExpenseData.Expired) > 0)
          && (vehicles != null) && (vehicles.Count > 0))
        {
          PopulateVehicles(vehicles, VehicleData.Expired);
        }

        if ((vehicleExpenseData & VehicleExpenseData.Payment) > 0)
        {
          var vehicleExpensePayments = this.DAVehicle.SelectWhere(typeof(DOVehicleExpPayment),
            DOVehicleExpPayment.FilterVehicleExpenses,
            vehicleExpenses.Ids);

          foreach (DOVehicleExpPayment vehicleExpensePayment in vehicleExpensePayments)
          {
            var vehicleExpense = (DOVehicleExp)vehicleExpenses.Get(vehicleExpensePayment.VehicleExpId);
            if (vehicleExpense != null)
            {
              vehicleExpense.VehicleExpensePayments.Add(vehicleExpensePayment);
              vehicleExpensePayment.VehicleExpense = vehicleExpense;
            }
          }
        }
      }
    }

    /// <summary>
    /// Delegates with validate: false and passes recreate through unchanged.
    /// </summary>
    public void PopulateVehicleExpenses(DOVehicle vehicle, bool recreate)
    {
      this.PopulateVehicleExpenses(vehicle, recreate, validate: false);
    }
  }
}
