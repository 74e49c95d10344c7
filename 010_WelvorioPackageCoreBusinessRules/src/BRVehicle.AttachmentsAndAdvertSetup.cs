#region Directives

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using ImageResize = Welvorio.Utilities.Common.Text.ImageResize;

#endregion

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Provides all business rules methods associated with the Vehicle data.
    /// </summary>
    public partial class BRVehicle : BRBase
    {
        /// <summary>
        /// Converts an array of TransmitSMS constant lookup member IDs to the equivalent Welvorio look member IDs.
        /// </summary>
        /// <param name="transmitSmsLookupMemberIds">Specifies the TransmitSMS lookup member IDs.</param>
        /// <returns>Returns the equivalent Welvorio member IDs.</returns>
        private int[] ConvertTransmitSmsLookupMemberIds(int[] transmitSmsLookupMemberIds)
        {
            // Positions that cannot be resolved keep the default value 0.
            int[] memberIds = new int[transmitSmsLookupMemberIds.Length];
            var advertLocations = SelectVehicleAdvertLocations();
            var transmitSmsLookups = SelectTransmitSmsLookupMembers();
            
            for (var i = 0; i < transmitSmsLookupMemberIds.Length; i++)
            {
                // Each incoming ID is first matched to a Welvorio location, then that location's
                // caption is matched by name, ignoring case, against the fixed TransmitSMS table.
                // An ID that fails either match stays 0 in the result, so the output always has
                // the same length and order as the input.
                var advertLocation = advertLocations.GetFirstItem<DOLookupInternal>(location => location.Member == transmitSmsLookupMemberIds[i]);
                if (advertLocation != null)
                {
                    var transmitSmsLookup = transmitSmsLookups.GetFirstItem<DOLookupInternal>(lookup => string.Compare(lookup.Name, advertLocation.Caption, StringComparison.OrdinalIgnoreCase) == 0);
                    if (transmitSmsLookup != null)
                    {
                        memberIds[i] = transmitSmsLookup.Member;
                    }
                }
            }
            return memberIds;
        }

        /// <summary>
        /// Returns the ad connect cache entry.
        /// </summary>
        /// <param name="vehicleAdvertContainer">Specifies the vehicle advert container.</param>
        /// <returns>Returns the ad connect cache entry.</returns>
        private string GetAdConnectCacheEntry(DOVehicleAdvertContainer vehicleAdvertContainer)
        {
            string cacheEntry = string.Empty;

            // A null container gives an empty string. A container with no best prospect, Google or
            // Facebook advert adds nothing for that channel.
            if (vehicleAdvertContainer != null)
            {
                var bestProspect = vehicleAdvertContainer.VehicleAdvertBestProspect;
                if (bestProspect != null)
                {
                    var miscLookups = this.BREnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertDemographicMisc, Guid.Empty, false);
                    // The CSV is split on commas and compared against each member ID as text, so
                    // spaces around the values would stop them from matching. A null CSV is
                    // treated as empty, which gives no locations and not an exception.
                    var locations = SelectVehicleAdvertLocations().GetItems<DOLookupInternal>(lookup => (bestProspect.DemographicCsvLocation ?? string.Empty).Split(',').Contains(lookup.Member.ToString()));
                    // Fragments are appended in a fixed order: demographics first, then Google,
                    // then Facebook. Any change to that order changes every cache entry built from
                    // the same settings.
                    cacheEntry += string.Format(baa.bjd.bg(), locations.Caption);
                    // Each stored mode, gender and age group is matched to its lookup by member.
                    var locationMode = miscLookups.GetFirstItem<DOLookupInternal>(lookup => lookup.Member == (int)bestProspect.DemographicLocationMode);
                    cacheEntry += string.Format(baa.bjd.bH(), locationMode.Caption);
                    var gender = SelectVehicleAdvertGenders().GetFirstItem<DOLookupInternal>(lookup => lookup.Member == (int)bestProspect.DemographicGender);
                    cacheEntry += string.Format(baa.bjd.bh(), gender.Caption);
                    var genderMode = miscLookups.GetFirstItem<DOLookupInternal>(lookup => lookup.Member == (int)bestProspect.DemographicGenderMode);
                    cacheEntry += string.Format(baa.bjd.bI(), genderMode.Caption);
                    var ageGroup = SelectVehicleAdvertAgeGroups().GetFirstItem<DOLookupInternal>(lookup => lookup.Member == (int)bestProspect.DemographicAgeGroup);
                    cacheEntry += string.Format(baa.bjd.bi(), ageGroup.Caption);
                    var ageGroupMode = miscLookups.GetFirstItem<DOLookupInternal>(lookup => lookup.Member == (int)bestProspect.DemographicAgeGroupMode);
                    cacheEntry += string.Format(baa.bjd.bJ(), ageGroupMode.Caption);
                    var interests = SelectVehicleAdvertInterests().GetItems<DOLookupInternal>(lookup => (bestProspect.DemographicCsvInterests ?? string.Empty).Split(',').Contains(lookup.Member.ToString()));
                    cacheEntry += string.Format(baa.bjd.bj(), interests.Caption);
                    var interestsMode = miscLookups.GetFirstItem<DOLookupInternal>(lookup => lookup.Member == (int)bestProspect.DemographicInterestsMode);
                    cacheEntry += string.Format(baa.bjd.bK(), interestsMode.Caption);
                }

                var google = vehicleAdvertContainer.VehicleAdvertGoogle;
                if (google != null)
                {
                    cacheEntry += string.Format(baa.bjd.PH(), google.CurrentStatus);
                    cacheEntry += string.Format(baa.bjd.bk(), google.RequestedStatus);
                    cacheEntry += string.Format(baa.bjd.Ph(), google.RequestedSystemStatus);
                    cacheEntry += string.Format(baa.bjd.bL(), google.MonthlyBudget);
                    cacheEntry += string.Format(baa.bjd.bl(), google.CostPerClickAmount);
                }

                var facebook = vehicleAdvertContainer.VehicleAdvertFacebook;
                if (facebook != null)
                {
                    cacheEntry += string.Format(baa.bjd.PI(), facebook.CurrentStatus);
                    cacheEntry += string.Format(baa.bjd.bm(), facebook.RequestedStatus);
                    cacheEntry += string.Format(baa.bjd.Pi(), facebook.RequestedSystemStatus);
                    cacheEntry += string.Format(baa.bjd.bN(), facebook.MonthlyBudget);
                    cacheEntry += string.Format(baa.bjd.bn(), facebook.CostPerClickAmount);
                }
            }

            return cacheEntry;
        }

        /// <summary>
        /// Returns a data object collection containing lookup member IDs and the associated captions of the member IDs required to resolve TransmitSMS lookup member IDs. This is needed because Welvorio changed the lookup member IDs in some cases.
        /// </summary>
        /// <returns>Returns a data object collection containing lookup member IDs and the associated captions of the member IDs.</returns>
        private DOBaseCollection SelectTransmitSmsLookupMembers()
        {
            DOBaseCollection lookups = new DOBaseCollection();
            // Each name is matched against advert location captions, ignoring case, in
            // ConvertTransmitSmsLookupMemberIds. The Member value is the ID that is returned for
            // that name.
            lookups.Add(new DOLookupInternal { Name = baa.bjd.Ox(), Member = 2732 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.OY(), Member = 2724 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.Oy(), Member = 2736 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.OZ(), Member = 2725 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.Oz(), Member = 2727 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oA(), Member = 2735 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oa(), Member = 2728 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oB(), Member = 2729 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.ob(), Member = 2737 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oC(), Member = 2731 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oc(), Member = 4167 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oD(), Member = 2730 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.od(), Member = 2726 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oE(), Member = 2738 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oe(), Member = 2733 });
            lookups.Add(new DOLookupInternal { Name = baa.bjd.oF(), Member = 2734 });
            return lookups;
        }
        
        #region Vehicle Attachment

        /// <summary>
        /// Selects a single vehicle attachment.
        /// </summary>
        /// <param name="vehicleAttachmentId">Specifies the vehicle attachment ID.</param>
        /// <returns>Returns the vehicle attachment.</returns>
        public DOVehicleAttachment SelectVehicleAttachment(Guid vehicleAttachmentId)
        {
            return (DOVehicleAttachment)this.DAVehicle.SelectById(typeof(DOVehicleAttachment), vehicleAttachmentId);
        }

        /// <summary>
        /// Selects the vehicle attachments.
        /// </summary>
        /// <param name="vehicleId">Specifies the vehicle ID.</param>
        /// <returns>Returns a data object collection of vehicle attachments.</returns>
        public DOBaseCollection SelectVehicleAttachments(Guid vehicleId)
        {
            return this.DAVehicle.SelectWhere(typeof(DOVehicleAttachment), DOVehicleAttachment.FilterVehicleId, vehicleId);
        }

        /// <summary>
        /// Selects a vehicle image by the vehicle attachment ID.
        /// </summary>
        /// <param name="vehicleAttachmentId">Specifies the vehicle attachment ID.</param>
        /// <returns>Returns the vehicle image.</returns>
        public Byte[] SelectVehicleImage(Guid vehicleAttachmentId)
        {
            return SelectVehicleAttachmentImage(vehicleAttachmentId, ImageSizeType.Original, 0);
        }

        /// <summary>
        /// Selects a resized vehicle image by the vehicle attachment ID.
        /// </summary>
        /// <param name="vehicleAttachmentId">Specifies the vehicle attachment ID.</param>
        /// <returns>Returns the resized vehicle image.</returns>
        public Byte[] SelectVehicleImageThumb(Guid vehicleAttachmentId)
        {
            // Thumbnails are sized by height, to 160.
            return SelectVehicleAttachmentImage(vehicleAttachmentId, ImageSizeType.Height, 160);
        }

        /// <summary>
        /// Selects a vehicle image by the vehicle attachment ID, applying the poster at the given size when the attachment is a poster.
        /// </summary>
        /// <param name="vehicleAttachmentId">Specifies the vehicle attachment ID.</param>
        /// <param name="imageSizeType">Specifies the image size type of the poster.</param>
        /// <param name="size">Specifies the size of the poster.</param>
        /// <returns>Returns the vehicle image.</returns>
        private Byte[] SelectVehicleAttachmentImage(Guid vehicleAttachmentId, ImageSizeType imageSizeType, int size)
        {
            var vehicleAttachment = SelectVehicleAttachment(vehicleAttachmentId);
            if (vehicleAttachment != null)
            {
                // An empty PosterId marks a plain photo. Any other value means the image is built
                // by applying the poster to the vehicle, and imageSizeType and size are used only
                // on this path.
                if (vehicleAttachment.PosterId == Guid.Empty)
                {
                    // image is not a poster
                    if ((vehicleAttachment.ApplicableAttachment.Length == 0) && (!string.IsNullOrWhiteSpace(vehicleAttachment.AttachmentUrl)))
                    {
                        PopulateVehicleImageAzureBlob(vehicleAttachment);
                    }

                    return vehicleAttachment.Attachment;
                }
                else
                {   //apply the poster to the original image

                    //get the vehicle too
                    var vehicle = SelectVehicle(vehicleAttachment.VehicleId, false);
                    return ApplyVehiclePoster(vehicle, vehicleAttachment.PosterId, imageSizeType, size);
                }
            }
            else
                throw new ValidationException("Attachment not found");
        }

        /// <summary>
        /// Selects the vehicle image.
        /// </summary>
        /// <param name="vehicleAttachmentId">Specifies the vehicle attachment ID.</param>
        /// <param name="thumbnail">When true return thumbnail, otherwise return the full image.</param>
        /// <returns>Returns the vehicle image.</returns>
        public Byte[] SelectVehicleImage(Guid vehicleAttachmentId, bool thumbnail)
        {
            ImageHelper img = null;
            Bitmap bmp = null;
            System.Drawing.Image logo = null;

            try
            {
                return thumbnail ? SelectVehicleImageThumb(vehicleAttachmentId) : SelectVehicleImage(vehicleAttachmentId);
            }
            catch (ValidationException)
            {
                return CreateVehicleFramePlaceholder();
            }
            finally
            {
                if (img != null)
                {
                    img = null;
                }

                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                }

                if (logo != null)
                {
                    logo.Dispose();
                    logo = null;
                }
            }
        }

        /// <summary>
        /// Returns the vehicle frame placeholder.
        /// </summary>
        /// <returns>Returns the vehicle frame placeholder.</returns>
        private byte[] CreateVehicleFramePlaceholder()
        {
            ImageHelper img = null;
            Bitmap bmpThumb = null;
            Bitmap bmpImage = null;
            MemoryStream stream = null;

            try
            {
                img = new ImageHelper();
                // Builds a 160 by 120 gray thumbnail and draws the second client image over its
                // middle as a watermark. The result is compressed at quality 100.
                bmpThumb = img.CreateThumbnail(this.BREnvironment.GetCommonClientImage(baa.bjd.Pj()), new Size { Height = 160, Width = 120 }, Brushes.Gray);
                bmpImage = img.BuildImage(this.BREnvironment.GetCommonClientImage(baa.bjd.PK()));
                bmpThumb = img.DrawWatermark(bmpThumb, bmpImage, ImageAnchor.Center, 136, 96, 1, ImageResize.SetAmount, 240, ImageResize.SetAmount, 320, true);

                return img.CompressImage(bmpThumb, 100);
            }
            finally
            {
                if (img != null)
                {
                    img = null;
                }

                if (bmpThumb != null)
                {
                    bmpThumb.Dispose();
                    bmpThumb = null;
                }

                if (bmpImage != null)
                {
                    bmpImage.Dispose();
                    bmpImage = null;
                }

                if (stream != null)
                {
                    stream.Dispose();
                    stream = null;
                }
            }
        }

        /// <summary>
        /// Selects a vehicle image by the vehicle attachment ID.
        /// </summary>
        /// <param name="vehicleAttachmentId">Specifies the vehicle attachment ID.</param>
        /// <returns>Returns the vehicle image.</returns>
        public Byte[] SelectVehicleImageChild(Guid vehicleAttachmentId)
        {
            // The record is looked up again here by its ID before the image is loaded, so an
            // unknown ID returns null instead of raising the ValidationException.
            DOVehicleAttachment vehicleAttachment = (DOVehicleAttachment)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicleAttachment), DOVehicleAttachment.FilterIdIn, vehicleAttachmentId);
            if (vehicleAttachment != null)
            {
                return SelectVehicleImage(vehicleAttachment.Id);
            }
            return null;
        }

        #endregion
        
        #region Vehicle Advert
        
        /// <summary>
        /// Applies the ad connect configuration settings to the vehicles.
        /// </summary>
        /// <param name="contactExtDealership">Specifies the contact extended dealership.</param>
        public void ApplyAdvertConfigSettings(DOContactExtDealership contactExtDealership)
        {
            // Only vehicles that are still available are included; sold vehicles are skipped.
            var vehicles = SearchVehicles(VehicleView.BuyingGroup, string.Empty, VehicleSearchField.None, Guid.Empty, contactExtDealership.ContactId, VehicleSoldState.IncludeOnlyAvailableVehicles);
            // Passing true also applies the dealership settings to each advert, while
            // SetupAdvertConfigSettings with only the dealership passes false and only creates any
            // missing adverts.
            SetupVehicleAdvertContainers(contactExtDealership, vehicles, true);
        }

        /// <summary>
        /// Sets up the ad connect configuration settings.
        /// </summary>
        /// <param name="contactExtDealership">Specifies the contact extended dealership.</param>
        public void SetupAdvertConfigSettings(DOContactExtDealership contactExtDealership)
        {
            var vehicles = SearchVehicles(VehicleView.BuyingGroup, string.Empty, VehicleSearchField.None, Guid.Empty, contactExtDealership.ContactId, VehicleSoldState.IncludeOnlyAvailableVehicles);
            SetupVehicleAdvertContainers(contactExtDealership, vehicles, false);
        }

        /// <summary>
        /// Sets up the ad connect configuration settings.
        /// </summary>
        /// <param name="contactExtDealership">Specifies the contact extended dealership.</param>
        /// <param name="vehicles">Specifies the vehicles.</param>
        public DOBaseCollection SetupAdvertConfigSettings(DOContactExtDealership contactExtDealership, DOBaseCollection vehicles)
        {
            return SetupVehicleAdvertContainers(contactExtDealership, vehicles, false);
        }

        /// <summary>
        /// Sets up the ad connect configuration settings.
        /// </summary>
        /// <param name="contactExtDealership">Specifies the contact extended dealership.</param>
        /// <param name="vehicles">Specifies the vehicles.</param>
        /// <param name="due">Specifies whether we need to update a vehicle.</param>
        private DOBaseCollection SetupVehicleAdvertContainers(DOContactExtDealership contactExtDealership, DOBaseCollection vehicles, bool due)
        {
            var result = new DOBaseCollection();

            // An empty vehicle list returns an empty collection and opens no transaction.
            if (vehicles.Count != 0)
            {
                // All adverts are loaded in a single query and then split up per vehicle in
                // memory, so there is no query for each vehicle.
                var vehicleAdverts = this.DAVehicle.SelectWhere(typeof(DOVehicleAdvert), "VehicleId IN (@VehicleId)", vehicles.Ids);

                foreach (DOVehicle vehicle in vehicles)
                {
                    var vehicleAdvertContainer = new DOVehicleAdvertContainer
                    {
                        Vehicle = vehicle,
                        VehicleAdverts = vehicleAdverts.GetItems<DOVehicleAdvert>(vdt => vdt.VehicleId == vehicle.Id)
                    };

                    // Containers that already have stored adverts are marked as not clean so the
                    // save below writes them.
                    if (vehicleAdvertContainer.VehicleAdverts.Count > 0)
                    {
                        vehicleAdvertContainer.SetPersistenceStatusClean(false);
                    }

                    // Missing adverts are added before the settings are applied, because
                    // UpdateVehicleAdvertContainer reads the best prospect, Google and Facebook
                    // adverts without checking them for null.
                    AddMissingVehicleAdverts(vehicleAdvertContainer);

                    if (due)
                    {
                        UpdateVehicleAdvertContainer(contactExtDealership, vehicleAdvertContainer, vehicle);
                    }

                    result.Add(vehicleAdvertContainer);
                }

                // Every container is saved in one transaction. If any save fails, all of them are
                // rolled back and the exception is rethrown.
                var transaction = this.DAVehicle.BeginTransaction();

                try
                {
                    foreach (DOVehicleAdvertContainer item in result)
                    {
                        SaveVehicleAdvertContainer(null, item);
                    }

                    this.DAVehicle.CommitTransaction(transaction);
                }
                catch
                {
                    this.DAVehicle.RollbackTransaction(transaction);
                    throw;
                }
            }

            return result;
        }

        /// <summary>
        /// Handles the missing data objects cases.
        /// </summary>
        /// <param name="vehicleAdvertContainer">Specifies the vehicle advert contestant.</param>
        private void AddMissingVehicleAdverts(DOVehicleAdvertContainer vehicleAdvertContainer)
        {
            // Adds one advert for each channel that is missing, so every container ends up with
            // all five channels: best prospect, Google, Facebook, Needacar and PribeLia.
            if (vehicleAdvertContainer.VehicleAdvertBestProspect == null)
            {
                vehicleAdvertContainer.VehicleAdverts.Add(CreateVehicleAdvert(vehicleAdvertContainer.Vehicle, AdvertChannelType.BestProspect));
            }

            if (vehicleAdvertContainer.VehicleAdvertGoogle == null)
            {
                vehicleAdvertContainer.VehicleAdverts.Add(CreateVehicleAdvert(vehicleAdvertContainer.Vehicle, AdvertChannelType.Google));
            }

            if (vehicleAdvertContainer.VehicleAdvertFacebook == null)
            {
                vehicleAdvertContainer.VehicleAdverts.Add(CreateVehicleAdvert(vehicleAdvertContainer.Vehicle, AdvertChannelType.Facebook));
            }

            if (vehicleAdvertContainer.VehicleAdvertNeedacar == null)
            {
                vehicleAdvertContainer.VehicleAdverts.Add(CreateVehicleAdvert(vehicleAdvertContainer.Vehicle, AdvertChannelType.Needacar));
            }

            if (vehicleAdvertContainer.VehicleAdvertPribeLia == null)
            {
                vehicleAdvertContainer.VehicleAdverts.Add(CreateVehicleAdvert(vehicleAdvertContainer.Vehicle, AdvertChannelType.PribeLia));
            }
        }

        /// <summary>
        /// Updates the vehicle advert container.
        /// </summary>
        /// <param name="contactExtDealership">Specifies the contact extended dealership.</param>
        /// <param name="vehicleAdvertContainer">Specifies the vehicle advert contestant.</param>
        /// <param name="vehicle">Specifies the vehicle.</param>
        private void UpdateVehicleAdvertContainer(DOContactExtDealership contactExtDealership, DOVehicleAdvertContainer vehicleAdvertContainer, DOVehicle vehicle)
        {
            var now = this.BREnvironment.GetCurrentDateTime();
            var vehicleAdvert = vehicleAdvertContainer.VehicleAdvertBestProspect;
            // Each setting is copied only when its flag is set in AdConnectConfigSettings. Fields
            // whose flag is not set keep the advert's current value.
            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicCsvLocation))
            {
                vehicleAdvert.DemographicCsvLocation = contactExtDealership.AdDemoCsvLocation;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicLocationMode))
            {
                vehicleAdvert.DemographicLocationMode = contactExtDealership.AdDemoLocationMode;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicGender))
            {
                vehicleAdvert.DemographicGender = contactExtDealership.AdDemoGender;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicGenderMode))
            {
                vehicleAdvert.DemographicGenderMode = contactExtDealership.AdDemoGenderMode;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicAgeGroup))
            {
                vehicleAdvert.DemographicAgeGroup = contactExtDealership.AdDemoAgeGroup;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicAgeGroupMode))
            {
                vehicleAdvert.DemographicAgeGroupMode = contactExtDealership.AdDemoAgeGroupMode;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicCsvInterests))
            {
                vehicleAdvert.DemographicCsvInterests = contactExtDealership.AdDemoCsvInterests;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.DemographicInterestsMode))
            {
                vehicleAdvert.DemographicInterestsMode = contactExtDealership.AdDemoInterestsMode;
            }

            // Google
            var force = contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.GoogleForce);
            var vehicleAdvertGoogle = vehicleAdvertContainer.VehicleAdvertGoogle;
            // request status or published status changed
            if ((contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.GoogleAdvertStatus)) || (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.GoogleAdvertPublishVehicleMode)))
            {
                vehicleAdvertGoogle.RequestedStatus = CalculateAdvertRequestedStatus(vehicle, contactExtDealership.GoogAdvertPublishVehicleMode, contactExtDealership.GoogAdvertAgedStockType, contactExtDealership.GoogUserRequestStatus, vehicleAdvertGoogle, this.BREnvironment.GetCurrentDateTime(), force);
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.GoogleMonthBudget))
            {
                vehicleAdvertGoogle.MonthlyBudget = contactExtDealership.GoogMonthBudget;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.GoogleCPCAmount))
            {
                vehicleAdvertGoogle.CostPerClickAmount = contactExtDealership.GoogCPCAmount;
            }

            // Facebook
            var vehicleAdvertFacebook = vehicleAdvertContainer.VehicleAdvertFacebook;
            // request status or published status changed
            if ((contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.FacebookAdvertStatus)) || (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.FacebookAdvertPublishVehicleMode)))
            {
                vehicleAdvertFacebook.RequestedStatus = CalculateAdvertRequestedStatus(vehicle, contactExtDealership.FBAdvertPublishVehicleMode, contactExtDealership.FBAdvertAgedStockType, contactExtDealership.FBUserRequestStatus, vehicleAdvertFacebook, this.BREnvironment.GetCurrentDateTime(), force);
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.FacebookMonthBudget))
            {
                vehicleAdvertFacebook.MonthlyBudget = contactExtDealership.FBMonthBudget;
            }

            if (contactExtDealership.AdConnectConfigSettings.HasFlag(AdvertConfigSettings.FacebookCPCAmount))
            {
                vehicleAdvertFacebook.CostPerClickAmount = contactExtDealership.FBCPCAmount;
            }
        }
        
        #endregion
        
        #region Vehicle Advert Transaction

        /// <summary>
        /// Selects the vehicle adverts.
        /// </summary>
        /// <param name="vehicleIds">Specifies the vehicle IDs.</param>
        /// <param name="advertChannelType">Specifies the advertising channel type.</param>
        /// <returns>Returns a collection of vehicle adverts.</returns>
        public DOBaseCollection SelectVehicleAdverts(Guid[] vehicleIds, AdvertChannelType advertChannelType)
        {
            DOBaseCollection result = new DOBaseCollection();
            // An empty ID array returns an empty collection and runs no query.
            if (vehicleIds.Length != 0)
            {
                result.Add(this.DAVehicle.SelectWhere(typeof(DOVehicleAdvert), "AdvertChannelType = {0} and VehicleId in ({1})", advertChannelType, vehicleIds));
            }

            return result;
        }

        /// <summary>
        /// Selects the vehicle advert transactions.
        /// </summary>
        /// <param name="vehicleAdvert">Specifies the vehicle advert.</param>
        /// <returns>Returns the vehicle advert.</returns>
        public DOBaseCollection SelectVehicleAdvertTrans(DOVehicleAdvert vehicleAdvert)
        {
            // Newest changes come first.
            return this.DAVehicle.SelectWhere(typeof(DOVehicleAdvertTran), DOVehicleAdvertTran.FilterVehicleAdvert, vehicleAdvert.VehicleAdvertId);
        }

        /// <summary>
        /// Selects the vehicle advert transactions.
        /// </summary>
        /// <param name="startDate">Specifies the start date.</param>
        /// <param name="endDate">Specifies the end date.</param>
        /// <returns>Returns the vehicle advert.</returns>
        public DOBaseCollection SelectVehicleAdvertTrans(DateTime startDate, DateTime endDate)
        {
            // The end date is moved to the start of the following day, so a whole calendar day is
            // covered whatever its time part. For example, 3 to 5 March queries from 3 March 00:00
            // up to 6 March 00:00.
            return this.DAVehicle.SelectWhere(typeof(DOVehicleAdvertTran), DOVehicleAdvertTran.FilterDateRange, startDate.Date, endDate.Date.AddDays(1));
        }

        /// <summary>
        /// Selects the vehicle advert transactions.
        /// </summary>
        /// <param name="startDate">Specifies the start date.</param>
        /// <param name="endDate">Specifies the end date.</param>
        /// <param name="advertChannelTypes">Specifies the advert channel types.</param>
        /// <returns>Returns the vehicle advert.</returns>
        public DOBaseCollection SelectVehicleAdvertTrans(DateTime startDate, DateTime endDate, AdvertChannelType[] advertChannelTypes)
        {
            // Same day window as the overload above: the start is cut to midnight and the end
            // becomes midnight of the day after endDate, so transactions late on the last day are
            // still included.
            return this.DAVehicle.SelectWhere(typeof(DOVehicleAdvertTran), DOVehicleAdvertTran.FilterDateRangeChannelType, startDate.Date, endDate.Date.AddDays(1), advertChannelTypes);
        }

        /// <summary>
        /// Populates the vehicle advert transactions.
        /// </summary>
        /// <param name="vehicleAdvertTrans">Specifies the vehicle advert transactions.</param>
        /// <param name="vehicleAdvertTranData">Specifies the vehicle advert transaction data.</param>
        public void PopulateVehicleAdvertTrans(DOBaseCollection vehicleAdvertTrans, VehicleAdvertTranData vehicleAdvertTranData)
        {
            // The linked adverts are loaded only when the VehicleAdvert flag is requested and
            // there are transactions to fill in. They are loaded in one query for the whole set.
            if (vehicleAdvertTrans.Count > 0 && (vehicleAdvertTranData & VehicleAdvertTranData.VehicleAdvert) > 0)
            {
                Guid[] vehicleAdvertIds = vehicleAdvertTrans.GetIds<DOVehicleAdvertTran>(vdt => vdt.VehicleAdvertId);
                DOBaseCollection vehicleAdverts = this.DAVehicle.SelectWhere(typeof(DOVehicleAdvert), "VehicleAdvertId IN (@VehicleAdvertId)", vehicleAdvertIds);
                foreach (DOVehicleAdvertTran vehicleAdvertTran in vehicleAdvertTrans)
                {
                    var vehicleAdvert = (DOVehicleAdvert)vehicleAdverts.Get(vehicleAdvertTran.VehicleAdvertId);
                    // A transaction whose advert is not found keeps its existing VehicleAdvert
                    // value.
                    if (vehicleAdvert != null)
                    {
                        vehicleAdvertTran.VehicleAdvert = vehicleAdvert;
                    }
                }
            }
        }

        #endregion
    }
}
