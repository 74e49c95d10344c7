/*
 * Supplies menus and icons from two embedded XML menu documents, one for views and one for forms.
 * On first use each document is loaded through ResourceHelper, wrapped in a ClientMenusAnalyzer
 * and cached in this instance, so later calls reuse the parsed tree.
 */
using System.Xml;

namespace Welvorio.Utilities.Common.Resources.ClientMenus
{
	public class ClientMenuHelper
	{
	    private ClientMenusAnalyzer viewMenusAnalyzer;

		private ClientMenusAnalyzer ViewMenusAnalyzer
		{	
			get
			{
				// The document loads only once per helper instance, and a new ClientMenuHelper
				// loads it again.
				if ( viewMenusAnalyzer == null )
				{
                    XmlDocument doc = ResourceHelper.GetClientViewMenus();

                    viewMenusAnalyzer = new ClientMenusAnalyzer( doc );
				}

				return viewMenusAnalyzer;
			}
		}
		
	    private ClientMenusAnalyzer formMenusAnalyzer;
	
		private ClientMenusAnalyzer FormMenusAnalyzer
		{	
			get
			{
				if ( formMenusAnalyzer == null )
				{
                    XmlDocument doc = ResourceHelper.GetClientFormMenus();

                    formMenusAnalyzer = new ClientMenusAnalyzer( doc );
				}

				return formMenusAnalyzer;
			}
		}

        public ClientMenuNode GetViewClientMenu( string targetObject, string targetObjectContext, string hitTestType )
        {
            return ViewMenusAnalyzer.GetClientMenu( targetObject, targetObjectContext, hitTestType );
        }

        public string GetFormIcon(string name)
        {
            return FormMenusAnalyzer.GetIcon(name);
        }

        public ClientMenuNode GetFormClientMenu( string name )
        {
            return FormMenusAnalyzer.GetClientMenu( name );
        }
	}
}
