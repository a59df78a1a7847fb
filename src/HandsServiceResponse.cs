/*
 * Upload reply body; success tells whether the server accepted the file.
 */
namespace GestorTaldeLio.Models
{
    public class HandsServiceResponse
    {
        public bool success { get; set; }
    }
}
