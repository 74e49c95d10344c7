/*
 * Holds a reduced form of a correspondence result that stores the task's id, caption and type
 * instead of the task object, plus the success flag and URL. Nothing here fills it from a full
 * result, so the builder sets each property.
 */
using System;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Marketing.DataObjects
{
    public class DOMarketingCorrespondenceResultLight
    {
        private bool _success;
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        private string _url;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// Stays Guid.Empty until assigned.
        /// </summary>
        private Guid _taskId;
        public Guid TaskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }

        private string _taskCaption;
        public string TaskCaption
        {
            get { return _taskCaption; }
            set { _taskCaption = value; }
        }

        private TaskType _taskType;
        public TaskType TaskType
        {
            get { return _taskType; }
            set { _taskType = value; }
        }
    }
}
