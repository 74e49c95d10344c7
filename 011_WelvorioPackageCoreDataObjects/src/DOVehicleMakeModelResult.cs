using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>Result of the search for a vehicle make and model.</summary>
    [Serializable, DatabaseTable("VehicleMakeModelIndex")]
    public class DOVehicleMakeModelResult : DOBase
    {
        private Guid _ModelId;
        private string _Make;
        private string _Model;

        /// <summary>
        /// Initializes a new instance of the Welvorio.Package.Core.DataObjects.DOVehicleMakeModelResult class. If _init is true then default
        /// value are loaded in to the instance.
        /// </summary>
        public DOVehicleMakeModelResult()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Welvorio.Package.Core.DataObjects.DOVehicleMakeModelResult class. If _init is true then default
        /// value are loaded in to the instance.
        /// </summary>
        /// 
        /// <param name="init">true to initialise the default value.</param>
        public DOVehicleMakeModelResult(bool init)
            : base(init)
        {
           // Initialize runs after the base constructor so this class's defaults apply on top of
           // the base ones.
           Initialize(init);
        }

        /// <summary>Gets or sets the class’s unqiue identifier.</summary>
        /// 
        /// <value>The identifier.</value>
        public override Guid Id
        {
            get
            {
                return this.ModelId;
            }
            set
            {
                this.ModelId = value;
            }
        }

        /// <summary>Gets the caption.</summary>
        /// 
        /// <value>The caption.</value>
        public override string Caption
        {
            get
            {
                // The space is added only when Model has text, so Make "Ford" with Model "Focus"
                // gives "Ford Focus", and with no model just "Ford". A null Make with a model
                // gives a leading space.
                return Make + (string.IsNullOrEmpty(Model) ? string.Empty : Chars.Space) + Model;
            }
        }

        /// <summary>Gets or sets the identifier of the model.</summary>
        /// 
        /// <value>The identifier of the model.</value>
        [DatabaseField("ModelId")]
        public Guid ModelId
        {
            get { return _ModelId; }
            set
            {
                // Unchanged values are not stored and leave the record clean; a real change marks
                // it dirty.
                if (StopPersistence(_ModelId, value))
                    return;

                _ModelId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the make.</summary>
        /// 
        /// <value>The make.</value>
        [DatabaseField("Make")]
        public string Make
        {
            get { return _Make; }
            set
            {
                if (StopPersistence(_Make, value))
                    return;

                _Make = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the model.</summary>
        /// 
        /// <value>The model.</value>
        [DatabaseField("Model")]
        public string Model
        {
            get { return _Model; }
            set
            {
                if (StopPersistence(_Model, value))
                    return;

                _Model = value;
                SetPersistenceStatusDirty();
            }
        }
    }
}
