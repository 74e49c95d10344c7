/*
 * Holds one report parameter as a data object. It has an identifier mapped to the ReportParamId
 * column, plus a sequence number and an untyped value that map to no column. Id forwards to
 * ReportParamId. Caption renders the value for display, and shows a date alone or with its time
 * depending on whether it carries a time part.
 */
#region Using Directives

using System;
using GarveRo.Core.DataObjects;

#endregion

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("")]
    public sealed class DOReportParam : DOBaseCustom
    {
        #region Constants

        #endregion

        #region Constructors

        public DOReportParam()
            : this(true)
        {
        }

        /// <summary>
        /// Runs the base constructor with the flag first, then Initialize with the same flag; the
        /// parameterless constructor forwards true.
        /// </summary>
        public DOReportParam(bool init)
            : base(init)
        {
            this.Initialize(init);
        }

        #endregion

        #region Properties

        public override Guid Id
        {
            get { return ReportParamId; }
            set { ReportParamId = value; }
        }
		
        public override string Caption
        {
            get 
            {
                if (this.ParamValue is DateTime)
                {
                    DateTime value = (DateTime)ParamValue;
                    // Any time part, even half a second past midnight (TotalSeconds 0.5), falls
                    // through to the full date-and-time string.
                    if (value.TimeOfDay.TotalSeconds == 0)
                    {
                        return value.ToShortDateString();
                    }
                    else
                    {
                        return value.ToString();
                    }
                }
                else
                {
                    // ParamValue is null by default, which gives an empty caption.
                    return Convert.ToString(this.ParamValue); 
                }
            }
        }

        [DatabaseField("ReportParamId", IsGuid = true)]
        public Guid ReportParamId
        {
            get { return this.reportParamIdField; }
            set
            {
                // When StopPersistence returns true the value is not stored and the object is not
                // marked dirty.
                if (this.StopPersistence(this.reportParamIdField, value)) return;
                this.reportParamIdField = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// ParamSequence and ParamValue have no DatabaseField attribute and no dirty marking, so
        /// changing them does not flag the object for saving.
        /// </summary>
        public int ParamSequence
        {
            get { return this.paramSequenceField; }
            set
            {
                this.paramSequenceField = value;
            }
        }

       
        public object ParamValue
        {
            get { return this.paramValueField; }
            set
            {
                this.paramValueField = value;
            }
        }
        #endregion

        #region Member Variables

        private Guid reportParamIdField = Guid.Empty;
        private int paramSequenceField = 0;
        private object paramValueField = null;
        #endregion

    }
}
