/*
 * Carries a MalformedCsvException to error handlers together with an action, which starts as the
 * raiser's default and which a handler may overwrite through Action.
 */
namespace Welvorio.Utilities.Common.Csv
{
    public class ParseErrorEventArgs : System.EventArgs
    {
        private MalformedCsvException _error;
        private ParseErrorAction _action;

        public ParseErrorEventArgs(MalformedCsvException error, ParseErrorAction defaultAction)
        {
            _error = error;
            _action = defaultAction;
        }

        public MalformedCsvException Error
        {
            get { return _error; }
        }

        public ParseErrorAction Action
        {
            get { return _action; }
            set { _action = value; }
        }
    }
}
