namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	using System;
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.Utilities.BusinessUtilities.Events;
	using Welvorio.Utilities.BusinessUtilities.Session;

	/// <summary>
	/// 	Encapsulates the passenger product extras list.
	/// </summary>
	public partial class PassengerQuoteProductExtras : MC3Controls.View.Base.AppViewBase
	{
		private DOSale saleDO;

		/// <summary>
		/// 	Constructor for the visual component
		/// </summary>
		public PassengerQuoteProductExtras()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 	Ensure that the context is handled and create the visual container
		/// </summary>
		/// <param name="userContext">User context</param>
		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);

			this._passengerProductExtrasViewContainer.InitializeView(userContext, ViewDefinitionSource.SalePassengerProductExtras, SecurityTokens.Moodulon, null);
		}

		/// <summary>
		/// 	Takes the given business object and binds it to the visual container
		/// </summary>
		/// <param name="doBase">DOBase</param>
		public override void Bind(DOBase doBase)
		{
			// Anything other than a DOSale is ignored and leaves the current binding unchanged.
			DOSale sale = doBase as DOSale;
			if (sale != null)
			{
				// Set before RefreshView so that selection events raised during the refresh are
				// ignored by InvokeCommand.
				IsBinding = true;

				try
				{
					this.SaleDO = sale;

					// The extras New adds are made on the none product or a general one (General's class).
					DOBaseCollection productExtras = sale.GetSaleProducts(ProductClass.General);

					this._passengerProductExtrasViewContainer.RefreshView(productExtras);

					// Both buttons are reset on every bind so that a previous sale's lock does not
					// carry over.
					this.SetExtraOptionsEnable(true);

					// Quotes tied to a finance application start with both buttons enabled and
					// lose them unless the application status counts as withdrawn or declined.
					if (this.SaleDO.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
					{
						// The status lookup is loaded only once and cached on the sale, so later
						// binds reuse it.
						if (sale.ExternalSystemStatus == null)
						{
							BFEnvironment environmentBF = this.GetBFEnvironment(this.CurrentUserContext);
							sale.ExternalSystemStatus = environmentBF.SelectLookupExternal(sale.ExternalSystemStatusId);
						}

						DorsaFenApplicationStatusType appStatus = DorsaFenApplicationStatusType.Ready;

						if (!String.IsNullOrWhiteSpace(this.SaleDO.ExternalSystemStatus.Code))
						{
							// The status code is read as the integer value of
							// DorsaFenApplicationStatusType, so "3" maps to the enum member
							// with value 3; a blank code is treated as Ready.
							appStatus = (DorsaFenApplicationStatusType)Convert.ToInt32(this.SaleDO.ExternalSystemStatus.Code);
						}

						if (!this.SaleDO.IsFinCentralWithdrawnDeclined(appStatus))
						{
							this.SetExtraOptionsEnable(false);
						}
					}
				}
				finally
				{
					IsBinding = false;
				}
			}
		}


		private void SetExtraOptionsEnable(bool flag)
		{
			this._btnNew.Enabled = flag;
			this._btnEdit.Enabled = flag;
		}

		/// <summary>
		/// 	Copies data from the visual object so that it's values can be saved to the
		/// 	database
		/// </summary>
		/// <param name="doBase">DOBase</param>
		public override void Fill(DOBase doBase)
		{
		}

		/// <summary>
		/// 	Call to get the DOBaseCollection of currently selected <see cref="DOSaleProduct"/>s.
		/// </summary>
		/// <returns>DOBaseCollection</returns>
		public DOBaseCollection GetSelectedSaleProducts()
		{
			return this._passengerProductExtrasViewContainer.GetHighlightedObjects();
		}

		/// <summary>
		/// 	Called when the user changes the current selection in the view container.
		/// </summary>
		/// <param name="command">
		/// 	A <see cref="System.String"/> containing the name of the command just executed by
		/// 	the view container.
		/// </param>
		private void InvokeCommand(string command)
		{
			// IsBinding stops commands raised while Bind refreshes the container, or re-entrant
			// ones, from being relayed up.
			if (!IsBinding)
			{
				try
				{
					IsBinding = true;

					// Until a sale is bound there is nothing to fill, so selection commands are
					// dropped.
					if (this.SaleDO != null)
					{
						this.Fill(this.SaleDO);
						CommandEventArgs ea = new CommandEventArgs(command);
						this.OnCommandInvoked(this, ea);
					}
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

		/// <summary>
		/// 	Called when the user clicks the New button
		/// </summary>
		private void OnNewClick(object sender, EventArgs e)
		{
			// New and Edit are passed straight to the controller and are not subject to the
			// IsBinding guard.
			CommandEventArgs ce = new CommandEventArgs(SaleCommand.NewPassengerProductExtra);
			OnCommandInvoked(this, ce);
		}

		/// <summary>
		/// 	Called when the user clicks the Edit button
		/// </summary>
		private void OnEditClick(object sender, EventArgs e)
		{
			CommandEventArgs ce = new CommandEventArgs(SaleCommand.EditPassengerProductExtra);
			OnCommandInvoked(this, ce);
		}

		/// <summary>
		/// 	Relays the CommandArgs up to the application's ControllerView
		/// </summary>
		/// <param name="value"></param>
		private void InvokeCommand(object sender, CommandEventArgs value)
		{
			OnCommandInvoked(sender, value);
		}

		/// <summary>
		/// 	Called when the view container has created the context menu.
		/// </summary>
		private void OnCommandMenuCreated(ContextMenuStrip menu, Guid[] selectedObjectTypes, Guid viewGuid)
		{

			// Inside a finance application every context menu item is disabled except
			// ShowUndefinedObjectEditor. This check does not look at the application status, so
			// the menu stays locked even when the buttons were re-enabled.
			if (this.SaleDO != null && this.SaleDO.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
			{
				foreach (ToolStripItem menuItem in menu.Items)
				{
					menuItem.Enabled = false;

					if (menuItem is AppMenuItem)
					{
						AppMenuItem appMenuItem = (AppMenuItem)menuItem;
						if (appMenuItem.Command == AdministrationCommand.ShowUndefinedObjectEditor)
						{
							appMenuItem.Enabled = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// 	Gets the reference to business object.
		/// </summary>
		/// <value>The SaleDO.</value>
		private DOSale SaleDO
		{
			get { return saleDO; }
			set { saleDO = value; }
		}
	}
}
