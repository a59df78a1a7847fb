/*
 * Poker room as returned by the rooms endpoint of the web service.
 */
namespace GestorTaldeLio.Models
{
    public class PokerRoom
    {
        public int id { get; set; }
        public int legacy_id { get; set; }
        public string name { get; set; }
    }
}
