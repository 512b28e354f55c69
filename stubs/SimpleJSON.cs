// Stand-in for SimpleJSON, which no package registry serves: a small replacement that hands the
// parsing on to System.Text.Json.Nodes, with only what the project's scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string pJson)
        {
            return JSONNode.Wrap(JsonNode.Parse(pJson));
        }
    }

    public class JSONNode
    {
        private readonly JsonNode mNode;

        private JSONNode(JsonNode pNode)
        {
            mNode = pNode;
        }

        internal static JSONNode Wrap(JsonNode pNode)
        {
            return pNode == null ? null : new JSONNode(pNode);
        }

        /// <summary>
        /// The value of that key; null when the key is missing, its value is null or this is no object.
        /// </summary>
        public JSONNode this[string pKey]
        {
            get
            {
                JsonObject lObject = mNode as JsonObject;
                JsonNode lValue = null;
                return lObject != null && lObject.TryGetPropertyValue(pKey, out lValue) ? Wrap(lValue) : null;
            }
        }

        public JSONNode this[int pIndex]
        {
            get { return Wrap(mNode.AsArray()[pIndex]); }
        }

        public int Count
        {
            get
            {
                if (mNode is JsonArray)
                    return mNode.AsArray().Count;
                return mNode is JsonObject ? mNode.AsObject().Count : 0;
            }
        }

        public IEnumerable<string> Keys
        {
            get { return mNode is JsonObject ? mNode.AsObject().Select(lPair => lPair.Key) : Enumerable.Empty<string>(); }
        }

        /// <summary>
        /// The text of a string or of a number; empty for an object or an array.
        /// </summary>
        public string Value
        {
            get
            {
                if (!(mNode is JsonValue))
                    return "";
                return mNode.GetValueKind() == JsonValueKind.String ? mNode.GetValue<string>() : mNode.ToJsonString();
            }
        }
    }
}
