/*
 * Holds one notification record mapped to the Notification table. Every persisted property setter
 * first asks StopPersistence and otherwise stores the value and marks the object dirty. Per-user
 * read, closed and actioned state lives in text columns; each user's formatted id is appended to
 * them, and the Is/Add/Remove helpers search and edit those strings. Actions are stored as
 * delimited text in ActionsCSV and exposed as an Action array that is parsed lazily and cached in
 * mActions until the Actions setter replaces it. Push processing state is kept as bits in
 * DisplayFlags, so changing it also passes through that property's dirty tracking.
 */
using System;

using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using System.Collections.Generic;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("Notification")]
    public class DONotification : DOBaseCustom
    {
        /// <summary>
        /// Composite format template with a single {0} slot for the Comment value; callers supply
        /// the argument.
        /// </summary>
        public const string FilterComment = "Comment = {0}";

        /// <summary>
        /// Backing fields for the persisted properties below; in this class they are written only
        /// inside those setters, so every change passes the StopPersistence check and the dirty
        /// mark.
        /// </summary>
        private Guid mNotificationId;
        private byte[] mPoster;
        private string mActionsCSV;
        private string mContent;
        private NotificationContentType mContentType;
        private NotificationGroup mNotificationGroups;
        private string mNotificationUsers;
        private Guid mNotificationCategoryId;
        private DateTime mStartDate;
        private DateTime mEndDate;
        private NotificationDisplayFlag mDisplayFlags;
        private string mOpenedByCSV;
        private string mReadByCSV;
        private string mActionedByCSV;
        private string mClosedByCSV;
        private string mHelpUrl;

        public DONotification()
            : this(true)
        {
        }

        /// <summary>
        /// The flag goes to the base constructor and then to Initialize, which runs only after the
        /// base part has been built.
        /// </summary>
        public DONotification(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// Maps the base key onto NotificationId, so reading or writing Id uses the same field and
        /// the same StopPersistence and dirty path.
        /// </summary>
        public override Guid Id
        {
            get { return NotificationId; }
            set { NotificationId = value; }
        }

        /// <summary>
        /// Inserts the base Caption into a resource format string, so the wording comes entirely
        /// from that resource.
        /// </summary>
        public override string FormCaption
        {
            get { return string.Format(Strings.FormCaptionNotificationCaption, Caption); }
        }

        [DatabaseField("NotificationId", IsGuid = true)]
        public Guid NotificationId
        {
            get { return mNotificationId; }
            // This is the setter pattern every persisted property here follows: when
            // StopPersistence returns true, the assignment is abandoned with no dirty mark;
            // otherwise the field is replaced and SetPersistenceStatusDirty is called.
            set
            {
                if (StopPersistence(mNotificationId, value))
                {
                    return;
                }
                mNotificationId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Raw image bytes; PosterImage decodes them on demand, and null or zero length means no
        /// poster.
        /// </summary>
        [DatabaseField("Poster")]
        public byte[] Poster
        {
            get { return mPoster; }
            set
            {
                if (StopPersistence(mPoster, value))
                {
                    return;
                }
                mPoster = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ActionsCSV")]
        public string ActionsCSV
        {
            get { return mActionsCSV; }
            set
            {
                if (StopPersistence(mActionsCSV, value))
                {
                    return;
                }
                mActionsCSV = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("Content")]
        public string Content
        {
            get { return mContent; }
            set
            {
                if (StopPersistence(mContent, value))
                {
                    return;
                }
                mContent = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ContentType")]
        public NotificationContentType ContentType
        {
            get { return mContentType; }
            set
            {
                if (StopPersistence(mContentType, value))
                {
                    return;
                }
                mContentType = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("NotificationGroups")]
        public NotificationGroup NotificationGroups
        {
            get { return mNotificationGroups; }
            set
            {
                if (StopPersistence(mNotificationGroups, value))
                {
                    return;
                }
                mNotificationGroups = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("NotificationUsers")]
        public string NotificationUsers
        {
            get { return mNotificationUsers; }
            set
            {
                if (StopPersistence(mNotificationUsers, value))
                {
                    return;
                }
                mNotificationUsers = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("NotificationCategoryId")]
        public Guid NotificationCategoryId
        {
            get { return mNotificationCategoryId; }
            set
            {
                if (StopPersistence(mNotificationCategoryId, value))
                {
                    return;
                }
                mNotificationCategoryId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// StartDate and EndDate drive IsDue, where an EndDate left at DateTime.MinValue, the
        /// default for an unset DateTime, counts as having no end.
        /// </summary>
        [DatabaseField("StartDate")]
        public DateTime StartDate
        {
            get { return mStartDate; }
            set
            {
                if (StopPersistence(mStartDate, value))
                {
                    return;
                }
                mStartDate = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("EndDate")]
        public DateTime EndDate
        {
            get { return mEndDate; }
            set
            {
                if (StopPersistence(mEndDate, value))
                {
                    return;
                }
                mEndDate = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DisplayFlags")]
        public NotificationDisplayFlag DisplayFlags
        {
            get { return mDisplayFlags; }
            set
            {
                if (StopPersistence(mDisplayFlags, value))
                {
                    return;
                }
                mDisplayFlags = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// OpenedByCSV has no helpers here, while ReadByCSV, ActionedByCSV and ClosedByCSV are
        /// edited through the formatted user views by the methods below.
        /// </summary>
        [DatabaseField("OpenedByCSV")]
        public string OpenedByCSV
        {
            get { return mOpenedByCSV; }
            set
            {
                if (StopPersistence(mOpenedByCSV, value))
                {
                    return;
                }
                mOpenedByCSV = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ReadByCSV")]
        public string ReadByCSV
        {
            get { return mReadByCSV; }
            set
            {
                if (StopPersistence(mReadByCSV, value))
                {
                    return;
                }
                mReadByCSV = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ActionedByCSV")]
        public string ActionedByCSV
        {
            get { return mActionedByCSV; }
            set
            {
                if (StopPersistence(mActionedByCSV, value))
                {
                    return;
                }
                mActionedByCSV = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ClosedByCSV")]
        public string ClosedByCSV
        {
            get { return mClosedByCSV; }
            set
            {
                if (StopPersistence(mClosedByCSV, value))
                {
                    return;
                }
                mClosedByCSV = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("HelpUrl")]
        public string HelpUrl
        {
            get { return mHelpUrl; }
            set
            {
                if (StopPersistence(mHelpUrl, value))
                {
                    return;
                }
                mHelpUrl = value;
                SetPersistenceStatusDirty();
            }
        }

        public System.Drawing.Bitmap PosterImage
        {
            // Returns null when there are no bytes; otherwise each read builds a new Bitmap over a
            // stream on the stored array, so every caller gets a separate image that it owns.
            get
            {
                if (Poster != null
                    && Poster.Length > 0)
                {
                    return new System.Drawing.Bitmap(new System.IO.MemoryStream(Poster));
                }
                return null;
            }
        }

        /// <summary>
        /// The caller supplies the current time, so the description is computed against that value
        /// rather than the clock, which lets tests pass a fixed moment.
        /// </summary>
        public string GetStartDateTimeSpanDesc(DateTime currentDateTime)
        {
            return StringHelper.GetTimeSpanDescription(currentDateTime, StartDate);
        }

        /// <summary>
        /// Formats one user id with a resource template; this exact text is what the helpers
        /// append, search for and remove, so changing the template stops matching entries already
        /// stored.
        /// </summary>
        private string GetUseridViewString(Guid userId)
        {
            return string.Format(Strings.ConstGuidSeparatorGuid, userId);
        }

        /// <summary>
        /// Membership is a case-insensitive substring search for the formatted id, not a split of
        /// the text into items.
        /// </summary>
        public bool IsReadBy(Guid userId)
        {
            string findString = GetUseridViewString(userId);
            return ReadByCSV.IndexOf(findString, StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Appends only when the id is absent, so calling it twice leaves one entry; the write goes
        /// through the ReadByCSV setter and its dirty tracking.
        /// </summary>
        public void AddReadBy(Guid userId)
        {
            string view = GetUseridViewString(userId);
            if (!IsReadBy(userId))
            {
                ReadByCSV += view;
            }
        }

        /// <summary>
        /// Nothing is written when the id is absent; otherwise Replace removes every occurrence of
        /// the formatted id.
        /// </summary>
        public void RemoveReadBy(Guid userId)
        {
            if (IsReadBy(userId))
            {
                string view = GetUseridViewString(userId);
                ReadByCSV = ReadByCSV.Replace(view, Strings.ConstEmptyString);
            }
        }

        /// <summary>
        /// Same case-insensitive substring test as IsReadBy, applied to ClosedByCSV.
        /// </summary>
        public bool IsClosedBy(Guid userId)
        {
            string findString = GetUseridViewString(userId);
            return ClosedByCSV.IndexOf(findString, StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Same append-once rule as AddReadBy, applied to ClosedByCSV.
        /// </summary>
        public void AddClosedBy(Guid userId)
        {
            string view = GetUseridViewString(userId);
            if (!IsClosedBy(userId))
            {
                ClosedByCSV += view;
            }
        }

        /// <summary>
        /// Same case-insensitive substring test as IsReadBy, applied to ActionedByCSV.
        /// </summary>
        public bool IsActionedBy(Guid userId)
        {
            string findString = GetUseridViewString(userId);
            return ActionedByCSV.IndexOf(findString, StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Same append-once rule as AddReadBy, applied to ActionedByCSV.
        /// </summary>
        public void AddActionedBy(Guid userId)
        {
            string view = GetUseridViewString(userId);
            if (!IsActionedBy(userId))
            {
                ActionedByCSV += view;
            }
        }

        /// <summary>
        /// Converts between the NotificationUsers text and an id array through SplitGuidArray and
        /// MergeGuidArray; each read calls SplitGuidArray again, and assigning goes through the
        /// NotificationUsers setter so dirty tracking applies.
        /// </summary>
        public Guid[] NotificationUserIds
        {
            get { return SplitGuidArray(NotificationUsers); }
            set { NotificationUsers = MergeGuidArray(value); }
        }

        /// <summary>
        /// Due once its start date has come and while its end date (if it has one) has not passed.
        /// </summary>
        public bool IsDue
        {
            // Example: with now at 10:00 and StartDate at 09:00, the notification is due if
            // EndDate is unset or 12:00, and not due if EndDate is 09:30. Both bounds are
            // inclusive and are compared against local DateTime.Now.
            get { return StartDate <= DateTime.Now && (EndDate == DateTime.MinValue || EndDate >= DateTime.Now); }
        }

        /// <summary>
        /// The name of the outside user (an external contact lookup) the notification came from.
        /// </summary>
        public string ExternalUserId { get; set; }

        #region Actions

        /// <summary>
        /// One clickable action of a notification; the constructor gives every member an empty or
        /// None value, so a fresh instance can go straight through ActionsCSVBuild.
        /// </summary>
        public class Action
        {
            public Action()
            {
                ImageName = string.Empty;
                ActionLabel = string.Empty;
                SecurityRights = new SecurityRight[0];
                SpecialCommand = NotificationSpecialCommand.None;
                ViewCommand = string.Empty;
                ViewCommandIdParams = new Guid[0];
            }

            public string ImageName { get; set; }
            public string ActionLabel { get; set; }
            public SecurityRight[] SecurityRights { get; set; }
            public NotificationSpecialCommand SpecialCommand { get; set; }
            public string ViewCommand { get; set; }
            public Guid[] ViewCommandIdParams { get; set; }

        }

        /// <summary>
        /// Parsed once and cached in mActions; only this setter clears the cache, and it rewrites
        /// ActionsCSV first so the next read parses the new text.
        /// </summary>
        public Action[] Actions
        {
            get
            {
                if (mActions == null)
                {
                    mActions = ActionsCSVParse(ActionsCSV);
                }
                return mActions;
            }
            set
            {
                ActionsCSV = ActionsCSVBuild(value);
                mActions = null;
            }
        }

        /// <summary>
        /// Splits the text into entries on '|' and each entry on ';'. Empty input gives an empty
        /// array.
        /// </summary>
        private Action[] ActionsCSVParse(string actionsCSV)
        {
            List<Action> list = new List<Action>();
            if (actionsCSV.Length > 0)
            {
                string[] columns = actionsCSV.Split('|');
                foreach (string col in columns)
                {
                    string[] parts = col.Split(';');
                    // Only entries with exactly six parts become actions; others are skipped
                    // without error. For example "img;Open;1&2;0;Show;" gives two rights, special
                    // command 0 and no ids, while a label containing ';' raises the part count and
                    // the entry is lost.
                    if (parts.Length == 6)
                    {
                        Action notAct = new Action();
                        notAct.ImageName = parts[0];
                        notAct.ActionLabel = parts[1];
                        List<SecurityRight> listSR = new List<SecurityRight>();
                        // Rights and ids are '&'-joined lists where items that fail to parse are
                        // dropped, so an empty part yields an empty array; Enum.TryParse accepts
                        // the integers ActionsCSVBuild writes as well as names.
                        string[] srItems = parts[2].Split('&');
                        foreach (string srItemStr in srItems)
                        {
                            SecurityRight sr = SecurityRight.None;
                            if (Enum.TryParse(srItemStr, out sr))
                            {
                                listSR.Add(sr);
                            }
                        }
                        notAct.SecurityRights = listSR.ToArray();
                        // A non-numeric part leaves SpecialCommand at the None value set by the
                        // Action constructor; a numeric one is cast without checking that it is a
                        // defined value.
                        int ns = 0;
                        if (int.TryParse(parts[3], out ns))
                        {
                            notAct.SpecialCommand = (NotificationSpecialCommand)ns;
                        }
                        notAct.ViewCommand = parts[4];
                        List<Guid> listId = new List<Guid>();
                        string[] idItems = parts[5].Split('&');
                        foreach (string idItemStr in idItems)
                        {
                            Guid id = Guid.Empty;
                            if (Guid.TryParse(idItemStr, out id))
                            {
                                listId.Add(id);
                            }
                        }
                        notAct.ViewCommandIdParams = listId.ToArray();
                        list.Add(notAct);
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Null or empty input gives an empty string, which ActionsCSVParse reads back as no
        /// actions. Fields are formatted in the order the parser expects: image, label, rights as
        /// integers, special command as an integer, view command and ids. Entries are joined with
        /// Strings.ConstVertLine, which has to match the '|' the parser splits on.
        /// </summary>
        private string ActionsCSVBuild(Action[] notActionsArray)
        {
            string actionsCSV = string.Empty;
            if (notActionsArray != null
                && notActionsArray.Length > 0)
            {
                List<string> columns = new List<string>();
                foreach (Action notAction in notActionsArray)
                {
                    string col = string.Format(Strings.ConstStringSemicolonStringSemicolonJoinedIntArraySemicolonIntSemicolonStringSemicolonJoinedGuidArray,
                        notAction.ImageName,
                        notAction.ActionLabel,
                        string.Join(Strings.ConstAmpersand, Array.ConvertAll<SecurityRight, int>(notAction.SecurityRights, sr => (int)sr)),
                        (int)notAction.SpecialCommand,
                        notAction.ViewCommand,
                        string.Join(Strings.ConstAmpersand, notAction.ViewCommandIdParams));
                    columns.Add(col);
                }
                actionsCSV = string.Join(Strings.ConstVertLine, columns);
            }
            return actionsCSV;
        }

        public string ActionDesc
        {
            // Any content type other than the enum default yields the popup text; the default
            // yields an empty string.
            get { return ContentType != default(NotificationContentType) ? "Actions in popup." : string.Empty; }
        }

        private Action[] mActions;

        #endregion

        #region Category

        /// <summary>
        /// Held only in memory: there is no DatabaseField attribute and no dirty mark, so it is not
        /// among the persisted columns.
        /// </summary>
        private DOLookupExternal mNotificationCategory;
        public DOLookupExternal NotificationCategory
        {
            get { return mNotificationCategory; }
            set { mNotificationCategory = value; }
        }

        #endregion

        #region Push Processing

        /// <summary>
        /// Reads or toggles one bit of DisplayFlags and leaves the other bits unchanged; writes go
        /// through the DisplayFlags setter and its dirty tracking.
        /// </summary>
        public bool PushNotificationProcessing
        {
            get
            {
                return this.DisplayFlags.HasFlag(NotificationDisplayFlag.PushProcessing);
            }
            set
            {
                if (value)
                {
                    DisplayFlags |= NotificationDisplayFlag.PushProcessing;
                }
                else
                {
                    DisplayFlags &= ~NotificationDisplayFlag.PushProcessing;
                }
            }
        }

        public bool PushNotificationProcessed
        {
            get
            {
                return this.DisplayFlags.HasFlag(NotificationDisplayFlag.PushProcessed);
            }
            set
            {
                // Marking the notification processed also clears the processing bit, so this path
                // never leaves both set; clearing processed leaves processing untouched.
                if (value)
                {
                    DisplayFlags |= NotificationDisplayFlag.PushProcessed;
                    PushNotificationProcessing = false;
                }
                else
                {
                    DisplayFlags &= ~NotificationDisplayFlag.PushProcessed;
                }
            }
        }

        #endregion
    }
}
