/*
 * Credentials reply body: the signed-in user, an access token, or an error message.
 */
namespace GestorTaldeLio.Models
{
    public class CredentialsServiceResponse
    {
        public CredentialsServiceUser user { get; set; }
        public string token { get; set; }
        public string error { get; set; }
    }
}
