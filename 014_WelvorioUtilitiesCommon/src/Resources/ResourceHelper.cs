/*
 * Reads resources embedded in this assembly: the two client menu XML documents, by manifest
 * resource name, and client icons from the ClientImages resources, with a fallback icon. The class
 * has only static members and a private constructor, so it is never instantiated.
 */
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace Welvorio.Utilities.Common.Resources
{
	public sealed class ResourceHelper
	{
		#region Constructors / Destructors

		private ResourceHelper()
		{
		}

		#endregion
		#region Methods

        /// <summary>
        /// Loads a manifest resource into a new XmlDocument and closes the stream. The name must be
        /// the full manifest name, namespace included.
        /// </summary>
        private static XmlDocument GetEmbeddedDocument( string name, Assembly assembly )
        {
            Stream menusStream = assembly.GetManifestResourceStream( name );
			XmlDocument doc = new XmlDocument();
			doc.Load( menusStream );
			menusStream.Close();

			return doc;
		}
		
		private static XmlDocument GetEmbeddedDocument( string name )
		{
            // Resources are looked up in the assembly that contains this code.
            Assembly me = Assembly.GetExecutingAssembly();

            return GetEmbeddedDocument(name, me);
		}

        public static Icon GetClientIcon( string key )
        {
            // A null key and a key with no matching resource both fall back to the default icon.
            if ( key == null )
            {
                return GetClientIcon();
            }
            else
            {
                Icon icon = ( Icon ) ClientImages.ResourceManager.GetObject( key );

                if ( icon == null )
                {
                    return GetClientIcon();
                }
                else
                {
                    return icon;
                }
            }
        }

        public static Icon GetClientIcon()
        {
            return ClientImages.IconMC3;
        }

		#endregion
		
		#region Accessors / Mutators

		public static XmlDocument GetClientViewMenus()
		{
			return GetEmbeddedDocument( clientViewMenusFileName );
		}
		
		public static XmlDocument GetClientFormMenus()
		{
			return GetEmbeddedDocument( clientFormMenusFileName );
		}

		#endregion
	
		#region Attributes
	
		private static string clientViewMenusFileName = "Welvorio.Utilities.Common.Resources.ClientMenus.ClientViewMenus.xml";
		private static string clientFormMenusFileName = "Welvorio.Utilities.Common.Resources.ClientMenus.ClientFormMenus.xml";

		#endregion
	}
}
