/*
 * Body of the rooms reply: the list of active poker rooms.
 */
using System.Collections.Generic;
namespace GestorTaldeLio.Models
{
    public class RoomsServiceResponse
    {
        public List<PokerRoom> rooms { get; set; }
    }
}
