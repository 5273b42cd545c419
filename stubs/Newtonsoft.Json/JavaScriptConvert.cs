// Stand-in for the two members of the old Json.NET 1.x/2.x API that this program calls
// (JavaScriptObject and JavaScriptConvert.DeserializeObject), which no package registry serves.
// Parsing is handed on to System.Web.Extensions' JavaScriptSerializer.
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Newtonsoft.Json
{
    /// <summary>
    /// A JSON object: property name to value.
    /// </summary>
    public class JavaScriptObject : Dictionary<string, object>
    {
        public JavaScriptObject(IDictionary<string, object> values) : base(values)
        {
        }
    }

    public static class JavaScriptConvert
    {
        /// <summary>
        /// A JSON object becomes a JavaScriptObject; arrays, strings and numbers come back as
        /// JavaScriptSerializer gives them (arrays as object[]).
        /// </summary>
        public static object DeserializeObject(string json)
        {
            object value = new JavaScriptSerializer().DeserializeObject(json);
            IDictionary<string, object> values = value as IDictionary<string, object>;
            return values != null ? new JavaScriptObject(values) : value;
        }
    }
}
