/*
 * Static shortcuts that build a fresh JavaScriptSerializer on each call, to deserialize into a
 * given type or a loose object graph, or to serialize an object.
 */
using System.Web.Script.Serialization;

namespace Villain.Data
{
    public class JSON : JavaScriptSerializer
    {
        public static T Deserialize<T>(string input)
        {
            return new JavaScriptSerializer().Deserialize<T>(input);
        }

        public static object DeserializeObject(string input)
        {
            return new JavaScriptSerializer().DeserializeObject(input);
        }

        public static string Serialize(object obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }
    }
}
