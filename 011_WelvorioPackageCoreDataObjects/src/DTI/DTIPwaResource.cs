namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Represents a resource to be passed back to the front end for packages to manage for
    /// their own code usage.
    /// </summary>
    public class DTIPwaResource
    {
        #region Member Variables

        /// <summary>
        /// Which page area the resource belongs to; left unset it holds the enum's default value.
        /// </summary>
        private PwaArea _area;
        private string _path;

        #endregion

        #region Public Properties

        /// <summary>
        /// Represents the part of the site that this request should be added to 
        /// e.g. {namespace}.Head should be included in the <HEAD> and {namespace}.Footer should be included
        /// at the end of the <BODY>
        /// </summary>
        public PwaArea Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// Path to the resources on the file system
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        #endregion
    }
}
