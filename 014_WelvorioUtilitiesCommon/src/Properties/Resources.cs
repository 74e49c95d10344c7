/*
 * Gives typed access to string resources in this assembly. The ResourceManager is created on first
 * use for base name A.b and then cached. Each of Text01 to Text16 asks it for one string, taking
 * the resource name from an ia.iv call and the culture from Culture. Setting Culture changes the
 * lookup for all sixteen methods from then on.
 */
namespace Welvorio.Utilities.Common.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        /// <summary>
        /// Stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, in which case GetString uses the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    // The manager is tied to this assembly, so it looks for resources under base
                    // name A.b embedded there and in its satellite assemblies.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("A.b", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // Assigning null restores lookup in the current UI culture.
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// GetString returns null when no resource of the given name exists for the culture or its
        /// fallbacks.
        /// </summary>
        internal static string Text01()
        {
            return ResourceManager.GetString(ia.iv.gu(), resourceCulture);
        }
        
        internal static string Text02()
        {
            return ResourceManager.GetString(ia.iv.gV(), resourceCulture);
        }
        
        internal static string Text03()
        {
            return ResourceManager.GetString(ia.iv.gv(), resourceCulture);
        }
        
        internal static string Text04()
        {
            return ResourceManager.GetString(ia.iv.gW(), resourceCulture);
        }
        
        internal static string Text05()
        {
            return ResourceManager.GetString(ia.iv.gw(), resourceCulture);
        }
        
        internal static string Text06()
        {
            return ResourceManager.GetString(ia.iv.gX(), resourceCulture);
        }
        
        internal static string Text07()
        {
            return ResourceManager.GetString(ia.iv.gx(), resourceCulture);
        }
        
        /// <summary>
        /// Text01 to Text16 differ only in the ia.iv method that supplies the resource name.
        /// </summary>
        internal static string Text08()
        {
            return ResourceManager.GetString(ia.iv.gY(), resourceCulture);
        }
        
        internal static string Text09()
        {
            return ResourceManager.GetString(ia.iv.gy(), resourceCulture);
        }
        
        internal static string Text10()
        {
            return ResourceManager.GetString(ia.iv.gZ(), resourceCulture);
        }
        
        internal static string Text11()
        {
            return ResourceManager.GetString(ia.iv.gz(), resourceCulture);
        }
        
        internal static string Text12()
        {
            return ResourceManager.GetString(ia.iv.HA(), resourceCulture);
        }
        
        internal static string Text13()
        {
            return ResourceManager.GetString(ia.iv.Ha(), resourceCulture);
        }
        
        internal static string Text14()
        {
            return ResourceManager.GetString(ia.iv.HB(), resourceCulture);
        }
        
        internal static string Text15()
        {
            return ResourceManager.GetString(ia.iv.Hb(), resourceCulture);
        }
        
        /// <summary>
        /// Like the others, this reads resourceCulture at call time, so a later Culture change also
        /// affects the strings fetched here.
        /// </summary>
        internal static string Text16()
        {
            return ResourceManager.GetString(ia.iv.HC(), resourceCulture);
        }
    }
}
