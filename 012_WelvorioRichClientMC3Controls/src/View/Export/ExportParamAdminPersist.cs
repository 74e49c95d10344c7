/*
 * Three small views map export spec fields to on-screen controls, all built at runtime through the
 * shared helpers at the end of the file instead of a designer method. The storage and Dealerbase
 * views copy text values both ways in Bind and Fill. The PribeLia view only counts the spec's
 * vehicles into labels and has no Fill of its own. Each Bind stores the spec in CurrentExportSpec
 * before reading it, and every Bind or Fill does nothing when handed anything other than a
 * DOExportSpec.
 */
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
	/// <summary>
	/// The delivery panels that ExportParamStandard shows beside ExportParamAdminFTP for the
	/// storage, Dealerbase and PribeLia persist types (no file held them): each binds the spec's
	/// settings of its delivery and fills them back.
	/// </summary>
	public class ExportParamAdminStorage : AppViewBase
	{
		private AppTextBox acEUStorageDestinationUrl;
		private AppTextBox acEUStorageDirectoryPath;
		private AppTextBox acEUStorageFileName;
		private AppTextBox acEUStorageVehicleUrl;

		public ExportParamAdminStorage() : base()
		{
			// Rows 0 to 3 place the boxes at y 3, 31, 59 and 87, with the tab order following the
			// row.
			acEUStorageDestinationUrl = ExportParamAdminPersist.AddTextBox(this, "Destination URL:", 0);
			acEUStorageDirectoryPath = ExportParamAdminPersist.AddTextBox(this, "Directory Path:", 1);
			acEUStorageFileName = ExportParamAdminPersist.AddTextBox(this, "File Name:", 2);
			acEUStorageVehicleUrl = ExportParamAdminPersist.AddTextBox(this, "Vehicle URL:", 3);
		}

		/// <summary>
		/// Bind sets this; before the first Bind with a spec it stays null unless set from outside.
		/// </summary>
		public DOExportSpec CurrentExportSpec { get; set; }

		public override void Bind(DOBase dataObject)
		{
			DOExportSpec exportSpec = dataObject as DOExportSpec;
			if (exportSpec != null)
			{
				CurrentExportSpec = exportSpec;
				acEUStorageDestinationUrl.Value = exportSpec.PersistTypeStorageDestinationUrl;
				acEUStorageDirectoryPath.Value = exportSpec.PersistTypeStorageDirectoryPath;
				acEUStorageFileName.Value = exportSpec.PersistTypeStorageFileName;
				acEUStorageVehicleUrl.Value = exportSpec.PersistTypeStorageVehicleUrl;
			}
		}

		/// <summary>
		/// Fill writes into whichever spec it is given, not CurrentExportSpec, so the caller must
		/// pass the object it means to save.
		/// </summary>
		public override void Fill(DOBase dataObject)
		{
			DOExportSpec exportSpec = dataObject as DOExportSpec;
			if (exportSpec != null)
			{
				exportSpec.PersistTypeStorageDestinationUrl = acEUStorageDestinationUrl.Value;
				exportSpec.PersistTypeStorageDirectoryPath = acEUStorageDirectoryPath.Value;
				exportSpec.PersistTypeStorageFileName = acEUStorageFileName.Value;
				exportSpec.PersistTypeStorageVehicleUrl = acEUStorageVehicleUrl.Value;
			}
		}
	}

	/// <summary>
	/// The Dealerbase delivery: the account that signs in to the Dealerbase FTP site or web service
	/// (the spec's FTP username and password, which the data sync reads).
	/// </summary>
	public class ExportParamAdminDealerbase : AppViewBase
	{
		private AppTextBox acEUDealerbaseUsername;
		private AppTextBox acEUDealerbasePassword;

		public ExportParamAdminDealerbase() : base()
		{
			// Rows 0 and 1 put the two boxes at y 3 and 31.
			acEUDealerbaseUsername = ExportParamAdminPersist.AddTextBox(this, "Username:", 0);
			acEUDealerbasePassword = ExportParamAdminPersist.AddTextBox(this, "Password:", 1);
		}

		public DOExportSpec CurrentExportSpec { get; set; }

		public override void Bind(DOBase dataObject)
		{
			DOExportSpec exportSpec = dataObject as DOExportSpec;
			if (exportSpec != null)
			{
				CurrentExportSpec = exportSpec;
				// This view reuses the spec's FTP username and password properties, so any other
				// view bound to the same spec's FTP properties sees and overwrites the same two
				// values.
				acEUDealerbaseUsername.Value = exportSpec.PersistTypeFTPUsername;
				acEUDealerbasePassword.Value = exportSpec.PersistTypeFTPPassword;
			}
		}

		public override void Fill(DOBase dataObject)
		{
			DOExportSpec exportSpec = dataObject as DOExportSpec;
			if (exportSpec != null)
			{
				exportSpec.PersistTypeFTPUsername = acEUDealerbaseUsername.Value;
				exportSpec.PersistTypeFTPPassword = acEUDealerbasePassword.Value;
			}
		}
	}

	/// <summary>
	/// The PribeLia listing and recruitment delivery: the spec's selected vehicles by the PribeLia
	/// features their admin flags give them (bound again whenever the selection is recomputed).
	/// </summary>
	public class ExportParamAdminPribeLia : AppViewBase
	{
		private AppLabel acLVehicles;
		private AppLabel acLSuperFeatured;
		private AppLabel acLShowroom;

		public ExportParamAdminPribeLia() : base()
		{
			// Label rows step 22 pixels instead of 28, giving y 3, 25 and 47.
			acLVehicles = ExportParamAdminPersist.AddLabel(this, 0);
			acLSuperFeatured = ExportParamAdminPersist.AddLabel(this, 1);
			acLShowroom = ExportParamAdminPersist.AddLabel(this, 2);
		}

		public DOExportSpec CurrentExportSpec { get; set; }

		public override void Bind(DOBase dataObject)
		{
			DOExportSpec exportSpec = dataObject as DOExportSpec;
			if (exportSpec != null)
			{
				CurrentExportSpec = exportSpec;
				// The counts restart at zero on every Bind, so binding again after the selection
				// changes replaces the captions instead of adding to them.
				int vehicles = 0, superFeatured = 0, showroom = 0;
				foreach (DOBase item in exportSpec.ExportVehicles)
				{
					DOVehicleBase vehicle = item as DOVehicleBase;
					// Items that are not a DOVehicleBase are skipped and counted in no total.
					if (vehicle == null) continue;
					vehicles++;
					// A vehicle with both flags counts once in each total. For example, 4
					// vehicles, one with both flags and one with only the showroom flag, give
					// Vehicles 4, Super featured 1, Showroom 2.
					if (vehicle.AdminFlagsIsSuperFeaturedPribeLia) superFeatured++;
					if (vehicle.AdminFlagsIsShowroomPribeLia) showroom++;
				}
				acLVehicles.Caption = "Vehicles: " + vehicles;
				acLSuperFeatured.Caption = "Super featured: " + superFeatured;
				acLShowroom.Caption = "Showroom: " + showroom;
			}
		}
	}

	/// <summary>
	/// Builds controls in fixed rows and adds each one to the parent's Controls before returning
	/// it, so the parent lays out and disposes them with itself.
	/// </summary>
	internal static class ExportParamAdminPersist
	{
		internal static AppTextBox AddTextBox(Control parent, string caption, int row)
		{
			AppTextBox textBox = new AppTextBox();
			textBox.Caption = caption;
			textBox.CaptionWidth = 120;
			textBox.ShowCaption = true;
			// Rows step 28 pixels, so row 2 lands at y 59. The row number also becomes the
			// TabIndex, so callers must number rows in the tab order they want.
			textBox.Location = new System.Drawing.Point(17, 3 + row * 28);
			textBox.Size = new System.Drawing.Size(420, 22);
			textBox.TabIndex = row;
			parent.Controls.Add(textBox);
			return textBox;
		}

		internal static AppLabel AddLabel(Control parent, int row)
		{
			AppLabel label = new AppLabel();
			label.Location = new System.Drawing.Point(17, 3 + row * 22);
			label.Size = new System.Drawing.Size(300, 22);
			// Labels are kept out of tab navigation, and their row number sets only the position.
			label.TabStop = false;
			parent.Controls.Add(label);
			return label;
		}
	}
}
