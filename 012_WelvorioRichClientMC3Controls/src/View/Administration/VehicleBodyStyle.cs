/*
 * Edits a DOLookupExternal as a vehicle body style with a name, a reference of at most two
 * characters, and a vehicle type chosen from the internal VehicleType lookup. The type is not
 * stored by id. Fill writes the chosen lookup's Member as text into Code, and Bind selects the
 * item whose Member text equals Code.
 */
namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	using System;
	using System.ComponentModel;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Utilities.Common.Extensions;

	/// <summary>
	/// VehicleBodyStyle environment.
	/// </summary>
	public class VehicleBodyStyle : AppViewBase
	{
		#region members

		private AppTextBox name;
		private AppComboBox type;
		private AppTextBox reference;
		private IContainer components;

		#endregion Members

		#region constructors/destructors

		/// <summary>
		/// VehicleBodyStyle constructor.
		/// </summary>
		public VehicleBodyStyle()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Dispose resources.
		/// </summary>
		/// <param name="disposing">Whether to dispose.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion constructors/destructors

		#region methods

		private void InitializeComponent()
		{
			this.name = new AppTextBox();
			this.type = new AppComboBox();
			this.reference = new AppTextBox();
			this.SuspendLayout();
			// 
			// name
			// 
			this.name.Caption = AppLocalizationConstants.Name;
			this.name.Location = new System.Drawing.Point(3, 3);
			this.name.Name = AppViewConstants.TxtName;
			this.name.Size = new System.Drawing.Size(420, 24);
			this.name.TabIndex = 0;
			// 
			// type
			// 
			this.type.Caption = AdministrationLocalizationConstants.Type;
			this.type.Location = new System.Drawing.Point(3, 79);
			this.type.Name = "ComboBox";
			this.type.Size = new System.Drawing.Size(420, 24);
			this.type.TabIndex = 2;
			// 
			// reference
			// 
			this.reference.Caption = AppLocalizationConstants.Reference;
			this.reference.Description = AdministrationLocalizationConstants.DescriptionTwoDigitCode;
			this.reference.Location = new System.Drawing.Point(3, 33);
			this.reference.MaxLength = 2;
			this.reference.Name = AppViewConstants.TxtReference;
			this.reference.ShowDescription = true;
			this.reference.Size = new System.Drawing.Size(420, 40);
			this.reference.TabIndex = 1;
			// 
			// VehicleBodyStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.reference);
			this.Controls.Add(this.type);
			this.Controls.Add(this.name);
			this.Name = "VehicleBodyStyle";
			this.Size = new System.Drawing.Size(560, 291);
			this.Controls.SetChildIndex(this.name, 0);
			this.Controls.SetChildIndex(this.type, 0);
			this.Controls.SetChildIndex(this.reference, 0);
			this.ResumeLayout(false);
		}

		public override void Bind(DOBase doBase)
		{
			DOLookupExternal lookupExternal = doBase as DOLookupExternal;
			if (lookupExternal != null)
			{
				var lookups = this.GetBFEnvironment(this.CurrentUserContext).SelectLookupInternalCollection(
					LookupInternalCollection.VehicleType,
					Guid.Empty,
					true);

				this.type.SetItems(lookups);
				foreach (DOLookupInternal lookup in lookups)
				{
					// Every item is checked without stopping, so the last match wins. With no
					// match, SelectedGuid is not set here.
					if (lookup.Member.ToString().Equals(lookupExternal.Code))
					{
						this.type.SelectedGuid = lookup.Id;
					}
				}

				this.name.Value = lookupExternal.Name;
				this.reference.Value = lookupExternal.Reference;
			}
		}

		public override void Fill(DOBase doBase)
		{
			DOLookupExternal lookupExternal = doBase as DOLookupExternal;
			if (lookupExternal != null)
			{
				// Assumes a type is selected, because the selected value is cast and dereferenced
				// directly.
				var members = (DOLookupInternal)this.type.SelectedValue;

				lookupExternal.Code = members.Member.ToString();
				lookupExternal.Name = this.name.Value;
				lookupExternal.Reference = this.reference.Value;
			}
		}

		#endregion methods
	}
}
