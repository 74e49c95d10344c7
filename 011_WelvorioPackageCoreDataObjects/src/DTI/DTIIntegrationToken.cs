/*
 * Holds a token response. The lowercase snake_case property names match the OAuth 2.0 and OpenID
 * Connect token response fields, so a name-matching deserializer can fill them without attributes.
 */
namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTIIntegrationToken
    {
        #region Member Variables

        private string _idToken;
        private string _accessToken;
        /// <summary>
        /// Holds the number exactly as received, and it stays 0 when the response leaves it out.
        /// </summary>
        private int _expiresIn;
        private string _tokenType;
        private string _refreshToken;
        private string _error;

        #endregion

        #region Public Properties

        public string id_token
        {
            get { return _idToken; }
            set { _idToken = value; }
        }

        public string access_token
        {
            get { return _accessToken; }
            set { _accessToken = value; }
        }

        public int expires_in
        {
            get { return _expiresIn; }
            set { _expiresIn = value; }
        }

        public string token_type
        {
            get { return _tokenType; }
            set { _tokenType = value; }
        }

        public string refresh_token
        {
            get { return _refreshToken; }
            set { _refreshToken = value; }
        }

        /// <summary>
        /// Set only when the token request failed; the token fields are then usually null.
        /// </summary>
        public string error
        {
            get { return _error; }
            set { _error = value;}
        }

        #endregion
    }
}
