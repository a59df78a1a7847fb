/*
 * Reply shape with a validity flag, user id, message and room list.
 */
using System.Collections.Generic;
namespace GestorTaldeLio.Models
{
    public class WebServiceResponse
    {
        public bool valid { get; set; }
        public int uid { get; set; }
        public string message { get; set; }
        public List<PokerRoom> rooms { get; set; }
    }
}
