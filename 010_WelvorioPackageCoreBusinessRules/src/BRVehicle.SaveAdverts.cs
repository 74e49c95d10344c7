/*
 * Supplies the choice lists for advert targeting and saves a vehicle's adverts as one unit.
 * SaveVehicleAdvertContainer checks that the best-prospect, Google and Facebook adverts are
 * present, with valid budgets and cost per click. It copies the best-prospect targeting onto
 * Google and Facebook, and sets update-action flags by comparing each with its previously saved
 * version. It builds an audit event when XML snapshots of the old and new containers differ. It
 * then saves every advert, and the event, inside one DAVehicle transaction. SaveVehicleAdvert
 * stamps the audit fields and writes a single advert through a stored procedure, and
 * CreateVehicleAdvertContainerXmlString produces the snapshots.
 */
using System;
using System.Web;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Http.Headers;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.BusinessRules;
using Welvorio.Utilities.Common;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRVehicle : BRBase
    {
        /// <summary>
        /// Returns the age group choices in display order. Member is the AdvertGoogleAgeGroup
        /// flags of the ages named, stored in DemographicAgeGroup and compared on save.
        /// </summary>
        public DOBaseCollection SelectVehicleAdvertAgeGroups()
        {
            // Ranges are unions of the single bands, so 18_34 is 1|2 = 3, 55Plus is 16|32 = 48 and
            // AllAges is 1+2+4+8+16+32 = 63. Entries are listed singles first, then widening
            // spans, which is the order callers receive.
            DOBaseCollection listAgeGroups = new DOBaseCollection()
            {
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.NotSet, Member = 0 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.AllAges, Member = 63 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age18_24, Member = 1 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age25_34, Member = 2 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age35_44, Member = 4 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age45_54, Member = 8 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age55_64, Member = 16 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age65Plus, Member = 32 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age18_34, Member = 3 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age25_44, Member = 6 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age35_54, Member = 12 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age45_64, Member = 24 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age55Plus, Member = 48 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age18_44, Member = 7 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age25_54, Member = 14 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age35_64, Member = 28 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age45Plus, Member = 56 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age18_54, Member = 15 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age25_64, Member = 30 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age35Plus, Member = 60 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertAgeGroup.Age18_64, Member = 31 }
            };

            return listAgeGroups;
        }

        /// <summary>
        /// Returns the gender choices. Member is the AdvertGoogleGender value stored in
        /// DemographicGender and compared on save.
        /// </summary>
        public DOBaseCollection SelectVehicleAdvertGenders()
        {
            // AllGenders is Male 1 | Female 2 = 3, matching how the age groups combine bits.
            DOBaseCollection listGender = new DOBaseCollection()
            {
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertGender.NotSet, Member = 0 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertGender.AllGenders, Member = 3 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertGender.Male, Member = 1 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertGender.Female, Member = 2 }
            };

            return listGender;
        }

        /// <summary>
        /// Returns the interest choices in display order; Member 0 stands for no interests and the
        /// other Members are the numeric codes listed here, used as they stand.
        /// </summary>
        public DOBaseCollection SelectVehicleAdvertInterests()
        {
            DOBaseCollection listInterests = new DOBaseCollection()
            {
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.NoInterests, Member = 0 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Military, Member = 80428 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.SportsWithBalls, Member = 80468 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Boating, Member = 80206 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Radio, Member = 80169 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.OutdoorActivity, Member = 80308 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Excersing, Member = 80546 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Football, Member = 80463 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Cars, Member = 80193 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.MotorSports, Member = 80207 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.TV, Member = 80592 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Golf, Member = 80226 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.PopMusic, Member = 80412 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Gardening, Member = 80130 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Cricket, Member = 80464 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Photography, Member = 80237 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.GardenMaintenance, Member = 80131 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.PettingOwningAnimals, Member = 80276 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Healthy, Member = 80545 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.Rugby, Member = 80303 },
                new DOLookupInternal { Name = Localization.CoreDataObjects.VehicleAdvertInterest.CameraGear, Member = 80287 }
            };

            return listInterests;
        }

        /// <summary>
        /// Validates and saves the whole advert container; the old container is used only to decide
        /// which update actions to request and to build the audit text.
        /// </summary>
        public void SaveVehicleAdvertContainer(DOVehicleAdvertContainer oldObject, DOVehicleAdvertContainer newObject)
        {
            DateTime dbdatetime = this.DAVehicle.CurrentDateTime;            

            // With no old container supplied for an existing record, the stored container is
            // reloaded so comparisons run against saved values; for a new container oldObject
            // stays null, so every flag check below treats each advert as changed.
            if (oldObject == null && newObject.PersistenceStatus != ObjectPersistenceStatus.NewObject)
            {
                oldObject = this.SelectVehicleAdvertContainer(newObject.Vehicle, false);
            }

            // Null-conditional access makes each old advert null when there is no old container,
            // which the later checks read as "changed".
            DOVehicleAdvert oldBestProspect = oldObject?.VehicleAdvertBestProspect;
            DOVehicleAdvert newBestProspect = newObject.VehicleAdvertBestProspect;

            // The best-prospect advert is mandatory because its targeting is the source copied
            // onto Google and Facebook below.
            if (newBestProspect == null)
            {
                throw new ValidationException(Localization.CoreBusinessRules.BRVehicle.VehicleAdvertBestProspectMandatory);
            }

            DOVehicleAdvert oldGoogle = oldObject?.VehicleAdvertGoogle;
            DOVehicleAdvert newGoogle = newObject.VehicleAdvertGoogle;

            if (newGoogle == null)
            {
                throw new ValidationException(Localization.CoreBusinessRules.BRVehicle.VehicleAdvertGoogleMandatory);
            }
          
            // The minimum applies only to a positive budget. For example, with
            // MinimumMonthlyBudget 100, a budget of 50 throws, while 0 passes and leaves the
            // advert without spend.
            if (newGoogle.MonthlyBudget > decimal.Zero && newGoogle.MonthlyBudget < newGoogle.MinimumMonthlyBudget)
            {
                throw new ValidationException(String.Format(Localization.CoreBusinessRules.BRVehicle.VehicleAdvertGoogleMinimumMonthlyBudget, newGoogle.MinimumMonthlyBudget));
            }

            // Cost per click is required only when a positive budget is set; a zero budget with
            // zero cost per click is accepted.
            if (newGoogle.MonthlyBudget > decimal.Zero && newGoogle.CostPerClickAmount <= decimal.Zero)
            {
                throw new ValidationException(Localization.CoreBusinessRules.BRVehicle.VehicleAdvertGoogleCostPerClickMandatory);
            }

            // Google's targeting is overwritten from the best prospect, so any values set directly
            // on the Google advert are lost. This must happen before the comparisons that follow.
            newGoogle.DemographicCsvLocation = newBestProspect.DemographicCsvLocation;
            newGoogle.DemographicAgeGroup = newBestProspect.DemographicAgeGroup;
            newGoogle.DemographicGender = newBestProspect.DemographicGender;
            newGoogle.DemographicCsvInterests = newBestProspect.DemographicCsvInterests;           

            // Flags are OR'd into RequestedStatus, so they add to whatever actions were already
            // requested and are never cleared here. A missing old advert sets all three flags.
            if (oldGoogle == null || oldGoogle.DemographicCsvLocation != newGoogle.DemographicCsvLocation)
            {
                newGoogle.RequestedStatus = newGoogle.RequestedStatus | AdvertActionType.UpdateGeoTargeting;
            }

            // Any difference in age group, gender or interests requests a single demographics
            // update; for example, gender changing from 1 to 3 alone triggers it.
            if (oldGoogle == null || oldGoogle.DemographicAgeGroup != newGoogle.DemographicAgeGroup || 
                oldGoogle.DemographicGender != newGoogle.DemographicGender ||
                oldGoogle.DemographicCsvInterests != newGoogle.DemographicCsvInterests)
            {
                newGoogle.RequestedStatus = newGoogle.RequestedStatus | AdvertActionType.UpdateDemographics;
            }

            // A change of budget or of cost per click, such as 100 to 150, requests the combined
            // budget-and-cost-per-click update.
            if (oldGoogle == null || oldGoogle.MonthlyBudget != newGoogle.MonthlyBudget || oldGoogle.CostPerClickAmount != newGoogle.CostPerClickAmount)
            {
                newGoogle.RequestedStatus = newGoogle.RequestedStatus | AdvertActionType.UpdateBudgetAndCostPerClick;
            }

            DOVehicleAdvert oldFacebook = oldObject?.VehicleAdvertFacebook;
            DOVehicleAdvert newFacebook = newObject.VehicleAdvertFacebook;

            if (newFacebook == null)
            {
                throw new ValidationException(Localization.CoreBusinessRules.BRVehicle.VehicleAdvertFacebookMandatory);
            }

            // Unlike the Google check, the Facebook minimum-budget check runs only when the advert
            // is not Clean. An unchanged Facebook advert with a budget below the minimum therefore
            // passes.
            if (newFacebook.PersistenceStatus != ObjectPersistenceStatus.Clean && newFacebook.MonthlyBudget > decimal.Zero && newFacebook.MonthlyBudget < newFacebook.MinimumMonthlyBudget)
            {
                throw new ValidationException(String.Format(Localization.CoreBusinessRules.BRVehicle.VehicleAdvertFacebookMinimumMonthlyBudget, newFacebook.MinimumMonthlyBudget));
            }

            // The cost-per-click rule runs regardless of persistence status.
            if (newFacebook.MonthlyBudget > decimal.Zero && newFacebook.CostPerClickAmount <= decimal.Zero)
            {
                throw new ValidationException(Localization.CoreBusinessRules.BRVehicle.VehicleAdvertFacebookCostPerClickMandatory);
            }

            // The location is rebuilt by joining DemographicCsvLocationArray with commas instead
            // of copying the CSV string. Interests are forced empty, so the interests comparison
            // below tests the stored value against an empty string.
            newFacebook.DemographicCsvLocation = String.Join(",", newBestProspect.DemographicCsvLocationArray);
            newFacebook.DemographicAgeGroup = newBestProspect.DemographicAgeGroup;
            newFacebook.DemographicGender = newBestProspect.DemographicGender;
            newFacebook.DemographicCsvInterests = string.Empty;

            if (oldFacebook == null || oldFacebook.DemographicCsvLocation != newFacebook.DemographicCsvLocation)
            {
                newFacebook.RequestedStatus = newFacebook.RequestedStatus | AdvertActionType.UpdateGeoTargeting;
            }

            if (oldFacebook == null || oldFacebook.DemographicAgeGroup != newFacebook.DemographicAgeGroup ||
                oldFacebook.DemographicGender != newFacebook.DemographicGender ||
                oldFacebook.DemographicCsvInterests != newFacebook.DemographicCsvInterests)
            {
                newFacebook.RequestedStatus = newFacebook.RequestedStatus | AdvertActionType.UpdateDemographics;
            }

            if (oldFacebook == null || oldFacebook.MonthlyBudget != newFacebook.MonthlyBudget || oldFacebook.CostPerClickAmount != newFacebook.CostPerClickAmount)
            {
                newFacebook.RequestedStatus = newFacebook.RequestedStatus | AdvertActionType.UpdateBudgetAndCostPerClick;
            }

            // The audit event stays null when nothing differs, so an unchanged save writes no
            // event.
            DOSystemEvent systemEvent = null;
            // The snapshots are taken after the targeting copies and flag updates above, so the
            // new XML reflects them for whichever of those properties carry
            // DatabaseFieldAttribute.
            string oldAdvertsXml = this.CreateVehicleAdvertContainerXmlString(oldObject);
            string newAdvertsXml = this.CreateVehicleAdvertContainerXmlString(newObject);

            if (oldAdvertsXml != newAdvertsXml)
            {
                // The event detail is the vehicle caption followed by the full old and new XML,
                // each wrapped in its own localized format.
                String description = string.Format(Localization.CoreBusinessRules.BRVehicle.SaveVehicleAdvertsVehicle, newObject.Vehicle.Caption);
                description += string.Format(Localization.CoreBusinessRules.BRVehicle.SaveVehicleAdvertsOldAdverts, oldAdvertsXml);
                description += string.Format(Localization.CoreBusinessRules.BRVehicle.SaveVehicleAdvertsNewAdverts, newAdvertsXml);

                // The event is only created here; it is persisted later inside the transaction.
                systemEvent = this.BREnvironment.CreateSystemEvent(
                    SystemEventType.Modified,
                    SystemEventCategory.Vehicle,
                    newObject.Vehicle.VehicleId.ToString(),
                    String.Format(Localization.CoreBusinessRules.BRVehicle.SaveVehicleAdvertsDescription, newObject.Vehicle.Caption),
                    description);
            }                        

            // The transaction starts only after every validation has passed, so a
            // ValidationException leaves nothing written.
            var transactionId = this.DAVehicle.BeginTransaction();

            try
            {
                // Every advert in the container is saved, including the best-prospect advert. Each
                // call writes nothing unless that advert is new or dirty.
                foreach (DOVehicleAdvert vehicleAdvert in newObject.VehicleAdverts)
                {
                    // Best prospecting and TapHaus adverts are saved by their own business rule
                    if (vehicleAdvert.AdvertChannelType != AdvertChannelType.BestProspecting && vehicleAdvert.AdvertChannelType != AdvertChannelType.TapHaus)
                    {
                        this.SaveVehicleAdvert(null, vehicleAdvert);
                    }
                    else
                    {                         
                        // BestProspecting and TapHaus adverts are routed to BRAdvertising, with a
                        // null old object as for the others.
                        this.BRAdvertising.SaveVehicleAdvert(null, vehicleAdvert);
                    }
                }

                // Save the system event
                if (systemEvent != null)
                {
                    // Saving the event in the same transaction means the audit record commits or
                    // rolls back together with the adverts.
                    this.BREnvironment.SaveSystemEvent(null, systemEvent);
                }

                this.DAVehicle.CommitTransaction(transactionId);
            }
            catch
            {
                // Any failure, validation or database, rolls back all advert writes and the event,
                // then rethrows with the original stack.
                this.DAVehicle.RollbackTransaction(transactionId);
                throw;
            }
        }

        /// <summary>
        /// Writes one advert when its status is NewObject or Dirty; any other status makes the call
        /// a no-op.
        /// </summary>
        public void SaveVehicleAdvert(DOVehicleAdvert oldObject, DOVehicleAdvert newObject)
        {
            // Both created and modified stamps share this single DAVehicle.CurrentDateTime value,
            // so a new record gets identical CreatedDate and ModifiedDate unless CreatedDate was
            // preset.
            DateTime dbdatetime = this.DAVehicle.CurrentDateTime;

            if (newObject.PersistenceStatus == ObjectPersistenceStatus.NewObject)
            {
                // Creator and creation date are filled only when still at their defaults
                // (Guid.Empty, GeneralConstants.MinimumDate), so values supplied by the caller are
                // kept.
                if (newObject.CreatedBy == Guid.Empty) newObject.CreatedBy = this.CurrentUserSession.OwnerId;
                if (newObject.CreatedDate == GeneralConstants.MinimumDate) newObject.CreatedDate = dbdatetime;
                newObject.ModifiedBy = this.CurrentUserSession.OwnerId;
                newObject.ModifiedDate = dbdatetime;
            }
            else if (newObject.PersistenceStatus == ObjectPersistenceStatus.Dirty)
            {
                // A dirty advert only refreshes the modified stamps; its creation fields are left
                // unchanged.
                newObject.ModifiedBy = this.CurrentUserSession.OwnerId;
                newObject.ModifiedDate = dbdatetime;
            }            

            if (newObject.PersistenceStatus == ObjectPersistenceStatus.NewObject || newObject.PersistenceStatus == ObjectPersistenceStatus.Dirty)
            {
                // The same procedure serves both insert and update. The array's order must match
                // the procedure's parameter order, and adding a field means changing both.
                this.DAVehicle.ExecuteProcedure("dbo.spVehicleAdvertUpd",
                new object[] {
                    newObject.VehicleAdvertId,
                    newObject.VehicleId,
                    newObject.AdvertChannelType,
                    newObject.CampaignId,
                    newObject.CurrentStatus,
                    newObject.RequestedStatus,
                    newObject.RequestedSystemStatus,
                    newObject.MonthlyBudget,
                    newObject.CostPerClickAmount,
                    newObject.DemographicAgeGroup,
                    newObject.DemographicAgeGroupMode,
                    newObject.DemographicGender,
                    newObject.DemographicGenderMode,
                    newObject.DemographicCsvLocation,
                    newObject.DemographicLocationMode,
                    newObject.DemographicCsvInterests,
                    newObject.DemographicInterestsMode,
                    newObject.Name,
                    newObject.Reference,
                    newObject.Comment,
                    newObject.Description,
                    newObject.CreatedBy,
                    newObject.CreatedDate,
                    newObject.ModifiedBy,
                    newObject.ModifiedDate,
                    newObject.Active,
                    newObject.Lock,
                    newObject.Version,
                    newObject.Deleted
                });

                // Marking the advert clean means a repeated call on the same object writes nothing
                // more.
                newObject.SetPersistenceStatusClean(false);
            }
        }

        /// <summary>
        /// The container's adverts as XML, each with its stored fields, for the audit text; a null
        /// container gives an empty list.
        /// </summary>
        private string CreateVehicleAdvertContainerXmlString(DOVehicleAdvertContainer vehicleAdvertContainer)
        {
            // The root is always present, so a null or empty container yields an empty
            // VehicleAdverts element rather than an empty string.
            var root = new System.Xml.Linq.XElement("VehicleAdverts");
            if (vehicleAdvertContainer != null)
            {
                foreach (DOVehicleAdvert vehicleAdvert in vehicleAdvertContainer.VehicleAdverts)
                {
                    var element = new System.Xml.Linq.XElement("VehicleAdvert");
                    // Only properties with DatabaseFieldAttribute, including inherited ones since
                    // inherit is true, go into the snapshot. Null values become empty elements.
                    foreach (var property in vehicleAdvert.GetType().GetProperties())
                    {
                        if (property.IsDefined(typeof(DatabaseFieldAttribute), true))
                            element.Add(new System.Xml.Linq.XElement(property.Name, property.GetValue(vehicleAdvert)));
                    }
                    root.Add(element);
                }
            }
            // The comparison in SaveVehicleAdvertContainer is plain string equality, so a change
            // in advert order or property order alone counts as a difference and produces an
            // event.
            return root.ToString();
        }
    }
}
