/*
 * Converts between objects and JSON text with a new JavaScriptSerializer for each call, so no
 * serializer state carries over between calls.
 */
using System.Web.Script.Serialization;

namespace Syncfusion.Mvc.Shared
{
    public static class DataExtensions
    {
        public static T JSONToObject<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }

        public static string SerializeToJSON(this object value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }
    }
}
