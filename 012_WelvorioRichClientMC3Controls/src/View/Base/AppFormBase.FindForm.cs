using System;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppFormBase
    {
        /// <summary>The open form of formType that was launched for dataObject (and, when given, shows report), or null.</summary>
        public AppFormBase FindForm(Type formType, DOBase dataObject, DOBase report = null)
        {
            return Application.OpenForms.OfType<AppFormBase>()
                .FirstOrDefault(f => f.GetType() == formType && f.LaunchedFor != null && f.LaunchedFor.Equals(dataObject) && (report == null || report.Equals(f.CurrentDataObject)));
        }
    }
}
