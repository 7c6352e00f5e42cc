// Stand-in for the account web API (a sign-in service) that the app's FortifyAPI calls: the
// endpoints guest, login, application-data, feedback, logout, change-password and delete, on
// in-memory accounts. Every account is not premium unless the server was started with
// --premium EMAIL. Listens on http://localhost:5080/, the app's api_url setting.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FortifyApiServer
{
    internal class Account
    {
        public string Id;
        public string Email;
        public string Password;
        public string FirstName;
        public string LastName;
    }

    internal static class Program
    {
        private static readonly ConcurrentDictionary<string, Account> accounts = new ConcurrentDictionary<string, Account>();
        private static readonly ConcurrentDictionary<string, Account> tokens = new ConcurrentDictionary<string, Account>();
        private static readonly HashSet<string> premium = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static int nextId;

        private static void Main(string[] args)
        {
            const string url = "http://localhost:5080/";
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--premium")
                    premium.Add(args[i + 1]);
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine($"Fortify API stand-in listening on {url}");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, new { message = ex.Message });
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Trim('/');
            JObject body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                var text = reader.ReadToEnd();
                body = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
            }
            string Field(string name) => (string)body[name] ?? string.Empty;

            switch (request.HttpMethod + " " + path)
            {
                case "POST guest":
                    var guest = new Account
                    {
                        Id = (++nextId).ToString(),
                        Email = $"guest{Guid.NewGuid():N}@guest.local",
                        Password = Guid.NewGuid().ToString("N"),
                        FirstName = "Guest",
                        LastName = string.Empty
                    };
                    accounts[guest.Email] = guest;
                    Reply(context, 200, new { email = guest.Email, password = guest.Password });
                    return;
                case "POST login":
                    if (!accounts.TryGetValue(Field("email"), out var account) || account.Password != Field("password"))
                    {
                        Reply(context, 401, new { message = "These credentials do not match our records." });
                        return;
                    }
                    var token = Guid.NewGuid().ToString("N");
                    tokens[token] = account;
                    Reply(context, 200, new
                    {
                        id = account.Id,
                        access_token = token,
                        firstname = account.FirstName,
                        lastname = account.LastName,
                        is_premium = premium.Contains(account.Email)
                    });
                    return;
                case "POST feedback":
                    if (new[] { "name", "email", "content" }.Any(name => Field(name).Length == 0))
                        Reply(context, 422, new { message = "The name, email and content fields are required." });
                    else
                        Reply(context, 200, new { message = "Thank you for your feedback." });
                    return;
            }

            var header = request.Headers["Authorization"] ?? string.Empty;
            var bearer = header.StartsWith("Bearer ") ? header.Substring("Bearer ".Length) : string.Empty;
            if (!tokens.TryGetValue(bearer, out var user) || !accounts.ContainsKey(user.Email))
            {
                Reply(context, 401, new { message = "Unauthenticated." });
                return;
            }

            switch (request.HttpMethod + " " + path)
            {
                case "GET application-data":
                    Reply(context, 200, new
                    {
                        firstname = user.FirstName,
                        lastname = user.LastName,
                        is_premium = premium.Contains(user.Email),
                        servers = new[]
                        {
                            new { id = "1", name = "Local", ips = new[] { "127.0.0.1" }, connection_level = 1, is_premium = false }
                        }
                    });
                    return;
                case "POST logout":
                    tokens.TryRemove(bearer, out _);
                    Reply(context, 200, new { message = "Successfully logged out." });
                    return;
                case "POST change-password":
                    if (Field("password") != user.Password)
                        Reply(context, 422, new { message = "The password is incorrect." });
                    else if (Field("new_password").Length == 0 || Field("new_password") != Field("confirmation_password"))
                        Reply(context, 422, new { message = "The password confirmation does not match." });
                    else
                    {
                        user.Password = Field("new_password");
                        Reply(context, 200, new { message = "The password was changed." });
                    }
                    return;
                case "POST delete":
                    if (Field("password") != user.Password)
                    {
                        Reply(context, 422, new { errors = new[] { new { message = "The password is incorrect." } } });
                        return;
                    }
                    accounts.TryRemove(user.Email, out _);
                    Reply(context, 200, new { errors = new object[0] });
                    return;
                default:
                    Reply(context, 404, new { message = "Not found." });
                    return;
            }
        }

        private static void Reply(HttpListenerContext context, int status, object content)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(content));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
