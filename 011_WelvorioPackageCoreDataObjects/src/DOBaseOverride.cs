using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    //A generic type which allows a single value type to be returned a record from the database
    [Serializable]
    public abstract class DOBaseOverride : DOBase
    {
        /// <summary>
        /// The parameterless constructor always initialises, by passing true on to the bool
        /// overload.
        /// </summary>
        public DOBaseOverride() : this(true)
        {

        }

        public DOBaseOverride(bool init) : base(init)
        {
            // Runs after the base constructor, so every derived record is initialised with the
            // same flag it was built with.
            Initialize(init);
        }

        //Will always return a blank Guid

        public override Guid Id
        {
            // The setter discards any value, so every instance shares the empty Guid and none can
            // serve as a unique key.
            get { return Guid.Empty; }
            set { }
        }

        //Will always return a blank string

        public override string Caption
        {
            get { return string.Empty; }
        }

        //Will always return a blank string

        public override string Name
        {
            get { return string.Empty; }
        }

        //Will always return a blank string

        public override string Reference
        {
            get { return string.Empty; }
        }

        //Will always return a blank string

        public override string Comment
        {
            get { return string.Empty; }
        }

        //Will always return a blank string

        public override string Description
        {
            get { return string.Empty; }
        }

        //Will always return the current date

        public override DateTime CreatedDate
        {
            // Read live on each call, so two reads of the same record can differ and nothing
            // stored survives a round trip.
            get { return DateTime.Now; }
        }

        //Will always return a blank Guid

        public override Guid CreatedBy
        {
            get { return Guid.Empty; }
        }

        //Will always return the current date

        public override DateTime ModifiedDate
        {
            get { return DateTime.Now; }
        }

        //Will always return a blank Guid

        public override Guid ModifiedBy
        {
            get { return Guid.Empty; }
        }

        //Will always return true

        public override bool Active
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed values mean lock and version checks always see an unlocked first version.
        /// </summary>
        public override int Lock
        {
            get { return 0; }
        }

        public override int Version
        {
            get { return 1; }
        }

        //Will always return false

        public override bool Deleted
        {
            get { return false; }
        }
    }
}
