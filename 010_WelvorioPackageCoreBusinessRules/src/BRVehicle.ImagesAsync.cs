/*
 * Loads a vehicle's image attachments and fills in their image bytes, either by rendering a poster
 * for the vehicle or by downloading the stored attachment. PopulateVehicleImageAttachmentsAsync
 * selects the attachment records, starts one task per attachment and waits for them all. It can
 * then select the full-size records, link each one to its parent image and load those as well.
 * Poster rendering goes through the ApplyVehiclePosterAsync overloads, which resolve the lookup
 * record by id and run ApplyVehiclePosterCore on an STA task.
 */
namespace Welvorio.Package.Core.BusinessRules
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;



  using GarveRo.Core.BusinessRules;
  using GarveRo.Core.Common;
  using GarveRo.Core.Common.Exceptions;
  using GarveRo.Core.DataAccess;
  using GarveRo.Core.DataObjects;

  using Welvorio.Package.Core.DataObjects;

  using Welvorio.Utilities.Common.Text;
  using Welvorio.Utilities.Common.Thread;

  public partial class BRVehicle : BRBase
  {
    #region Internal Methods

    /// <summary>
    /// When the calling thread is not STA, the result of StartSTATask is taken directly; on an STA
    /// thread the async variant is awaited instead.
    /// </summary>
    private async Task<byte[]> ApplyVehiclePosterAsync(DOVehicle vehicle, DOLookupExternal lookupExternal, ImageSizeType imageSize, int logoCorner)
    {
      DOConfigImage configImage = a().SelectConfigImage();
      byte[] returnBytes = null;

      if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
      {
        returnBytes = TaskHelper.StartSTATask(() => ApplyVehiclePosterCore(vehicle, lookupExternal, imageSize, logoCorner));
      }
      else
      {
        returnBytes = await TaskHelper.StartSTATaskAsync(() => ApplyVehiclePosterCore(vehicle, lookupExternal, imageSize, logoCorner));
      }
      return returnBytes;
    }

    #endregion Internal Methods

    #region Public Methods

    /// <summary>
    /// loadImage controls whether bytes are fetched at all, and mergeFullImage adds a second pass
    /// over the full-size attachments.
    /// </summary>
    public async Task PopulateVehicleImageAttachmentsAsync(DOVehicle vehicle, bool loadImage, bool mergeFullImage)
    {
      // Replaces the vehicle's image collection with the attachment records selected by vehicle
      // id.
      vehicle.VehicleImages.Set(A().SelectWhere(typeof(DOVehicleAttachment), SqlMethodHelper.GetVehicleAttachmentsByParentId, vehicle.VehicleId));

      if (loadImage)
      {
        List<Task> attachmentTasks = new List<Task>();

        foreach (DOVehicleAttachment vehicleAttachment in vehicle.VehicleImages)
        {
          // A non-empty PosterId wins even when a URL is also set. An attachment with neither is
          // left without bytes.
          if (vehicleAttachment.PosterId != Guid.Empty)
          {
            attachmentTasks.Add(PopulateVehicleImageApplyPosterAsync(vehicle, vehicleAttachment, false));
          }
          else if (!string.IsNullOrWhiteSpace(vehicleAttachment.AttachmentUrl))
          {
            attachmentTasks.Add(PopulateVehicleImageAzureBlobAsync(vehicleAttachment));
          }
        }

        try
        {
          // WhenAll rethrows only after every task ends, so the catch drops the failures while
          // successful attachments keep their bytes.
          await Task.WhenAll(attachmentTasks);
        }
        catch (Exception)
        {
          // ignored images with errors
        }
      }

      // Set even when some loads failed or loadImage was false.
      vehicle.VehicleImagesLoaded = true;

      // An empty collection returns here, so the query below always gets at least one id.
      if (!mergeFullImage || vehicle.VehicleImages.Count <= 0) return;

      List<Task> fullImageTasks = new List<Task>();
      DOBaseCollection fullVehicleImageCollection = A().SelectWhere(typeof(DOVehicleAttachment), SqlMethodHelper.GetVehicleAttachmentsByIdsWhereAttachmentNotNull, vehicle.VehicleImages.Ids);

      foreach (DOVehicleAttachment fullVehicleImage in fullVehicleImageCollection)
      {
        // Each full record is matched back to its image through ParentId. Records with no matching
        // image are skipped.
        DOVehicleAttachment vehicleImage = (DOVehicleAttachment)vehicle.VehicleImages.Get(fullVehicleImage.ParentId);
        if (vehicleImage == null) continue;
        
        vehicleImage.FullAttachment = fullVehicleImage;

        // Without loadImage, full attachments are linked but their bytes are not loaded.
        if (!loadImage) continue;

        if (vehicleImage.PosterId != Guid.Empty)
        {
          fullImageTasks.Add(PopulateVehicleImageApplyPosterAsync(vehicle, vehicleImage, true));
        }
        else if (!string.IsNullOrWhiteSpace(vehicleImage.FullAttachment.AttachmentUrl))
        {
          fullImageTasks.Add(PopulateVehicleImageAzureBlobAsync(vehicleImage.FullAttachment));
        }
      }

      // Unlike in the first pass, failures here propagate to the caller.
      await Task.WhenAll(fullImageTasks);
    }

    /// <summary>
    /// The downloaded bytes are passed to PopulateVehicleImageAttachmentAndDownloadURL.
    /// </summary>
    public async Task PopulateVehicleImageAzureBlobAsync(DOVehicleAttachment vehicleAttachment)
    {
      byte[] responseResults = await E().DownloadVehicleAttachmentAsync(vehicleAttachment);
      PopulateVehicleImageAttachmentAndDownloadURL(vehicleAttachment, responseResults);
    }

    #endregion Public Methods

    #region Injected Methods

    /// <summary>
    /// Throws ValidationException before any rendering when no lookup record exists for postId.
    /// </summary>
    public async Task<byte[]> ApplyVehiclePosterAsync(DOVehicle vehicle, Guid postId, ImageSizeType imageSize, int logoCorner)
    {
      DOLookupExternal lookupExternal = a().SelectLookupExternal(postId);

      if (lookupExternal is null)
      {
        throw new ValidationException(SR.ExceptionVehicleRecordNotFound);
      }

      return await ApplyVehiclePosterAsync(vehicle, lookupExternal, imageSize, logoCorner);
    }

    public async Task<byte[]> ApplyVehiclePosterAsync(DOVehicle vehicle, Guid postId)
    {
      // The defaults are the large size and logo corner 0.
      return await ApplyVehiclePosterAsync(vehicle, postId, ImageSizeType.Large, 0);
    }

    private async Task PopulateVehicleImageApplyPosterAsync(DOVehicle vehicle, DOVehicleAttachment vehicleAttachment, bool mergeFullImage)
    {
      // For the full image, the poster is rendered synchronously and stored only on
      // FullAttachment, so the image's own DynamicAttachment stays unchanged.
      if (mergeFullImage)
      {
        vehicleAttachment.FullAttachment.DynamicAttachment = ApplyVehiclePoster(vehicle, vehicleAttachment.PosterId);
        return;
      }

      vehicleAttachment.DynamicAttachment = await ApplyVehiclePosterAsync(vehicle, vehicleAttachment.PosterId);
    }

    private async Task PopulateVehicleImageApplyPosterAsync(DOVehicle vehicle, DOAttachmentBase vehicleAttachment)
    {
      byte[] returnBytes = await ApplyVehiclePosterAsync(vehicle, vehicleAttachment.PosterId);
      vehicleAttachment.DynamicAttachment = returnBytes;

      // The full attachment gets the same byte array rather than a second rendering.
      if (vehicleAttachment.FullAttachment != null)
      {
        vehicleAttachment.FullAttachment.DynamicAttachment = vehicleAttachment.DynamicAttachment;
      }
    }

    #endregion Injected Methods
  }
}
