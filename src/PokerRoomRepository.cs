/*
 * Reads the list of active poker rooms from the web service on every call, with no caching.
 */
using System.Collections.Generic;
namespace GestorTaldeLio.Models
{
    public class PokerRoomRepository
    {
        private IWebService _service;

        public PokerRoomRepository(IWebService service)
        {
            _service = service;
        }

        public List<PokerRoom> getAllActivePokerRooms()
        {
            return _service.GetPokerRooms().rooms;
        }
    }
}
