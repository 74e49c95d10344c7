
/*
 * Abstract base whose subclasses run a script against a target of type T.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    public abstract class ScriptBase<T>
    {
        /// <summary>
        /// Each subclass must implement this, since the base provides no behaviour.
        /// </summary>
        public abstract void RunScript(BRScriptContext context, T target);
    }
}
