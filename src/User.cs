namespace GestorTaldeLio.Models
{
    /// <summary>
    /// The person who logs in; Token is the session token that the login hands back.
    /// </summary>
    public class User
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string Token { get; set; }
    }
}
