/*
 * Lets the user map a stock vehicle's manufacturer, model and body style captions to entries
 * fetched from the Dealerbase API, and stores the chosen overrides as JSON in a vehicle attribute
 * tied to the export spec. BindFormData starts setupApi, which builds and authenticates the API
 * client and then calls doLoadData to fill the manufacturer combo. Each combo's ValueChanged
 * handler fills the next combo down, so manufacturer leads to models and model leads to body
 * styles. Every level pre-selects an entry from the stored mapping or from the vehicle's own
 * caption, falling back to a blank entry. SaveAsync writes the selections back to the attribute,
 * and the Default button clears the cached mapping and reloads.
 */
#region

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.RichClient.MC3Controls.View.Base;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

#endregion

namespace Welvorio.RichClient.MC3Desktop.Tools
{
  public class ExportVehicleOverrideMappingForm : AppFormBase
  {
	#region Constructors



	/// <summary>
	/// Builds only the controls; ExportSpec stays null and InitializeComponentApp is not run.
	/// </summary>
	public ExportVehicleOverrideMappingForm()
	{
	  InitializeComponent();
	}



	/// <summary>
	/// The export spec stored here is needed later for the API credentials and for the ExportSpecId
	/// that keys the stored mapping attribute.
	/// </summary>
	public ExportVehicleOverrideMappingForm(ApplicationUserContext userContext, DOVehicle vehicle, DOExportSpec exportSpec,
	  CommandEventArgs e)
	  : base(userContext, vehicle)
	{
	  this.ExportSpec = exportSpec;
	  this.e = e;
	  InitializeComponent();
	  InitializeComponentApp();
	}

	#endregion

	#region Fields

	/// <summary>
	/// Value of the persist-type lookup's Member that switches GetApiUrl and GetImageApiUrl to the
	/// Param4Val and Param5Val URLs.
	/// </summary>
	private const int PersistTypeIsApiFtpDelivery = 1100;

	private CommandEventArgs e;

	private DOExportSpec ExportSpec { get; set; }
	/// <summary>
	/// Created and authenticated in setupApi; every metadata fetch goes through it, so no fetch may
	/// run before setupApi reaches AuthenticateAsync.
	/// </summary>
	private DealerbaseApiClientEx dealerbaseApiClient;
	/// <summary>
	/// Filled once by GetVehicleLookups and reused for the rest of the form's life, including
	/// reloads from the Default button.
	/// </summary>
	private MetadataResponse manufacturersResponse;
	/// <summary>
	/// Per manufacturer id cache of model metadata, created lazily by GetModelsAsync.
	/// </summary>
	private Dictionary<int, ManufacturerMetadataResponse> models;
	private MetadataResponse bodyStyleResponse;
	/// <summary>
	/// Models of the manufacturer selected last; cboPribeLiaModel_ValueChanged reads its
	/// VehicleTypes to fill the body styles.
	/// </summary>
	private ManufacturerMetadataResponse modelsResponse;
	/// <summary>
	/// Overrides loaded lazily by GetDtiVehicleMapping and edited in place by SaveAsync.
	/// </summary>
	private DtiVehicleMapping vehicleMapping;
	private IContainer components;

	#endregion

	#region Methods



	#region Protected Methods

	/// <summary>
	/// Leaves out the base call, so subscribers to the FormClosing event are not raised from here.
	/// </summary>
	protected override void OnFormClosing(FormClosingEventArgs e)
	{
	}


	/// <summary>
	/// Gets the caption to use for the title bar of the form.
	/// </summary>
	/// <param name="dataObject">
	/// The data object being worked with.
	/// </param>
	/// <returns>
	/// <see cref="string"/>.
	/// </returns>
	/// <remarks>
	/// The reason a data object is sent in is due to this event occurring in the constructor before we fully
	/// hydrate the data object property in the base class and so
	/// the method is unable to use the CurrentDataObject property to access our data object, thus we are forced
	/// to pass it in.
	/// </remarks>
	protected override string GetFormCaption(DOBase dataObject)
	{
	  // Returns the same resource string whatever data object is passed.
	  return Strings.Export_Mapping_Overrides;
	}



	/// <summary>
	/// Only a DOVehicle is bound; for any other data object the labels and combos are left
	/// untouched.
	/// </summary>
	protected override void BindFormData(DOBase dataObject)
	{
	  try
	  {
		IsBinding = true;
		if (dataObject is DOVehicle vehicle)
		{
		  txtVehiclePribeLiaManu.Caption = vehicle.StockNo.ToString();
		  txtVehiclePribeLiaTradingName.Caption = vehicle.ManuCaption;
		  txtVehiclePribeLiaModel.Caption = vehicle.ModelCaption;
		  txtVehiclePribeLiaBodyStyle.Caption = vehicle.BodyStyleCaption;

		      // Disabled here so no selection can be made before doLoadData has filled the
		      // manufacturers.
		      cboPribeLiaManufacturer.Enabled = false;
		      cboPribeLiaModel.Enabled = false;
		      cboPribeLiaBodyStyle.Enabled = false;
		      // setupApi is not awaited. Loading carries on after this method returns, and the
		      // combos stay disabled until each list has been filled; a failed load is shown.
		      setupApi(vehicle).ContinueWith(t => ShowMessage(t.Exception.GetBaseException()), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
		}
	  }
	  finally
	  {
		IsBinding = false;
	  }
	}

		/// <summary>
		/// Resolves the API settings from the Listing Manager extension spec, authenticates, then
		/// loads the manufacturers; an exception from any step faults the returned task.
		/// </summary>
		protected async Task setupApi(DOVehicle vehicle)
		{
			HttpClient httpClient = new HttpClient();
			var bFVehicle = GetBFVehicle(this.CurrentUserContext);
			var env = this.GetBFEnvironment(this.CurrentUserContext);
			var bFInterface = this.GetBFInterface(this.CurrentUserContext);

			env.SelectConfigGeneral();

			// Extens for the interface
			DOExtenSpec extenSpec = bFInterface.SelectExtensionSpec(ExtenSpecKey.ListingManager);
			// Without the extension spec there is no URL, key or version to build the client from.
			if (extenSpec == null)
			{
				throw new ApplicationInvalidOperationException(Strings.Dealerbase_Extensions_not_configured);
			}

			// This internal lookup carries the API key in Reference and the API version in
			// Comment, and its Member picks the URL pair.
			var persisType = env.SelectLookupInternal(extenSpec.VehListParamPersistTypeId);
			var apiUrl = GetApiUrl(extenSpec, persisType);
			var imageApiUrl = GetImageApiUrl(extenSpec, persisType);
			var apiKey = persisType.Reference;
			var apiVersion = persisType.Comment;
			dealerbaseApiClient = new DealerbaseApiClientEx(httpClient, apiKey, apiVersion, apiUrl, imageApiUrl);
			// Credentials come from the export spec's FTP username and password fields.
			var (username, password) = GetDealerbaseCredentials(this.ExportSpec);
			await dealerbaseApiClient.AuthenticateAsync(username, password);
			await doLoadData(vehicle);
		}

		  /// <summary>
		  /// Fills the manufacturer combo with a blank entry followed by every manufacturer for the
		  /// vehicle's category, then pre-selects one.
		  /// </summary>
		  private async Task doLoadData(DOVehicle vehicle)
		  {
		    try
		    {
		        // Throws ArgumentException for a vehicle class with no category, before any fetch
		        // is made.
		        var categoryType = this.GetCategoryType(vehicle.VehicleClass);

		        Cursor.Current = Cursors.WaitCursor;

		        // manufacturers
		        manufacturersResponse = await GetVehicleLookups(categoryType);
		        cboPribeLiaManufacturer.Enabled = false;
		        cboPribeLiaManufacturer.ClearItems();

		        // An empty manufacturer list is treated as a failure, and the message reaches the
		        // user through the ShowMessage continuation.
		        if (manufacturersResponse == null || manufacturersResponse.Manufacturers.Count == 0)
		        {
		          throw new Exception(Strings.UnableToRetrieveManufacturerMetadata);
		        }


		        // The blank entry has an empty Reference, which LoadModelsAsync treats as no
		        // manufacturer chosen and then leaves models and body styles empty.
		        var firstManu = new DOLookupExternal() { Reference = Strings.Empty, Name = Strings.Empty };
		        cboPribeLiaManufacturer.AddItem(firstManu);
		        var manus = new List<DOLookupExternal>();
		        foreach (var man in manufacturersResponse.Manufacturers)
		        {
		          // Reference holds the numeric Id as text; LoadModelsAsync parses it back with
		          // int.Parse for the models call.
		          var lookupManu = new DOLookupExternal
		          {
		            Reference = man.Id.ToString() ?? Strings.Empty,
		            Name = man.Name
		          };
		          cboPribeLiaManufacturer.AddItem(lookupManu);
		          manus.Add(lookupManu);
		        }


		        cboPribeLiaManufacturer.Enabled = true;
		        // pre-select the manu
		        this.vehicleMapping = this.GetDtiVehicleMapping(vehicle, this.ExportSpec);

		        // A stored override applies only while its MapFrom still equals the current
		        // caption. For example, MapFrom "VW" with MapTo "Volkswagen" selects "Volkswagen"
		        // while ManuCaption is "VW"; once the caption changes to "Volkswagen AG", the code
		        // tries an exact name match on "Volkswagen AG" instead.
		        if (this.vehicleMapping.Manufacturer != null && !string.IsNullOrWhiteSpace(this.vehicleMapping.Manufacturer.MapFrom) && this.vehicleMapping.Manufacturer.MapFrom == vehicle.ManuCaption)
		        {
		          cboPribeLiaManufacturer.SelectedValue = manus.FirstOrDefault(s => s.Name == this.vehicleMapping.Manufacturer.MapTo);
		        }
		        else
		        {
		          if (manufacturersResponse.Manufacturers.Count > 0 && manufacturersResponse.Manufacturers.Any(m => m.Name == vehicle.ManuCaption))
		          {
		            cboPribeLiaManufacturer.SelectedValue = manus.FirstOrDefault(s => s.Name == vehicle.ManuCaption);
		          }
		        }

		        // Covers both no match and a MapTo that names no listed manufacturer, because
		        // FirstOrDefault then returns null.
		        if (this.cboPribeLiaManufacturer.SelectedValue == null)
		        {
		          this.cboPribeLiaManufacturer.SelectedValue = firstManu;
		        }

		        Cursor.Current = Cursors.Default;
		    }
		    catch (Exception)
		    {
		      throw;
		    }
		  }


		  /// <summary>
		  /// The category is used only on the first call; after that the cached response is
		  /// returned whatever category is passed.
		  /// </summary>
		  private async Task<MetadataResponse> GetVehicleLookups(DealerbaseApiClientEx.CategoryType categoryType)
		  {
		    if (this.manufacturersResponse == null)
		    {
		      this.manufacturersResponse = await this.dealerbaseApiClient.MetadataAsync((int)categoryType);
		    }

		    return this.manufacturersResponse;
		  }

		  /// <summary>
		  /// Returns the cached response for an id already fetched; otherwise fetches it once and
		  /// caches it, null results included.
		  /// </summary>
		  public async Task<ManufacturerMetadataResponse> GetModelsAsync(int dealerbaseManufacturerId)
		  {
		    if (this.models == null)
		    {
		      this.models = new Dictionary<int, ManufacturerMetadataResponse>();
		    }

		    if (this.models.ContainsKey(dealerbaseManufacturerId))
		    {
		      return this.models[dealerbaseManufacturerId];
		    }

		    // get the models and save to the dictionary
		    ManufacturerMetadataResponse manufacturerMetadataResponse = await this.dealerbaseApiClient.ManufacturersAsync(dealerbaseManufacturerId);
		    this.models.Add(dealerbaseManufacturerId, manufacturerMetadataResponse);
		    return manufacturerMetadataResponse;
		  }


		  /// <summary>
		  /// Maps the vehicle class to the API category. For example, Motorhomes and Caravans both
		  /// give Caravans, and Trade_Utility, Motorcycle and Trade_Utility_Commercial_Vehicle all
		  /// give Motorbikes.
		  /// </summary>
		  private DealerbaseApiClientEx.CategoryType GetCategoryType(VehicleClass vehicleClass)
		  {
		    switch (vehicleClass)
		    {
		      case VehicleClass.Cars:
		        {
		          return DealerbaseApiClientEx.CategoryType.Cars;
		        }
		      case VehicleClass.Motorhomes:
		        {
		          return DealerbaseApiClientEx.CategoryType.Caravans;
		        }

		      case VehicleClass.Trucks:
		        {
		          return DealerbaseApiClientEx.CategoryType.Trucks;
		        }

		      case VehicleClass.Trade_Utility:
		      case VehicleClass.Motorcycle:
		        {
		          return DealerbaseApiClientEx.CategoryType.Motorbikes;
		        }

		      case VehicleClass.Caravans:
		        {
		          return DealerbaseApiClientEx.CategoryType.Caravans;
		        }

		      case VehicleClass.Boats:
		        {
		          return DealerbaseApiClientEx.CategoryType.Boats;
		        }

		      case VehicleClass.Trade_Utility_Commercial_Vehicle:
		        {
		          return DealerbaseApiClientEx.CategoryType.Motorbikes;
		        }

		      case VehicleClass.Trade_Utility_Trade_Equipment:
		        {
		          return DealerbaseApiClientEx.CategoryType.Other;
		        }

		      // Any class not listed, including values added to VehicleClass later, ends the load
		      // with this error.
		      default:
		        {
		          throw new ArgumentException(string.Format(Strings.VehicleClassDoesNotHaveMapping, vehicleClass));
		        }
		    }
		  }

		  /// <summary>
		  /// Returns the first unmapped entity whose Name matches ignoring case and whose supported
		  /// categories include the request's CategoryId, or null when none does.
		  /// </summary>
		  private static UnmappedEntity SearchForUnmappedBodyStyleByNameAndCategory(VehicleRequest vehicle, string name, ICollection<UnmappedEntity> unMappedBodyStyles)
	  {
	    return unMappedBodyStyles.ToList().Find(
	      delegate (UnmappedEntity bs) {
		      return bs.CategoriesSupported.Contains(vehicle.CategoryId) && bs.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase);
	      }
	      );
	  }

	  /// <summary>
	  /// As above but also matches any of the entity's ExternalNames, ignoring case; the category
	  /// check must pass in either case.
	  /// </summary>
	  private static MetadataBase SearchForEntityByNameOrExternalNameAndCategory(VehicleRequest vehicle, string name, ICollection<MetadataBase> bodyStyles)
	  {
	    return bodyStyles.ToList().Find(
	      delegate (MetadataBase bs) {
		      return (bs.CategoriesSupported.Contains(vehicle.CategoryId) && (bs.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase) || bs.ExternalNames.Contains(name, StringComparer.InvariantCultureIgnoreCase)));
	      }
	      );
	  }

	  private MetadataResponse BodyStyleResponse
	  {
	    get { return this.bodyStyleResponse; }
	    set { this.bodyStyleResponse = value; }
	  }

	  /// <summary>
	  /// Both values are returned only when both are non-blank; a username with a blank password
	  /// gives two empty strings.
	  /// </summary>
	  protected (string username, string password) GetDealerbaseCredentials(DOExportSpec exportSpecPribeLia)
	  {
	    string username = string.Empty;
	    string password = string.Empty;
	    if (exportSpecPribeLia != null && !string.IsNullOrWhiteSpace(exportSpecPribeLia.PersistTypeFTPUsername) && !string.IsNullOrWhiteSpace(exportSpecPribeLia.PersistTypeFTPPassword))
	    {
	      username = exportSpecPribeLia.PersistTypeFTPUsername;
	      password = exportSpecPribeLia.PersistTypeFTPPassword;
	    }

	    return (username, password);
	  }


  /// <summary>
  /// With Member 1100 this returns Param4Val; with any other Member it returns Param6Val.
  /// </summary>
  string GetApiUrl(DOExtenSpec s, DOLookupInternal dOLookupInternal)
  {
    if (dOLookupInternal.Member != PersistTypeIsApiFtpDelivery)
      return s.Param6Val;

    return s.Param4Val;
  }

  /// <summary>
  /// With Member 1100 this returns Param5Val; with any other Member it returns Param7Val.
  /// </summary>
  string GetImageApiUrl(DOExtenSpec s, DOLookupInternal dOLookupInternal)
  {
    if (dOLookupInternal.Member != PersistTypeIsApiFtpDelivery)
      return s.Param7Val;

    return s.Param5Val;
  }
		  /// <summary>
		  /// Raises the ExportMappingOverrides command with the current vehicle's id through
		  /// OnCommandInvoked.
		  /// </summary>
		  private void CloseDialog(object sender, EventArgs e)
		  {
		    var dataObject = this.CurrentDataObject as DOVehicle;
		    CommandEventArgs eX = new CommandEventArgs(Strings.ExportMappingOverrides, dataObject.VehicleId);
		    this.OnCommandInvoked(sender, eX);
		  }

	  /// <summary>
	  /// The task is discarded, so this handler returns as soon as LoadModelsAsync reaches its
	  /// first await.
	  /// </summary>
	  private void cboPribeLiaManufacturer_ValueChanged(object sender, EventArgs e)
	  {
	    _ = this.LoadModelsAsync(sender, e);
	  }

	  /// <summary>
	  /// Resets the model and body-style combos before loading, so lists from the previous
	  /// manufacturer never stay in place, then fills and pre-selects the models.
	  /// </summary>
	  private async Task LoadModelsAsync(object sender, EventArgs e)
	  {
	      Cursor.Current = Cursors.WaitCursor;
	      this.cboPribeLiaModel.ClearItems();
	      this.cboPribeLiaModel.Enabled = false;
	      this.cboPribeLiaBodyStyle.ClearItems();
	      this.cboPribeLiaBodyStyle.Enabled = false;

	      // Choosing the blank manufacturer returns here with both lower combos cleared and
	      // disabled.
	      if (string.IsNullOrWhiteSpace(this.cboPribeLiaManufacturer.SelectedValue.Reference))
	      {
	          return;
	      }

	      // modelsResponse must be set before the model combo is filled, because the model handler
	      // looks up the chosen id in it.
	      this.modelsResponse = await this.GetModelsAsync(int.Parse(this.cboPribeLiaManufacturer.SelectedValue.Reference));
	      if (this.modelsResponse == null || this.modelsResponse.Models.Count == 0)
	      {
	        throw new Exception(Strings.UnableToRetrieveManufacturerMetadata);
	      }

	      var emptyModel = new DOLookupExternal() { Reference = Strings.Empty, Name = Strings.Empty };
	      this.cboPribeLiaModel.AddItem(emptyModel);

	      var modelLookups = new List<DOLookupExternal>();
	      foreach (var model in this.modelsResponse.Models)
	      {
	        var modelLookup = new DOLookupExternal
	        {
	          Reference = model.Id.ToString() ?? Strings.Empty,
	          Name = model.Name
	        };
	        this.cboPribeLiaModel.AddItem(modelLookup);
	        modelLookups.Add(modelLookup);
	      }

	      this.cboPribeLiaModel.Enabled = true;

	      // pre-select the model
	      var vehicle = this.CurrentDataObject as DOVehicle;
	      var mapping = this.GetDtiVehicleMapping(vehicle, this.ExportSpec);
	      // Same pre-selection rule as the manufacturer level: the stored override applies only
	      // while MapFrom equals the vehicle's ModelCaption; otherwise an exact name match on the
	      // caption is tried, and finally the blank entry.
	      if (mapping.Model != null && !string.IsNullOrWhiteSpace(mapping.Model.MapFrom) && mapping.Model.MapFrom == vehicle.ModelCaption)
	      {
	        this.cboPribeLiaModel.SelectedValue = modelLookups.FirstOrDefault(s => s.Name == mapping.Model.MapTo);
	      }
	      else if (this.modelsResponse.Models.Count > 0 && this.modelsResponse.Models.Any(m => m.Name == vehicle.ModelCaption))
	      {
	        this.cboPribeLiaModel.SelectedValue = modelLookups.FirstOrDefault(s => s.Name == vehicle.ModelCaption);
	      }

	      if (this.cboPribeLiaModel.SelectedValue == null)
	      {
	        this.cboPribeLiaModel.SelectedValue = emptyModel;
	      }

	      Cursor.Current = Cursors.Default;
	  }

	  /// <summary>
	  /// Runs synchronously and fills the body-style combo from the selected model's VehicleTypes.
	  /// </summary>
	  private void cboPribeLiaModel_ValueChanged(object sender, EventArgs e)
	  {
	      Cursor.Current = Cursors.WaitCursor;
	      this.cboPribeLiaBodyStyle.ClearItems();
	      this.cboPribeLiaBodyStyle.Enabled = false;

	      if (string.IsNullOrWhiteSpace(this.cboPribeLiaModel.SelectedValue.Reference))
	      {
	          return;
	      }

      var vehicle = this.CurrentDataObject as DOVehicle;
      // The id is the Reference the model combo was built from modelsResponse, so the match exists
      // as long as modelsResponse is not replaced between filling and selecting.
      var c = this.modelsResponse.Models.Where(bs => bs.Id == int.Parse(this.cboPribeLiaModel.SelectedValue.Reference)).First();
      var types = c.VehicleTypes.ToList();
      if (types == null || types.Count == 0)
      {
        throw new Exception(Strings.UnableToRetrieveManufacturerMetadata);
      }

      var firstBodyStyle = new DOLookupExternal() { Reference = Strings.Empty, Name = Strings.Empty };
      this.cboPribeLiaBodyStyle.AddItem(firstBodyStyle);

      var lookupTypes = new List<DOLookupExternal>();
      foreach (var type in types)
      {
        var lookupType = new DOLookupExternal
        {
          Reference = type.Id.ToString() ?? Strings.Empty,
          Name = type.Name
        };
        this.cboPribeLiaBodyStyle.AddItem(lookupType);
        lookupTypes.Add(lookupType);
      }

      cboPribeLiaBodyStyle.Enabled = true;

      // pre-select the body style
      var mapping = this.GetDtiVehicleMapping(vehicle, this.ExportSpec);
      // Uses the BodyStyle override only while its MapFrom equals BodyStyleCaption, then falls
      // back to a name match and finally to the blank entry.
      if (mapping.BodyStyle != null && !string.IsNullOrWhiteSpace(mapping.BodyStyle.MapFrom) && mapping.BodyStyle.MapFrom == vehicle.BodyStyleCaption)
      {
        this.cboPribeLiaBodyStyle.SelectedValue = lookupTypes.FirstOrDefault(s => s.Name == mapping.BodyStyle.MapTo);
      }
      else
      {
        if (types.Count > 0 && types.Any(m => m.Name == vehicle.BodyStyleCaption))
        {
          this.cboPribeLiaBodyStyle.SelectedValue = lookupTypes.FirstOrDefault(s => s.Name == vehicle.BodyStyleCaption);
        }
      }

      if (this.cboPribeLiaBodyStyle.SelectedValue == null)
      {
        this.cboPribeLiaBodyStyle.SelectedValue = firstBodyStyle;
      }

      Cursor.Current = Cursors.Default;
	  }

	  /// <summary>
	  /// Reads the stored mapping only while the cache is null; after the first call, or after
	  /// Default sets a new empty mapping, the cached object is returned as is.
	  /// </summary>
	  private DtiVehicleMapping GetDtiVehicleMapping(DOVehicle vehicle, DOExportSpec exportSpec)
	  {
	    if (this.vehicleMapping == null)
	    {
	      this.vehicleMapping = new DtiVehicleMapping();
	      var vehicleAttribs = this.GetBFVehicle(this.CurrentUserContext).SelectVehicleAtributes((DOVehicleBase)vehicle, VehicleAttributeType.JSON, exportSpec.ExportSpecId);
	      if (vehicleAttribs != null && vehicleAttribs.Count > 0)
	      {
	        // Only the first JSON attribute for this vehicle and export spec is used.
	        var targetParam = (DOVehicleAttrib)vehicleAttribs.FirstOrDefault();
	        if (targetParam == null)
	        {
	          return this.vehicleMapping;
	        }

	        // A null result from deserialising keeps the empty mapping already cached, so callers
	        // always get a non-null object.
	        var mapping = JsonConvert.DeserializeObject<DtiVehicleMapping>(targetParam.ExportSpecMappingData);
	        if (mapping != null)
	        {
	          this.vehicleMapping = mapping;
	        }
	      }
	    }

	    return this.vehicleMapping;
	  }

	  private void cboPribeLiaBodyStyle_ValueChanged(object sender, EventArgs e)
	  {
	  }

	    #region Handlers
	      /// <summary>
	      /// Updates the cached mapping from the combos, serialises all of it into the vehicle's
	      /// JSON attribute, saves it and closes with OK.
	      /// </summary>
	      private async void SaveAsync(object sender, EventArgs e)
	      {
	        try
	        {
	          Cursor.Current = Cursors.WaitCursor;
	          var vehicle = this.CurrentDataObject as DOVehicle;
	          var mapping = this.GetDtiVehicleMapping(vehicle, this.ExportSpec);
	          // A blank or missing selection leaves the existing override for that level as it
	          // was; it does not clear it.
	          if (this.cboPribeLiaManufacturer.SelectedValue != null && !string.IsNullOrWhiteSpace(this.cboPribeLiaManufacturer.SelectedValue.Name))
	          {
	              mapping.Manufacturer = new DtiVehicleAttributeOverride()
	              {
	                  MapFrom = vehicle.ManuCaption,
	                  MapTo = this.cboPribeLiaManufacturer.SelectedValue.Name
	              };
	          }

	          if (this.cboPribeLiaModel.SelectedValue != null && !string.IsNullOrWhiteSpace(this.cboPribeLiaModel.SelectedValue.Name))
	          {
	              mapping.Model = new DtiVehicleAttributeOverride()
	              {
	                  MapFrom = vehicle.ModelCaption,
	                  MapTo = this.cboPribeLiaModel.SelectedValue.Name
	              };
	          }

	          if (this.cboPribeLiaBodyStyle.SelectedValue != null && !string.IsNullOrWhiteSpace(this.cboPribeLiaBodyStyle.SelectedValue.Name))
	          {
	              mapping.BodyStyle = new DtiVehicleAttributeOverride()
	              {
	                  MapFrom = vehicle.BodyStyleCaption,
	                  MapTo = this.cboPribeLiaBodyStyle.SelectedValue.Name
	              };
	          }

	          var bFVehicle = this.GetBFVehicle(this.CurrentUserContext);
	          var vehicleAttributes = bFVehicle.SelectVehicleAtributes((DOVehicleBase)vehicle, VehicleAttributeType.JSON, this.ExportSpec.ExportSpecId);
	          var vehicleAttrib = (DOVehicleAttrib)null;
	          if (vehicleAttributes != null && vehicleAttributes.Count > 0)
	          {
	              vehicleAttrib = (DOVehicleAttrib)vehicleAttributes.FirstOrDefault();
	          }

	          // When no JSON attribute exists yet for this vehicle and export spec, a new one is
	          // created to hold the mapping.
	          if (vehicleAttrib == null)
	          {
	              vehicleAttrib = bFVehicle.CreateVehicleAtribute((DOVehicleBase)vehicle, VehicleAttributeType.JSON, this.ExportSpec.ExportSpecId);
	          }

	          // The whole mapping is written, so overrides loaded earlier and not changed here are
	          // saved again.
	          vehicleAttrib.ExportSpecMappingData = JsonConvert.SerializeObject(mapping);
	          bFVehicle.SaveVehicleAttribute((DOVehicleAttrib)null, vehicleAttrib);
	          Cursor.Current = Cursors.Default;
	          this.DialogResult = DialogResult.OK;
	          this.Close();
	        }
	        catch (Exception)
	        {
	          throw;
	        }
	      }

	   /// <summary>
	   /// Creates a fresh JSON attribute for the vehicle and reloads the combos with an empty
	   /// mapping, so pre-selection falls back to matching the vehicle's own captions.
	   /// </summary>
	   private void defaultBtn_click(object sender, EventArgs e)
	   {
	      var dataObject = this.CurrentDataObject as DOVehicle;
	      var bFVehicle = this.GetBFVehicle(this.CurrentUserContext);
	      var vehicleAttrib = bFVehicle.CreateVehicleAtribute((DOVehicleBase)dataObject, VehicleAttributeType.JSON, this.ExportSpec.ExportSpecId);
	      dataObject.ExportAttribute = vehicleAttrib;
	      // A non-null empty mapping stops GetDtiVehicleMapping from reading the stored attribute
	      // again, for the rest of this form's life.
	      this.vehicleMapping = new DtiVehicleMapping();
	      // The reload reuses the cached manufacturer list instead of calling the API again, and a
	      // failure is shown on the UI thread.
	      this.doLoadData(dataObject).ContinueWith(t => ShowMessage(t.Exception.GetBaseException()), System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
	    }
	  #endregion Handlers

	  #region Dispose

	  protected override void Dispose(bool disposing)
	  {
	    if (disposing && (this.components != null))
	    {
	      this.components.Dispose();
	    }

	    base.Dispose(disposing);
	  }

	  #endregion

	  #endregion

	  #endregion

	  #region Component Designer Generated Members

	  /// <summary>
	  /// Wires Save to SaveAsync, Default to defaultBtn_click and each combo's ValueChanged to its
	  /// handler; Close is the CancelButton, and equal minimum and maximum sizes fix the form's
	  /// size.
	  /// </summary>
	  private void InitializeComponent()
	  {
	    this.panButtons = new Panel();
	    this.btnDefaultOverrides = new AppButton();
	    this.btnClose = new AppButton();
	    this.panMain = new Panel();
	    this.gboListingOptions = new AppGroupBox();
	    this.cboPribeLiaBodyStyle = new AppComboBox();
	    this.cboPribeLiaModel = new AppComboBox();
	    this.cboPribeLiaManufacturer = new AppComboBox();
	    this.gboStockVehicle = new AppGroupBox();
	    this.txtVehiclePribeLiaTradingName = new AppLabel();
	    this.lblVehiclePribeLiaAccount = new AppLabel();
	    this.txtVehiclePribeLiaManu = new AppLabel();
	    this.lblVehiclePribeLiaManu = new AppLabel();
	    this.lblVehiclePribeLiaModel = new AppLabel();
	    this.txtVehiclePribeLiaModel = new AppLabel();
	    this.txtVehiclePribeLiaBodyStyle = new AppLabel();
	    this.lblPribeLiaBodyStyle = new AppLabel();
	    this.mapping = new AppCurrencyTaxBox();
	    this.btnSave = new AppButton();
	    this.panButtons.SuspendLayout();
	    this.panMain.SuspendLayout();
	    this.gboListingOptions.SuspendLayout();
	    this.gboStockVehicle.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // panButtons
	    // 
	    this.panButtons.Controls.Add(this.btnDefaultOverrides);
	    this.panButtons.Controls.Add(this.btnSave);
	    this.panButtons.Controls.Add(this.btnClose);
	    this.panButtons.Dock = DockStyle.Bottom;
	    this.panButtons.Location = new Point(3, 413);
	    this.panButtons.Name = "panButtons";
	    this.panButtons.Size = new Size(489, 35);
	    this.panButtons.TabIndex = 1;
	    // 
	    // btnDefaultOverrides
	    //
	    this.btnDefaultOverrides.Caption = Strings.Default;
	    this.btnDefaultOverrides.Location = new Point(3, 3);
	    this.btnDefaultOverrides.Name = "btnDefaultOverrides";
	    this.btnDefaultOverrides.Size = new Size(93, 28);
	    this.btnDefaultOverrides.TabIndex = 0;
	    this.btnDefaultOverrides.Click += new EventHandler(this.defaultBtn_click);
	    // 
	    // btnClose
	    // 
	    this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
	    this.btnClose.Caption = Strings.Close;
	    this.btnClose.DialogResult = DialogResult.Cancel;
	    this.btnClose.Location = new Point(381, 3);
	    this.btnClose.Name = "btnClose";
	    this.btnClose.Size = new Size(93, 28);
	    this.btnClose.TabIndex = 2;
	    // 
	    // panMain
	    // 
	    this.panMain.Controls.Add(this.gboListingOptions);
	    this.panMain.Controls.Add(this.gboStockVehicle);
	    this.panMain.Dock = DockStyle.Fill;
	    this.panMain.Location = new Point(3, 3);
	    this.panMain.Name = "panMain";
	    this.panMain.Size = new Size(489, 410);
	    this.panMain.TabIndex = 0;
	    // 
	    // gboListingOptions
	    // 
	    this.gboListingOptions.Controls.Add(this.cboPribeLiaBodyStyle);
	    this.gboListingOptions.Controls.Add(this.cboPribeLiaModel);
	    this.gboListingOptions.Controls.Add(this.cboPribeLiaManufacturer);
	    this.gboListingOptions.Dock = DockStyle.Fill;
	    this.gboListingOptions.Location = new Point(0, 165);
	    this.gboListingOptions.Name = "gboListingOptions";
	    this.gboListingOptions.Size = new Size(489, 245);
	    this.gboListingOptions.TabIndex = 0;
	    this.gboListingOptions.TabStop = false;
	    this.gboListingOptions.Text = Strings.Mapping_Overrides_Options;
	    // 
	    // cboPribeLiaBodyStyle
	    // 
	    this.cboPribeLiaBodyStyle.Caption = Strings.Body_Style_Mapping;
	    this.cboPribeLiaBodyStyle.CaptionWidth = 190;
	    this.cboPribeLiaBodyStyle.DockDropDown = System.Windows.Forms.DockStyle.None;
	    this.cboPribeLiaBodyStyle.DropDownWidth = 253;
	    this.cboPribeLiaBodyStyle.Location = new System.Drawing.Point(23, 101);
	    this.cboPribeLiaBodyStyle.Name = "cboPribeLiaBodyStyle";
	    this.cboPribeLiaBodyStyle.Size = new System.Drawing.Size(443, 26);
	    this.cboPribeLiaBodyStyle.TabIndex = 2;
	    this.cboPribeLiaBodyStyle.ValueChanged += new System.EventHandler(this.cboPribeLiaBodyStyle_ValueChanged);
	    // 
	    // cboPribeLiaModel
	    // 
	    this.cboPribeLiaModel.Caption = Strings.ModelMapping;
	    this.cboPribeLiaModel.CaptionWidth = 190;
	    this.cboPribeLiaModel.DockDropDown = System.Windows.Forms.DockStyle.None;
	    this.cboPribeLiaModel.DropDownWidth = 253;
	    this.cboPribeLiaModel.Location = new System.Drawing.Point(23, 69);
	    this.cboPribeLiaModel.Name = "cboPribeLiaModel";
	    this.cboPribeLiaModel.Size = new System.Drawing.Size(443, 26);
	    this.cboPribeLiaModel.TabIndex = 1;
	    this.cboPribeLiaModel.ValueChanged += new System.EventHandler(this.cboPribeLiaModel_ValueChanged);
	    // 
	    // cboPribeLiaManufacturer
	    // 
	    this.cboPribeLiaManufacturer.Caption = Strings.Manufacturer_Mapping;
	    this.cboPribeLiaManufacturer.CaptionWidth = 190;
	    this.cboPribeLiaManufacturer.DockDropDown = System.Windows.Forms.DockStyle.None;
	    this.cboPribeLiaManufacturer.DropDownWidth = 253;
	    this.cboPribeLiaManufacturer.Location = new System.Drawing.Point(23, 37);
	    this.cboPribeLiaManufacturer.Name = "cboPribeLiaManufacturer";
	    this.cboPribeLiaManufacturer.Size = new System.Drawing.Size(443, 26);
	    this.cboPribeLiaManufacturer.TabIndex = 0;
	    this.cboPribeLiaManufacturer.ValueChanged += new System.EventHandler(this.cboPribeLiaManufacturer_ValueChanged);
	    // 
	    // gboStockVehicle
	    // 
	    this.gboStockVehicle.Controls.Add(this.txtVehiclePribeLiaBodyStyle);
	    this.gboStockVehicle.Controls.Add(this.lblPribeLiaBodyStyle);
	    this.gboStockVehicle.Controls.Add(this.txtVehiclePribeLiaTradingName);
	    this.gboStockVehicle.Controls.Add(this.lblVehiclePribeLiaAccount);
	    this.gboStockVehicle.Controls.Add(this.txtVehiclePribeLiaManu);
	    this.gboStockVehicle.Controls.Add(this.lblVehiclePribeLiaManu);
	    this.gboStockVehicle.Controls.Add(this.lblVehiclePribeLiaModel);
	    this.gboStockVehicle.Controls.Add(this.txtVehiclePribeLiaModel);
	    this.gboStockVehicle.Dock = DockStyle.Top;
	    this.gboStockVehicle.Location = new Point(0, 0);
	    this.gboStockVehicle.Name = "gboStockVehicle";
	    this.gboStockVehicle.Size = new Size(489, 165);
	    this.gboStockVehicle.TabIndex = 0;
	    this.gboStockVehicle.TabStop = false;
	    this.gboStockVehicle.Text = Strings.Stock_Vehicle;
	    // 
	    // txtVehiclePribeLiaBodyStyle
	    // 
	    this.txtVehiclePribeLiaBodyStyle.ImageSize = new Size(0, 0);
	    this.txtVehiclePribeLiaBodyStyle.Location = new Point(213, 130);
	    this.txtVehiclePribeLiaBodyStyle.Name = "txtVehiclePribeLiaBodyStyle";
	    this.txtVehiclePribeLiaBodyStyle.Size = new Size(253, 26);
	    this.txtVehiclePribeLiaBodyStyle.TabIndex = 11;
	    this.txtVehiclePribeLiaBodyStyle.TabStop = false;
	    // 
	    // lblPribeLiaBodyStyle
	    // 
	    this.lblPribeLiaBodyStyle.Caption = Strings.Body_Style;
	    this.lblPribeLiaBodyStyle.ImageSize = new Size(0, 0);
	    this.lblPribeLiaBodyStyle.Location = new Point(23, 131);
	    this.lblPribeLiaBodyStyle.Name = "lblPribeLiaBodyStyle";
	    this.lblPribeLiaBodyStyle.Size = new Size(163, 26);
	    this.lblPribeLiaBodyStyle.TabIndex = 10;
	    this.lblPribeLiaBodyStyle.TabStop = false;
	    // 
	    // txtVehiclePribeLiaTradingName
	    // 
	    this.txtVehiclePribeLiaTradingName.ImageSize = new Size(0, 0);
	    this.txtVehiclePribeLiaTradingName.Location = new Point(213, 65);
	    this.txtVehiclePribeLiaTradingName.Name = "txtVehiclePribeLiaTradingName";
	    this.txtVehiclePribeLiaTradingName.Size = new Size(253, 26);
	    this.txtVehiclePribeLiaTradingName.TabIndex = 9;
	    this.txtVehiclePribeLiaTradingName.TabStop = false;
	    // 
	    // lblVehiclePribeLiaAccount
	    // 
	    this.lblVehiclePribeLiaAccount.Caption = Strings.Dealer_Trading_Name;
	    this.lblVehiclePribeLiaAccount.ImageSize = new Size(0, 0);
	    this.lblVehiclePribeLiaAccount.Location = new Point(23, 65);
	    this.lblVehiclePribeLiaAccount.Name = "lblVehiclePribeLiaAccount";
	    this.lblVehiclePribeLiaAccount.Size = new Size(163, 26);
	    this.lblVehiclePribeLiaAccount.TabIndex = 8;
	    this.lblVehiclePribeLiaAccount.TabStop = false;
	    // 
	    // txtVehiclePribeLiaManu
	    // 
	    this.txtVehiclePribeLiaManu.ImageSize = new Size(0, 0);
	    this.txtVehiclePribeLiaManu.Location = new Point(213, 33);
	    this.txtVehiclePribeLiaManu.Name = "txtVehiclePribeLiaManu";
	    this.txtVehiclePribeLiaManu.Size = new Size(253, 26);
	    this.txtVehiclePribeLiaManu.TabIndex = 7;
	    this.txtVehiclePribeLiaManu.TabStop = false;
	    // 
	    // lblVehiclePribeLiaManu
	    // 
	    this.lblVehiclePribeLiaManu.Caption = Strings.Manufacturer;
	    this.lblVehiclePribeLiaManu.ImageSize = new Size(0, 0);
	    this.lblVehiclePribeLiaManu.Location = new Point(23, 33);
	    this.lblVehiclePribeLiaManu.Name = "lblVehiclePribeLiaManu";
	    this.lblVehiclePribeLiaManu.Size = new Size(163, 26);
	    this.lblVehiclePribeLiaManu.TabIndex = 6;
	    this.lblVehiclePribeLiaManu.TabStop = false;
	    // 
	    // lblVehiclePribeLiaModel
	    // 
	    this.lblVehiclePribeLiaModel.Caption = Strings.Model;
	    this.lblVehiclePribeLiaModel.ImageSize = new Size(0, 0);
	    this.lblVehiclePribeLiaModel.Location = new Point(23, 98);
	    this.lblVehiclePribeLiaModel.Name = "lblVehiclePribeLiaModel";
	    this.lblVehiclePribeLiaModel.Size = new Size(163, 26);
	    this.lblVehiclePribeLiaModel.TabIndex = 2;
	    this.lblVehiclePribeLiaModel.TabStop = false;
	    // 
	    // txtVehiclePribeLiaModel
	    // 
	    this.txtVehiclePribeLiaModel.ImageSize = new Size(0, 0);
	    this.txtVehiclePribeLiaModel.Location = new Point(213, 98);
	    this.txtVehiclePribeLiaModel.Name = "txtVehiclePribeLiaModel";
	    this.txtVehiclePribeLiaModel.Size = new Size(253, 26);
	    this.txtVehiclePribeLiaModel.TabIndex = 3;
	    this.txtVehiclePribeLiaModel.TabStop = false;
	    // 
	    // txtCustomize
	    // 
	    this.mapping.Caption = Strings.Customizations;
	    this.mapping.Location = new Point(0, 0);
	    this.mapping.Name = "txtCustomize";
	    this.mapping.Size = new Size(360, 129);
	    this.mapping.TabIndex = 0;
	    // 
	    // btnSave
	    // 
	    this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
	    this.btnSave.Caption = Strings.Save;
	    this.btnSave.DialogResult = DialogResult.OK;
	    this.btnSave.Location = new Point(282, 3);
	    this.btnSave.Name = "btnSave";
	    this.btnSave.Size = new Size(93, 28);
	    this.btnSave.TabIndex = 1;
	    this.btnSave.Click += new System.EventHandler(this.SaveAsync);

	    // 
	    // ExportVehicleOverrideMappingForm
	    // 
	    this.AutoScaleDimensions = new SizeF(7F, 15F);
	    this.AutoScaleMode = AutoScaleMode.Font;
	    this.CancelButton = this.btnClose;
	    this.ClientSize = new Size(495, 451);
	    this.Controls.Add(this.panMain);
	    this.Controls.Add(this.panButtons);
	    this.MaximumSize = new Size(511, 490);
	    this.MinimumSize = new Size(511, 490);
	    this.Name = "ExportVehicleOverrideMappingForm";
	    this.Padding = new Padding(3);
	    this.StartPosition = FormStartPosition.CenterScreen;
	    this.Text = Strings.Export_Mapping_Overrides;
	    this.panButtons.ResumeLayout(false);
	    this.panMain.ResumeLayout(false);
	    this.gboListingOptions.ResumeLayout(false);
	    this.gboStockVehicle.ResumeLayout(false);
	    this.ResumeLayout(false);
	  }

	  #endregion

    #region Component Designer Declared Fields

    private Panel panButtons;
    private AppButton btnClose;
    private Panel panMain;
    private AppGroupBox gboStockVehicle;
    private AppLabel lblVehiclePribeLiaModel;
    private AppLabel lblVehiclePribeLiaManu;
    private AppLabel txtVehiclePribeLiaManu;
    private AppLabel txtVehiclePribeLiaModel;
    private AppLabel txtVehiclePribeLiaTradingName;
    private AppLabel lblVehiclePribeLiaAccount;
    private AppCurrencyTaxBox mapping;
    private AppButton btnSave;
    private AppGroupBox gboListingOptions;
    private AppComboBox cboPribeLiaModel;
    private AppComboBox cboPribeLiaManufacturer;
    private AppLabel txtVehiclePribeLiaBodyStyle;
    private AppLabel lblPribeLiaBodyStyle;
    private AppComboBox cboPribeLiaBodyStyle;
    private AppButton btnDefaultOverrides;

    #endregion

  }
}
