/*
 * Logs a user in through the web service and keeps the last reply, so CheckCredentials must run
 * before GetError or GetCredentials read it.
 */
namespace GestorTaldeLio.Models
{
    public class CredentialsValidator
    {
        private User user;

        private IWebService webService;
        private CredentialsServiceResponse response;

        public CredentialsValidator(User user, IWebService service)
        {
            this.user = user;
            this.webService = service;
        }

        public bool CheckCredentials()
        {
            // A reply whose body gives no data counts as a response with no user.
            response = webService.RequestUserCredentials(user) ?? new CredentialsServiceResponse();
            // A user object with a legacy_id of zero or more passes; a legacy_id absent from the
            // reply stays at 0 and so also passes.
            return response.user != null && response.user.legacy_id >= 0;
        }

        public string GetError()
        {
            return response.error;
        }

        public CredentialsServiceUser GetCredentials()
        {
            // Copies the top-level token into the user object it returns, which changes the stored
            // reply too.
            response.user.token = response.token;
            return response.user;
        }
    }
}
