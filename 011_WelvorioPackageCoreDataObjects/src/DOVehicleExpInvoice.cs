/*
 * Wraps a collection of vehicle expense objects and has no identity of its own: Id is always
 * Guid.Empty and writes to it are ignored. VehicleExpenses is created on first read, and
 * EnteredExpenses filters it down to the expenses that have a Vehicle set.
 */
using System;
using Newtonsoft.Json;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
    [DatabaseTableAttribute("")]
    public sealed class DOVehicleExpInvoice : DOBaseCustom         		
	{
        private DOBaseCollection dataStore;
		//----Basic Methods----------		
		public DOVehicleExpInvoice() : this(true)		{			}
		public DOVehicleExpInvoice(bool init) : base(init)
		{ Initialize(init);        }


		public override Guid Id { get { return Guid.Empty; } set {} }

		public override string Caption { get { return String.Format(EncodedStrings.VehicleExpInvoiceCaption()); } }
		//----Properties----------		
		[ReflectionHint(Copy = true)]
		public DOBaseCollection VehicleExpenses
		{
			get 
			{ 
				// If null was assigned through the setter, the next read replaces it with a new
				// empty collection.
				if (dataStore == null)
				{
					dataStore = new DOBaseCollection(); 
				}
				return dataStore; 
			}
			set 
            { 
				dataStore = value;	
            }
		}

		/// <summary>
		/// This is a helper to get only the expenses which have a vehicle attached
		/// </summary>
        public DOBaseCollection EnteredExpenses
		{
			get
			{
				DOBaseCollection retValue = new DOBaseCollection();
				// Each item is cast to DOVehicleExp, so any other type in VehicleExpenses throws
				// InvalidCastException. A new result collection is built on every read, keeping
				// the original order.
				foreach (DOVehicleExp dOVehicleExp in this.VehicleExpenses)
				{
					if (dOVehicleExp.Vehicle != null)
						retValue.Add(dOVehicleExp);
				}
				return retValue;
			}
		}
	}
}
