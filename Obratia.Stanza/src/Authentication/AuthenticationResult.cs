/*
 * An immutable pair saying whether authentication succeeded and under which AuthenticationType,
 * with both values fixed once by the constructor.
 */
namespace Obratia.Stanza.Authentication
{
    public class AuthenticationResult
    {
        public bool IsAuthenticated { get; }
        public AuthenticationType AuthenticationType { get; }

        public AuthenticationResult(bool isAuthenticated, AuthenticationType authenticationType)
        {
            IsAuthenticated = isAuthenticated;
            AuthenticationType = authenticationType;
        }
    }
}
