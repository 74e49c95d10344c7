/*
 * Builds vehicle image attachments and manages imported-vehicle hold records. Image creation reads
 * raw bytes from a path, then renders a JPEG thumbnail and a full image in a configured format
 * from the same bytes, and numbers the result after the vehicle's existing images. Hold records
 * are loaded either all at once or through an unprocessed filter, can be narrowed by text and
 * chassis searches, and each one is then filled in with lookups, currency display and supplier
 * through one shared helper. Saves wrap the data-access save in a transaction that is committed or
 * rolled back using the flag returned by BeginTransaction. Feature attributes are first mapped to
 * standard lookups, and anything still unmapped is tried against the exterior, interior and
 * mechanical lookup lists in that order.
 */
using Welvorio.Package.Core.DataObjects;
using System;
using System.Collections.Generic;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;

namespace Welvorio.Package.Core.BusinessRules
{

  public partial class BRVehicle : GarveRo.Core.BusinessRules.BRBase
	{
    /// <summary>
    /// Gets the name and the bytes from the path, then hands both to the byte-array overload, so
    /// files and in-memory bytes go through the same image work.
    /// </summary>
    public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle, string imagePath)
    {
      // Strip off any duplicate file name suffix that we may have added during save
      string imageName = Path.GetFileName(imagePath);
      // Everything from the first occurrence of the suffix to the end of the name is cut, so if
      // the suffix comes before the extension, the extension is dropped too.
      if (imageName.Contains(FileHelper.CopySuffix))
        imageName = imageName.Substring(0, imageName.IndexOf(FileHelper.CopySuffix));

      //Special Case - The Url or Path passed in may be to a unc Path that requires credentials to access it. We get the file with background impersonation of the generic 
      // account here.
      FileRetriever.GenericFileRetriever generFile = new FileRetriever.GenericFileRetriever(this.BREnvironment.SelectConfigGeneral());
      byte[] imageBytes = generFile.RetrieveBytes(imagePath);

      return CreateVehicleImage(vehicle, imageBytes , imageName);
    }

    /// <summary>
    /// Renders two versions from the same source bytes. One is a JPEG thumbnail at the configured
    /// thumb size, stored in Attachment. The other is a full image at the configured full size and
    /// format, stored in FullAttachment.Attachment.
    /// </summary>
    public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle, byte[] imageBytes, string imageName)
    {
      ImageHelper imageHelp = new ImageHelper();
      DOConfigImage imageConfig = this.BREnvironment.SelectConfigImage();

      DOVehicleAttachment thumbImage = CreateVehicleImage(vehicle);

      // First create the Thumbnail and save it.
      Bitmap thumbBmp = imageHelp.CreateThumbnail(imageBytes, new Size(imageConfig.DefThumbWidth, imageConfig.DefThumbHeight));
      MemoryStream thumbStream = new MemoryStream();
      thumbBmp.Save(thumbStream, ImageFormat.Jpeg);
      Byte[] thumbAndFullImageConfigBytes = new Byte[thumbStream.Length];
      // Save leaves the stream at its end, so the position is reset before reading; without this,
      // Read would copy nothing and the array would stay all zeros.
      thumbStream.Position = 0;
      thumbStream.Read(thumbAndFullImageConfigBytes, 0, (Int32)thumbStream.Length);
      thumbImage.Attachment = thumbAndFullImageConfigBytes;

      // Now create the full image and save it to a Byte[] to get the bytes before we save to file
      Bitmap thumbFullBmp = imageHelp.CreateThumbnail(imageBytes, new Size(imageConfig.DefFullWidth, imageConfig.DefFullHeight));
      MemoryStream thumbFullStream = new MemoryStream();
      // The format comes from the image configuration's DefImageFormat rather than a fixed JPEG,
      // so the full image may use a different format from the thumbnail.
      thumbFullBmp.Save(thumbFullStream, new ImageFormat(imageConfig.DefImageFormat));
      Byte[] fullImageBytes = new Byte[thumbFullStream.Length];
      thumbFullStream.Position = 0;
      thumbFullStream.Read(fullImageBytes, 0, (Int32)thumbFullStream.Length);
      // Relies on the attachment created above already having a non-null FullAttachment.
      thumbImage.FullAttachment.Attachment = fullImageBytes;

      thumbImage.FileName = imageName;
      thumbImage.Name = imageName;
      // Numbering continues from the current image count. With no images the new one gets 1 and
      // becomes the Poster; with two existing it gets 3 and is a regular Image. The count is only
      // read here, so two calls made before either result is added both get the same Sequence.
      thumbImage.Sequence = vehicle.VehicleImages.Count+1;
      if (thumbImage.Sequence==1)
        thumbImage.AttachmentType = AttachmentType.Poster; // First image will be the Poster / Default Image by default
      else
        thumbImage.AttachmentType = AttachmentType.Image;  // Regular Image otherwise

      return thumbImage;
    }


    /// <summary>
    /// Create a Multi-thumb for the DOVehicleAttachment as well.
    /// </summary>
    /// <returns></returns>
    private DOVehicleAttachment CreateVehicleImage(DOVehicleAttachment vehicleThumb)
    {
      // Builds an unsaved Thumb-type attachment for the same vehicle, with ParentId pointing at
      // the given attachment's own id.
      DOVehicleAttachment multiThumb = new DOVehicleAttachment();

      multiThumb.VehicleId = vehicleThumb.VehicleId;
      multiThumb.ParentId = vehicleThumb.VehicleAttachmentId;
      multiThumb.AttachmentType = AttachmentType.Thumb;

      return multiThumb;
    }

    public void RefreshVehicleImage(DOVehicle vehicle, DOAttachmentBase thumbImage)
    {
      // The poster result is computed once and shared by reference with the full attachment, so
      // both carry the same dynamic content; the null check lets attachments without a full
      // version through.
      thumbImage.DynamicAttachment = this.ApplyVehiclePoster(vehicle, thumbImage.PosterId);

      // Update the DynamicAttachment of the Full Image as well.
      if (thumbImage.FullAttachment != null)
        thumbImage.FullAttachment.DynamicAttachment = thumbImage.DynamicAttachment;
    }

    public async Task RefreshVehicleImageAsync(DOVehicle vehicle, DOAttachmentBase thumbImage)
    {
      // Performs the same assignments as RefreshVehicleImage.
      thumbImage.DynamicAttachment = this.ApplyVehiclePoster(vehicle, thumbImage.PosterId);

      // Update the DynamicAttachment of the Full Image as well.
      if (thumbImage.FullAttachment != null)
        thumbImage.FullAttachment.DynamicAttachment = thumbImage.DynamicAttachment;
    }

    public DOVehicleImpHold CreateVehicleImpHold(DOExtenSpec extenSpec)
    {
      // Creates an unsaved hold linked only by ExtenSpecId; the ExtenSpec object itself stays
      // unset until SelectInclude loads it. DoorNo and the purchase type get fixed starting
      // values.
      DOVehicleImpHold impHold = new DOVehicleImpHold();
      impHold.ExtenSpecId = extenSpec.ExtenSpecId;
      impHold.DoorNo = -1;
      impHold.PurchaseTypeEnum = VehiclePurchaseType.ImportCarDownloaded;
      return impHold;
    }

    public DOBaseCollection SelectVehicleImpHolds(bool includeProcessed)
    {
      DOBaseCollection impHolds = new DOBaseCollection();

      // When includeProcessed is true every hold is loaded; when false,
      // DOVehicleImpHold.FilterUnprocessed is applied in the data layer.
      if (includeProcessed)
        impHolds.Add(this.DAVehicle.Select(typeof(DOVehicleImpHold)));
      else
        impHolds.Add(this.DAVehicle.SelectWhere(typeof(DOVehicleImpHold), DOVehicleImpHold.FilterUnprocessed));

      foreach (DOVehicleImpHold vehicleImpHold in impHolds)
      {
        // Each hold triggers its own lookup, currency and company queries, so the cost grows with
        // the number of rows returned.
        SelectInclude(vehicleImpHold);
      }

      return impHolds;
    }
 
    private void SelectInclude(DOVehicleImpHold vehicleImpHold)
    {
      // Turns the stored ids into display objects. The supplier is loaded only when its id is set,
      // so a hold with Guid.Empty keeps SupplierContact unchanged.
      vehicleImpHold.ExtenSpec = this.BRInterface.SelectExtensionSpec(vehicleImpHold.ExtenSpecId);

      // Additional Infos:
      vehicleImpHold.EngineSizeUnit = this.BREnvironment.SelectLookupInternal(vehicleImpHold.EngineSizeUnitId);
      vehicleImpHold.OdometerUnit = this.BREnvironment.SelectLookupInternal(vehicleImpHold.OdoUnitId);
      vehicleImpHold.OdometerStatus = this.BREnvironment.SelectLookupInternal(vehicleImpHold.OdoStatusId);

      // Purchase info
      vehicleImpHold.PurchasePriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(this.BREnvironment.SelectCurrency(vehicleImpHold.PurchaseCurrencyId), vehicleImpHold.PurchaseTaxStatusEnum, vehicleImpHold.PurchaseAmount);
      if (vehicleImpHold.SupplierContactId != Guid.Empty)
        vehicleImpHold.SupplierContact = this.BRCompany.SelectCompany(vehicleImpHold.SupplierContactId);
    }

    public void SaveVehicleImpHold(DOVehicleImpHold oldObject, DOVehicleImpHold newObject)
    {
      // The flag from BeginTransaction is passed back to both commit and rollback. On failure the
      // rollback runs and the original exception is rethrown unchanged.
      bool bOwningTransaction = this.DAVehicle.BeginTransaction();
      try
      {
        this.DAVehicle.Save(oldObject, newObject);
        this.DAVehicle.CommitTransaction(bOwningTransaction);
      }
      catch
      {
        this.DAVehicle.RollbackTransaction(bOwningTransaction);
        throw;
      }
    }

    public void SaveVehicleImpHolds(DOBaseCollection oldObjects, DOBaseCollection newObjects)
    {
      // Uses the same transaction pattern as the single save, but the whole pair of collections is
      // saved within one begin/commit, with a single rollback if that save fails.
      bool bOwningTransaction = this.DAVehicle.BeginTransaction();
      try
      {
        this.DAVehicle.Save(oldObjects, newObjects);
        this.DAVehicle.CommitTransaction(bOwningTransaction);
      }
      catch
      {
        this.DAVehicle.RollbackTransaction(bOwningTransaction);
        throw;
      }
    }

    public DOBaseCollection SearchVehicleImpHolds(string query, bool includeProcessed)
    {
      // Parse search for special handling
      string match;
      string chassis;
      // SplitQuery divides the text into a general part and a chassis part. Either may come back
      // null or empty, and each non-empty part adds its own filter.
      StringHelper.SplitQuery(query, out match, out chassis);

      DOBaseCollection impHolds = new DOBaseCollection();

      if (includeProcessed)
        impHolds.Add(this.DAVehicle.Select(typeof(DOVehicleImpHold)));
      else
        impHolds.Add(this.DAVehicle.SelectWhere(typeof(DOVehicleImpHold), DOVehicleImpHold.FilterUnprocessed));

      // filter by stock number, model, brand
      if (match != null && match.Length > 0)
        impHolds = impHolds.GetItems<DOVehicleImpHold>(delegate (DOVehicleImpHold ih)
        {
          // Uses AllWords with StartsWith across Reference, Model and Manu, whereas the chassis
          // filter below uses AnyWord against ChassisNo alone.
          return StringHelper.Match(match, new string[] { ih.Reference, ih.Model, ih.Manu }, StringHelper.MatchType.AllWords, StringHelper.MatchMode.StartsWith);
        });

      // filter by chassis
      if (chassis != null && chassis.Length > 0)
        impHolds = impHolds.GetItems<DOVehicleImpHold>(delegate (DOVehicleImpHold ih)
        {
          // Runs on the collection already narrowed by the general filter, so when both parts are
          // given, a hold must pass both filters.
          return StringHelper.Match(chassis, new string[] { ih.ChassisNo }, StringHelper.MatchType.AnyWord, StringHelper.MatchMode.StartsWith);
        });

      // Lookups run after filtering, so only holds that survive the filters pay for them.
      foreach (DOVehicleImpHold vehicleImpHold in impHolds)
      {
        SelectInclude(vehicleImpHold);
      }

      return impHolds;
    }

    // WEB-661: Map extended attributes to standard lookups by matching code to seed data code specified. Match any incomers that are missing and return them as array to try import / mapping fallback below.
    private List<string> MapStandardLookups(List<string> customAttributesAvailable, DOVehicle vehicle)
    {
      // Attributes that BRIntelligence maps directly are dropped. The rest go through the three
      // external lookup lists in order, each pass getting only what the previous pass left.
      // Example: for [A, B, C], where A maps to a standard lookup and B is found among exterior
      // attributes, only C reaches the interior and mechanical passes, and C is returned if
      // neither finds it.
      List<string> remainingAttributes = new List<string>();
      foreach (string customAttribute in customAttributesAvailable)
      {
        if (this.BRIntelligence.MapFeatureToStandardLookup(customAttribute, vehicle) == false)
          remainingAttributes.Add(customAttribute);
      }

      remainingAttributes = this.ImportVehicleAttributes(remainingAttributes, vehicle, LookupExternalCollection.VehicleExteriorAttribute);
      remainingAttributes = this.ImportVehicleAttributes(remainingAttributes, vehicle, LookupExternalCollection.VehicleInteriorAttribute);
      remainingAttributes = this.ImportVehicleAttributes(remainingAttributes, vehicle, LookupExternalCollection.VehicleMechanicalAttribute);

      return remainingAttributes;
    }

    private List<string> ImportVehicleAttributes(List<string> customAttributesAvailable, DOVehicle vehicle, LookupExternalCollection vehicleAttributeType)
    {
      List<Guid> matchedAttributeIds = new List<Guid>();
      List<string> ignoredAttributes = new List<string>();
      foreach (string customAttribute in customAttributesAvailable)
      {
        // Entries that are empty after trimming are skipped and never returned, and any names
        // returned are the trimmed ones.
        string sanitizedAttribute = customAttribute.Trim(); // some retailers have put spaces still trailing the value
        if (sanitizedAttribute.Length > 0)
        {
          bool isMatched = false;
          // Searches by the vehicle's class, the collection being tried and the trimmed text; a
          // null result leaves the attribute unmatched.
          DOLookupExternal lookupExt = this.BREnvironment.SelectLookupExternal(vehicle.VehicleClass, vehicleAttributeType, sanitizedAttribute, false, false, null);
          if (lookupExt != null)
          {
            matchedAttributeIds.Add(lookupExt.Id);
            // Chooses the feature id list that matches the collection being searched; a found
            // lookup counts as matched even for a collection type not listed here.
            switch (vehicleAttributeType)
            {
              case LookupExternalCollection.VehicleExteriorAttribute:
                vehicle.ExteriorFeatureIds.Append(lookupExt.Id);
                break;
              case LookupExternalCollection.VehicleInteriorAttribute:
                vehicle.InteriorFeatureIds.Append(lookupExt.Id);
                break;
              case LookupExternalCollection.VehicleMechanicalAttribute:
                vehicle.MechanicalFeatureIds.Append(lookupExt.Id);
                break;
            }
            isMatched = true;
          }

          if (isMatched == false)
            ignoredAttributes.Add(sanitizedAttribute);
        }
      }

      // Returns only the unmatched names, so the caller can feed them straight into the next
      // collection's pass.
      return ignoredAttributes;
    }
  }
}
