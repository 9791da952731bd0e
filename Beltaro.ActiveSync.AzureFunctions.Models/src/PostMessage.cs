/*
 * Message with an integration id, a JSON payload of any object type, and a key.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class PostMessage
    {
        public int ID_INTEGRACAO { get; set; }
        public object JSON { get; set; }
        public string KEY { get; set; }
    }
}
