/*
 * User record inside the credentials reply; its token is filled in by
 * CredentialsValidator.GetCredentials.
 */
namespace GestorTaldeLio.Models
{
    public class CredentialsServiceUser
    {
        public int id { get; set; }
        public int legacy_id { get; set; }
        public string name { get; set; }
        public string token { get; set; }
    }
}
