// Part of the back-end stand-in: the route-registration helper every Routes/*.cs file uses.
// It implements the transport conventions: routes and query names
// match case-insensitively, the user comes from the session id, 2xx bodies are JSON of the type the
// client deserializes, and errors are a 4xx/5xx status with a plain-text message.
using System.Text;
using System.Text.Json;

namespace ApiServer
{
    /// <summary>Who may call a route.</summary>
    public enum Access
    {
        /// <summary>No session needed (Loginuser, IsSessionAlive).</summary>
        Anonymous,
        /// <summary>A live session, even one still waiting for its two-factor code.</summary>
        OpenSession,
        /// <summary>A live session whose two-factor step (if any) is done. The default.</summary>
        Verified
    }

    /// <summary>Thrown by a handler to answer with an error status and a plain-text message.</summary>
    public class ApiError : Exception
    {
        public int Status { get; }

        public ApiError(int status, string message) : base(message)
        {
            Status = status;
        }
    }

    public sealed class Api
    {
        private readonly IEndpointRouteBuilder _routes;

        public Store Store { get; }

        public Api(IEndpointRouteBuilder routes, Store store)
        {
            _routes = routes;
            Store = store;
        }

        /// <summary>Maps a GET route ("Controller/Action"); the handler's return value is the JSON body.</summary>
        public void Get(string route, Func<Call, object> handler, Access access = Access.Verified)
        {
            Map("GET", route, handler, access);
        }

        /// <summary>Maps a POST route; the handler reads the body with Call.Body&lt;T&gt;() or Call.BodyText.</summary>
        public void Post(string route, Func<Call, object> handler, Access access = Access.Verified)
        {
            Map("POST", route, handler, access);
        }

        /// <summary>
        /// Maps a plain GET route that answers with a file's bytes, not JSON, and needs no session
        /// (the app downloads such a URL with WebClient: no header, no session id). The handler
        /// returns the bytes and their content type; errors are plain text as on every route.
        /// </summary>
        public void File(string route, Func<Call, (byte[] Bytes, string ContentType)> handler)
        {
            _routes.MapGet(route, (HttpContext http) =>
            {
                lock (Store.Lock)
                {
                    try
                    {
                        var file = handler(new Call(http, Store, null));
                        return Results.Bytes(file.Bytes, file.ContentType);
                    }
                    catch (ApiError e)
                    {
                        return Text(e.Status, e.Message);
                    }
                    catch (Exception e)
                    {
                        return Text(500, "The server could not handle the request: " + e.Message);
                    }
                }
            });
        }

        private void Map(string verb, string route, Func<Call, object> handler, Access access)
        {
            _routes.MapMethods(route, new[] { verb }, async (HttpContext http) =>
            {
                string body = null;
                if (verb == "POST")
                {
                    using (var reader = new StreamReader(http.Request.Body, Encoding.UTF8))
                        body = await reader.ReadToEndAsync();
                }

                // One simple lock: handlers work on the shared in-memory data one at a time.
                lock (Store.Lock)
                {
                    try
                    {
                        var call = new Call(http, Store, body);
                        call.Authorize(access);
                        var value = handler(call);
                        return Results.Text(JsonSerializer.Serialize(value, Server.Json), "application/json; charset=utf-8");
                    }
                    catch (ApiError e)
                    {
                        return Text(e.Status, e.Message);
                    }
                    catch (Exception e)
                    {
                        return Text(500, "The server could not handle the request: " + e.Message);
                    }
                }
            });
        }

        private static IResult Text(int status, string message)
        {
            return Results.Text(string.IsNullOrWhiteSpace(message) ? "Error " + status : message, "text/plain; charset=utf-8", null, status);
        }
    }

    /// <summary>One request as a handler sees it.</summary>
    public sealed class Call
    {
        public HttpContext Http { get; }
        public Store Store { get; }

        /// <summary>The raw request body (POST only, else null).</summary>
        public string BodyText { get; }

        /// <summary>The caller's session (null only on Anonymous routes without a live session).</summary>
        public UserSession Session { get; private set; }

        /// <summary>The logged-in user of the session.</summary>
        public UserRecord User
        {
            get { return Session?.User; }
        }

        /// <summary>An employee of the user's own list, whom the user may act for; 403 otherwise.</summary>
        public EmployeeRecord MyEmployee(long employeeId)
        {
            if (!User.MyEmployees.Contains(employeeId))
                throw new ApiError(403, $"Employee {employeeId} is not in your list.");
            return Store.FindEmployee(employeeId) ?? throw new ApiError(404, $"Employee {employeeId} does not exist.");
        }

        /// <summary>
        /// The absolute URL of a route of this server (e.g. a file route), on the base that this
        /// call came in on: its path less the two segments of its own "Controller/Action".
        /// </summary>
        public string Url(string route)
        {
            var request = Http.Request;
            var path = (request.PathBase + request.Path).Value;
            return $"{request.Scheme}://{request.Host}{path.Substring(0, path.LastIndexOf('/', path.LastIndexOf('/') - 1) + 1)}{route}";
        }

        public Call(HttpContext http, Store store, string bodyText)
        {
            Http = http;
            Store = store;
            BodyText = bodyText;
        }

        internal void Authorize(Access access)
        {
            Session = Store.FindSession(Query("UserSessionId"));
            if (access == Access.Anonymous)
                return;
            if (Session == null)
                throw new ApiError(401, "Your session is unknown or has ended. Please log in again.");
            if (access == Access.Verified && !Session.IsVerified)
                throw new ApiError(401, "The two-factor code for this session has not been confirmed yet.");
        }

        /// <summary>
        /// A query value by case-insensitive name: null when the key is absent, "" when it has no
        /// value (also a bare key without "=").
        /// </summary>
        public string Query(string name)
        {
            var values = Http.Request.Query[name];
            return values.Count == 0 ? null : values[0] ?? "";
        }

        /// <summary>A non-empty query value, else 400.</summary>
        public string Required(string name)
        {
            var value = Query(name);
            if (string.IsNullOrWhiteSpace(value))
                throw new ApiError(400, $"The parameter {name} is missing.");
            return value.Trim();
        }

        /// <summary>A whole-number query value, else 400.</summary>
        public long RequiredLong(string name)
        {
            if (!long.TryParse(Required(name), out var value))
                throw new ApiError(400, $"The parameter {name} must be a whole number.");
            return value;
        }

        /// <summary>A True/False query value (any case); null when absent or empty; 400 when not a bool.</summary>
        public bool? Bool(string name)
        {
            var value = Query(name);
            if (string.IsNullOrWhiteSpace(value))
                return null;
            if (!bool.TryParse(value.Trim(), out var result))
                throw new ApiError(400, $"The parameter {name} must be True or False.");
            return result;
        }

        /// <summary>The JSON body as T (case-insensitive names); 400 when missing or not valid JSON.</summary>
        public T Body<T>() where T : class
        {
            T value = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(BodyText))
                    value = JsonSerializer.Deserialize<T>(BodyText, Server.Json);
            }
            catch (JsonException)
            {
            }
            if (value == null)
                throw new ApiError(400, "The request body is missing or is not valid JSON.");
            return value;
        }
    }
}
