using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Adverts are shown side by side in columns in the Print view, so by joining the AdvertItems  
    /// appropriately then the result of a select statement is one row per Advert.
    /// 
    /// This object represents a Row in the printed report. It links up to 8 advert items together.
    /// Print templates are columns, and certain templates use certain columns, the tern "Column" is not
    /// used because the subject matter expert uses "Column" to mean "Item", so for clarity we will
    /// use the term Row
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public class DOAdvertRow : DOBaseCustom
    {
        /// <summary>
        /// Slots one to eight map to print columns by position; an unused slot stays null, so
        /// readers of a row must allow for any of them being empty.
        /// </summary>
        private DOAdvertItem _adv1;
        private DOAdvertItem _adv2;
        private DOAdvertItem _adv3;
        private DOAdvertItem _adv4;
        private DOAdvertItem _adv5;
        private DOAdvertItem _adv6;
        private DOAdvertItem _adv7;
        private DOAdvertItem _adv8;

        /// <summary>
        /// Instantiates a new instance of this Data Object
        /// </summary>
        public DOAdvertRow() : this(true) { }

        /// <summary>
        /// Instantiates a new instance of this Data Object and
        /// optionally initializes it
        /// </summary>
        public DOAdvertRow(bool init) : base(init) { Initialize(init); }

        /// <summary>
        /// The row has no table of its own, so this id is only a placeholder key kept in memory and
        /// is not routed through the dirty-tracking setters.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// Reference to a dummy primary key
        /// </summary>
        public override Guid Id
        {
            // Plain backing field: reading the id never touches persistence state.
            get { return _id; }
            // Setting the id never marks the object dirty, unlike the database fields of the other
            // data objects.
            set { _id = value; }
        }

        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem1 { get { return _adv1; } set { _adv1 = value; } }
        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem2 { get { return _adv2; } set { _adv2 = value; } }
        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem3 { get { return _adv3; } set { _adv3 = value; } }
        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem4 { get { return _adv4; } set { _adv4 = value; } }
        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem5 { get { return _adv5; } set { _adv5 = value; } }
        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem6 { get { return _adv6; } set { _adv6 = value; } }
        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem7 { get { return _adv7; } set { _adv7 = value; } }
        /// <summary>
        /// Advert item Prop
        /// </summary>
        public DOAdvertItem AdvertItem8 { get { return _adv8; } set { _adv8 = value; } }

    }
}
