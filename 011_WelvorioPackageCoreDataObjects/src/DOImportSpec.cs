/*
 * Holds the settings for one import run: a target contact, source text, enable switches, two key
 * lists, two modes and two script texts. Only ImportSpecId is a DatabaseField property with the
 * StopPersistence check; every other property is a plain field with no dirty marking.
 * SetVehicleKeys and SetSaleKeys fill the key lists from separator-delimited text, and
 * HasVehicleKey and HasSaleKey then consult them. In those checks an empty list lets every key
 * through.
 */
using System;
using System.Collections;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
    [DatabaseTableAttribute("")]
    public sealed class DOImportSpec : DOBaseCustom
	{
		private Guid	importSpecId;			//^Attribute instance member
		private	DOContactBase	targetDealership;
		private	string	importSource;
		private	bool	enablePreConfig;
		private	bool	enableVehicle;
		private	ArrayList	vehicleKeys;
		private	bool	enableSale;
		private	ArrayList	saleKeys;
		private	bool	enablePostConfig;
		private	ImportFuelSaverMode	fuelSaverMode;
		private	ImportMoneyOutstandingMode	moneyOutstandingMode;
		private	string	initializeDatabaseScript;
		private	string	finalizeDatabaseScript;
		//----Basic Methods----------		
		public DOImportSpec() : this(true)		{			}
		public DOImportSpec(bool init) : base(init)
		{ Initialize(init);        }


		public override Guid Id { get { return ImportSpecId; } set { ImportSpecId = value; } }
		//----Properties----------		

		[DatabaseField("ImportSpecId", IsGuid=true)]
		public Guid ImportSpecId
		{
			get
			{
				return importSpecId;
			}
			set
			{
				if (this.StopPersistence(importSpecId, value))
                	return;

				importSpecId = value;
				SetPersistenceStatusDirty();
			} 
		}
		public DOContactBase TargetDealership
		{
			get { return targetDealership; }
			set { targetDealership = value; }
		}
		public string ImportSource
		{
			get { return importSource; }
			set { importSource = value; }
		}
		
		public string[] ImportSourceArray
		{
			// Splits on Environment.NewLine and drops empty lines. For example, "a" + NewLine +
			// NewLine + "b" gives {"a", "b"}. ImportSource must be non-null, or Split throws
			// NullReferenceException.
			get { return ImportSource.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries); }
		}		

		public bool EnablePreConfig
		{
			get { return enablePreConfig; }
			set { enablePreConfig = value; }
		}
		public bool EnableVehicle
		{
			get { return enableVehicle; }
			set { enableVehicle = value; }
		}
		public ArrayList VehicleKeys
		{
			// The list is created on first read and kept afterwards, so callers add to the
			// returned list; the property has no setter.
			get 
			{ 
				if (vehicleKeys == null) 
				{
					vehicleKeys = new ArrayList(); 
				} 
				return vehicleKeys; 
			}
		}
		    
        public void SetVehicleKeys(string keyCSV)
        {
            // Splits on the EncodedStrings.KeySeparator() text, drops empty pieces, and appends
            // each key that is not already present. Contains compares strings by value and is
            // case-sensitive. Existing keys are never removed, so repeated calls only grow the
            // list, and a null keyCSV throws.
            String[] keys = keyCSV.Split(new String[] { EncodedStrings.KeySeparator() }, StringSplitOptions.RemoveEmptyEntries);
            foreach (String key in keys)
            {
                if (VehicleKeys.Contains(key) == false)
                    VehicleKeys.Add(key);
            }
        }

        public bool HasVehicleKey(string key)
        {
            // Once even one key is listed, only the listed keys pass.
            if (VehicleKeys.Count == 0) return true; // For support previous export version, auto allow all when key list is empty. 
            return VehicleKeys.Contains(key);
        }
		
		public bool EnableSale
		{
			get { return enableSale; }
			set { enableSale = value; }
		}
		
		public ArrayList SaleKeys
		{
			get 
			{ 
				if (saleKeys == null) 
				{ 
					saleKeys = new ArrayList(); 
				} 
				return saleKeys; 
			}
		}
		    
        public void SetSaleKeys(string keyCSV)
        {
            // Follows the same steps as SetVehicleKeys, applied to SaleKeys.
            String[] keys = keyCSV.Split(new String[] { EncodedStrings.KeySeparator() }, StringSplitOptions.RemoveEmptyEntries);
            foreach (String key in keys)
            {
                if (SaleKeys.Contains(key) == false)
                    SaleKeys.Add(key);
            }
        }

        public bool HasSaleKey(string key)
        {
            // As with vehicle keys, adding a single sale key switches this from allowing
            // everything to allowing only the listed keys.
            if (SaleKeys.Count == 0) return true; // For support previous export version, auto allow all when key list is empty.
            return SaleKeys.Contains(key);
        }

		public bool EnablePostConfig
		{
			get { return enablePostConfig; }
			set { enablePostConfig = value; }
		}
		public ImportFuelSaverMode FuelSaverMode
		{
			get { return fuelSaverMode; }
			set { fuelSaverMode = value; }
		}
		public ImportMoneyOutstandingMode MoneyOutstandingMode
		{
			get { return moneyOutstandingMode; }
			set { moneyOutstandingMode = value; }
		}
		public string InitializeDatabaseScript
		{
			get { return initializeDatabaseScript; }
			set { initializeDatabaseScript = value; }
		}
		public string FinalizeDatabaseScript
		{
			get { return finalizeDatabaseScript; }
			set { finalizeDatabaseScript = value; }
		}
	}
}
