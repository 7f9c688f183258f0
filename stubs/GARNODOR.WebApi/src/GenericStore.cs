// Stands in for every other route of the web API servers the client libraries call (back office, e-Mobility, locations, vehicles): one plain store of JSON bodies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace GARNODOR.WebApi
{
    /// <summary>
    /// POST and PUT keep the JSON body under the route, GET returns what was kept, DELETE removes it.
    /// A route's collection is its path up to the first action segment (Get, List, CreateOrUpdate,
    /// Delete...) or number. A body with an Id sent to an action that is not a query (Get..., List...,
    /// Search...) is an item of that collection (an Id of 0 gets the next one) and is answered back;
    /// any other body is kept under the whole path and answered like a GET. A GET gives what was
    /// kept under its path, else the collection for the route itself or a List action, else the
    /// item whose Id is the first number of the path (JSON null when there is none).
    /// </summary>
    public class GenericStore
    {
        private static readonly string[] Verbs = { "Get", "List", "Search", "Count", "Export", "Filter", "Dictionary", "Is", "Can", "Create", "Add", "Update", "Delete", "Set", "Request", "Retry", "Clear", "Activate", "Confirm", "Change", "Transfer" };

        private static readonly string[] Queries = Verbs.Take(Array.IndexOf(Verbs, "Create")).ToArray();

        private readonly Dictionary<string, List<JsonObject>> collections = new Dictionary<string, List<JsonObject>>(StringComparer.OrdinalIgnoreCase);

        private readonly Dictionary<string, JsonNode> kept = new Dictionary<string, JsonNode>(StringComparer.OrdinalIgnoreCase);

        public async Task<IResult> Handle(HttpContext context)
        {
            string path = context.Request.Path.Value.Trim('/');
            string[] segments = path.Split('/');
            int actionIndex = Array.FindIndex(segments, 1, IsAction);
            string collectionName = string.Join("/", actionIndex < 0 ? segments : segments.Take(actionIndex));
            string action = actionIndex < 0 || int.TryParse(segments[actionIndex], out _) ? null : segments[actionIndex];
            int? id = segments.Skip(1).Where(s => int.TryParse(s, out _)).Select(int.Parse).Cast<int?>().FirstOrDefault();
            string text = await new StreamReader(context.Request.Body).ReadToEndAsync();
            JsonNode body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);

            lock (this)
            {
                if (!collections.TryGetValue(collectionName, out List<JsonObject> collection))
                {
                    collections[collectionName] = collection = new List<JsonObject>();
                }
                JsonObject found = id == null ? null : collection.FirstOrDefault(item => (int?)item["Id"] == id);
                string method = context.Request.Method;

                if (HttpMethods.IsDelete(method) || (body == null && StartsWith(action, "Delete")))
                {
                    collection.Remove(found);
                    if (!HttpMethods.IsDelete(method))
                    {
                        // A deletion sent as a PUT answers whether it removed something.
                        return AppRoutes.Json(found != null);
                    }
                    return found == null ? Results.Ok() : AppRoutes.Json(found);
                }

                if (HttpMethods.IsPost(method) || HttpMethods.IsPut(method))
                {
                    // A location comes with its author's login as {"Key": item, "Value": login}.
                    if (body is JsonObject pair && pair.Count == 2 && pair["Key"] is JsonObject key && pair["Value"] is JsonValue)
                    {
                        body = key.DeepClone();
                    }
                    if (!Queries.Any(query => StartsWith(action, query)) && body is JsonObject item && item["Id"] is JsonValue itemId && itemId.TryGetValue(out int number))
                    {
                        if (number == 0)
                        {
                            number = collection.Select(i => (int)i["Id"]).DefaultIfEmpty().Max() + 1;
                            item["Id"] = number;
                        }
                        collection.RemoveAll(i => (int)i["Id"] == number);
                        collection.Add(item);
                        return AppRoutes.Json(item);
                    }
                    if (body != null)
                    {
                        kept[path] = body;
                    }
                }
                else if (kept.TryGetValue(path, out JsonNode value))
                {
                    return AppRoutes.Json(value);
                }

                if ((action == null && id == null) || StartsWith(action, "List"))
                {
                    return AppRoutes.Json(collection);
                }
                return AppRoutes.Json(found);
            }
        }

        private static bool StartsWith(string action, string verb)
        {
            return action != null && action.StartsWith(verb, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A number, or a segment named after an action: a verb alone (Get, List, Delete...) or
        /// followed by more words (GetHistory, RequestOpenVehicle...), so a collection named
        /// Request is not taken for an action.
        /// </summary>
        private static bool IsAction(string segment)
        {
            return int.TryParse(segment, out _)
                || Verbs.Any(verb => StartsWith(segment, verb)
                    && (segment.Length > verb.Length || verb == "Get" || verb == "List" || verb == "Search" || verb == "Update" || verb == "Delete"));
        }
    }
}
