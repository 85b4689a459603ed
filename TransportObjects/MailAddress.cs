/*
 * Holds an address string and display name under its own key.
 */
namespace TransportObjects
{
    public class MailAddress
    {
        public int IdMailAddress { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
    }
}
