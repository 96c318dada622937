namespace Obratia.Stanza.Authentication
{
    /// <summary>
    ///     Glimpse authentication type
    /// </summary>
    public enum AuthenticationType
    {
        /// <summary>
        ///     No authentication
        /// </summary>
        None,

        /// <summary>
        ///     Built-in authentication
        /// </summary>
        BuiltIn,

        /// <summary>
        ///     OpenID Connect authentication
        /// </summary>
        OpenIdConnect
    }
}
