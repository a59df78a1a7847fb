using System.IO;

namespace GestorTaldeLio.Models
{
    /// <summary>
    /// The backend's login, upload and rooms requests.
    /// </summary>
    public interface IWebService
    {
        CredentialsServiceResponse RequestUserCredentials(User user);
        HandsServiceResponse SendHands(User user, FileInfo file);
        RoomsServiceResponse GetPokerRooms();
    }
}
