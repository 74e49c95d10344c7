/*
 * Edits a DOLookupExternal through a single name text box. Bind copies the object's Name into the
 * box, and Fill writes the box back, reusing that one value as the object's Reference and Code as
 * well. Any other DOBase passed to either method is ignored.
 */
namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	using System.ComponentModel;
	using GarveRo.Core.Common.Exceptions;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Utilities.Common.Extensions;

	/// <summary>
	/// LookupExternalBasic.
	/// </summary>
	public class LookupExternalBasic : AppViewBase
	{
		#region members

		private AppTextBox name;
		private IContainer components;

		#endregion Members

		#region constructors/destructors

		/// <summary>
		/// LookupExternalBasic constructor.
		/// </summary>
		public LookupExternalBasic()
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
			// LookupExternalBasic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.name);
			this.Name = "LookupExternalBasic";
			this.Size = new System.Drawing.Size(560, 291);
			this.ResumeLayout(false);
		}


		public override void Bind(DOBase doBase)
		{
			DOLookupExternal lookupExternal = doBase as DOLookupExternal;
			if (lookupExternal != null)
			{
				this.name.Value = lookupExternal.Name;
			}
		}

		public override void Fill(DOBase doBase)
		{
			DOLookupExternal lookupExternal = doBase as DOLookupExternal;
			if (lookupExternal != null)
			{
				lookupExternal.Name = this.name.Value;
				// Reference and Code are not edited separately. Both are overwritten with the name
				// just stored, so a name of "Sedan" gives Reference "Sedan" and Code "Sedan".
				lookupExternal.Reference = lookupExternal.Name;
				lookupExternal.Code = lookupExternal.Name;
			}
		}

		#endregion methods
	}
}
