/*
 * Runs the service SDK clients against a LocalServer that listens on the loopback address. Each
 * test gives the server a lambda that maps (method, path and query, Authorization, body) to a
 * status and a body. It points a client's base URL at server.Url, makes calls, and then checks
 * server.Log, whose entries read "METHOD path | auth | body" in arrival order. The log order shows
 * that the token request comes first and happens once, and that its token is reused as the bearer.
 * Error replies check that the body's message becomes the thrown Exception's Message. The last
 * test uses a raw TcpListener that closes without answering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

/// <summary>
/// Each outside-service client is pointed, through its own base-URL setting, at a listener on
/// 127.0.0.1 that the test starts; the listener logs every request and answers from the test's
/// handler.
/// </summary>
public class SdkClientTests
{
    /// <summary>
    /// Wraps an HttpListener on a free loopback port and answers requests one at a time on a
    /// background thread until Dispose closes the listener.
    /// </summary>
    private sealed class LocalServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<string, string, string, string, Tuple<int, string>> _handler;
        /// <summary>
        /// Filled on the serving thread before each reply is sent, so a request is already logged
        /// once the client call that made it returns.
        /// </summary>
        public readonly List<string> Log = new List<string>();
        public readonly string Url;

        /// <summary>handler(method, path and query, Authorization header, body) gives (status, body).</summary>
        public LocalServer(Func<string, string, string, string, Tuple<int, string>> handler)
        {
            // Port 0 lets the OS choose a free port; the probe is stopped again so that the
            // HttpListener can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Ends in "/" because HttpListener prefixes need it, and tests append paths such as
            // "v1" or "token" to it.
            Url = "http://127.0.0.1:" + port + "/";
            _handler = handler;
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // A background thread does not keep the test process alive if Dispose is never
            // reached.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose has closed the listener, and the return then ends
                // the thread.
                try { ctx = _listener.GetContext(); }
                catch { return; }
                // A request with no body reads as "", so GET entries end in "| ".
                string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                // Drops the leading slash but keeps the query, so handlers compare against "Token"
                // or "Files?Name=car.jpg".
                string path = ctx.Request.Url.PathAndQuery.TrimStart('/');
                // Null when the header is absent; concatenated into the log as nothing, which
                // gives the "POST Token |  | " form with two spaces.
                string auth = ctx.Request.Headers["Authorization"];
                // Only the logged path is unescaped; the handler gets the path exactly as sent.
                lock (Log) { Log.Add(ctx.Request.HttpMethod + " " + Uri.UnescapeDataString(path) + " | " + auth + " | " + body); }
                var reply = _handler(ctx.Request.HttpMethod, path, auth, body);
                byte[] bytes = Encoding.UTF8.GetBytes(reply.Item2);
                ctx.Response.StatusCode = reply.Item1;
                ctx.Response.ContentType = "application/json";
                // The length is set before the write so the client knows where the JSON ends.
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose() { _listener.Close(); }
    }

    private static Tuple<int, string> Reply(int status, string body) { return Tuple.Create(status, body); }

    /// <summary>
    /// Every token reply here hands out "tok1", the value the later log lines expect after "Bearer
    /// ".
    /// </summary>
    private const string TokenJson = "{\"IsAuthenticated\":true,\"TokenData\":\"tok1\",\"ExpiryDateUtc\":\"2099-01-01T00:00:00Z\"}";

    [Fact]
    public void TelvaRex_FetchesTokenOnceSendsBearerAndSurfacesServerMessage()
    {
        // A token request gets the token, the dealership check gets "true", and everything else
        // gets a 400 whose Message the client must surface.
        using (var server = new LocalServer((m, p, a, b) =>
            p.StartsWith("Token/GetAccessToken") ? Reply(200, TokenJson)
            : p.StartsWith("TelvaRex/DealershipEnabled") ? Reply(200, "true")
            : Reply(400, "{\"Success\":false,\"Message\":\"Survey rejected\"}")))
        {
            var client = new TelvaRex.Api.Sdk.v1.TelvaRexClient("cid", "sec", "ref1");
            client.SetClientBaseUrl(server.Url);

            Assert.True(client.DealershipEnabled("ftpuser", "D1"));
            var ex = Assert.Throws<Exception>(() => client.CreateSurvey(new TelvaRex.Api.Sdk.v1.DataObjects.Survey.DTONewSurvey()));

            Assert.Equal("Survey rejected", ex.Message);
            // Three entries: one token request, then two calls that both reuse it.
            Assert.Equal(3, server.Log.Count);
            // The token request carries no Authorization and sends the client id, secret and
            // refresh token as JSON.
            Assert.Equal("POST Token/GetAccessToken |  | {\"ClientId\":\"cid\",\"ClientSecret\":\"sec\",\"RefreshToken\":\"ref1\"}", server.Log[0]);
            Assert.StartsWith("GET TelvaRex/DealershipEnabled/ftpuser/D1 | Bearer tok1 |", server.Log[1]);
            Assert.StartsWith("POST TelvaRex/CreateSurvey | Bearer tok1 | {", server.Log[2]);
        }
    }

    [Fact]
    public void DorsaFen_RefreshTokenGivesBearerForCallsAndErrorBodyMessageIsThrown()
    {
        // A fresh Guid keeps the paths unique; concatenating it uses its hyphenated form, which
        // matches the logged path.
        var appId = Guid.NewGuid();
        using (var server = new LocalServer((m, p, a, b) =>
            p == "Token" ? Reply(200, TokenJson)
            : p.EndsWith("/WithdrawReasons") ? Reply(200, "[{\"Reason\":\"Other\",\"RequiresOtherReason\":true}]")
            : Reply(409, "{\"Code\":7,\"Message\":\"Application already withdrawn\"}")))
        {
            // The program passes the extension's refresh token third and then sets BaseUrl.
            var client = new DorsaFen.Api.Sdk.v1.DorsaFenClient("cid", "sec", "ref1");
            client.BaseUrl = server.Url;

            var reasons = client.GetWithdrawReasons(appId);
            var ex = Assert.Throws<Exception>(() => client.WithdrawApplication(appId,
                new DorsaFen.Api.Sdk.v1.DataObjects.Application.DTOApplicationWithdrawRequest { Reason = "Other", ReasonOther = "x" }));

            Assert.True(reasons[0].RequiresOtherReason);
            Assert.Equal("Application already withdrawn", ex.Message);
            // As in the test above, the second call reuses the token, even though the call failed
            // with a 409.
            Assert.Equal(3, server.Log.Count);
            Assert.Equal("POST Token |  | {\"ClientId\":\"cid\",\"ClientSecret\":\"sec\",\"RefreshToken\":\"ref1\"}", server.Log[0]);
            Assert.StartsWith("GET Applications/" + appId + "/WithdrawReasons | Bearer tok1 |", server.Log[1]);
            Assert.Equal("POST Applications/" + appId + "/Withdraw | Bearer tok1 | {\"Reason\":\"Other\",\"ReasonOther\":\"x\"}", server.Log[2]);
        }
    }

    /// <summary>
    /// Reads one parameter from a query or from a form body. With no '?', IndexOf gives -1 and
    /// Substring(0) keeps the whole string. The first "name=" pair is decoded and null means no
    /// match. For example, in "a=1&amp;password=p%26q", asking for password gives "p&amp;q".
    /// UrlDecode also turns '+' into a space.
    /// </summary>
    private static string QueryValue(string pathAndQuery, string name)
    {
        foreach (string pair in pathAndQuery.Substring(pathAndQuery.IndexOf('?') + 1).Split('&'))
            if (pair.StartsWith(name + "=")) return WebUtility.UrlDecode(pair.Substring(name.Length + 1));
        return null;
    }

    // A client secret with '+', '&' or '=' in it, as generated secrets have: both clients' token
    // requests carry it to the service as it is.
    [Fact]
    public void TokenRequestsCarryAClientSecretWithQueryCharactersIntact()
    {
        const string secret = "s+c&x=1";
        var queries = new List<string>();
        using (var server = new LocalServer((m, p, a, b) =>
        {
            // The dealership check needs "true"; the withdraw-reasons call gets an empty list.
            if (!p.StartsWith("Token")) return Reply(200, p.StartsWith("TelvaRex/") ? "true" : "[]");
            // Locked because the handler runs on the server's thread.
            lock (queries) { queries.Add(b); }
            return Reply(200, TokenJson);
        }))
        {
            var telvaRex = new TelvaRex.Api.Sdk.v1.TelvaRexClient("cid", secret, "ref1");
            telvaRex.SetClientBaseUrl(server.Url);
            Assert.True(telvaRex.DealershipEnabled("ftpuser", "D1"));
            var dorsaFen = new DorsaFen.Api.Sdk.v1.DorsaFenClient("cid", secret, "ref1");
            dorsaFen.BaseUrl = server.Url;
            dorsaFen.GetWithdrawReasons(Guid.NewGuid());

            // One token request for each client.
            Assert.Equal(2, queries.Count);
            Assert.All(queries, q => Assert.Contains("\"ClientSecret\":\"" + secret + "\"", q));
        }
    }

    [Fact]
    public void Photo360_LoginPostsCredentialsThenUploadUsesRefreshedToken()
    {
        // A body with "Username" is the password login, answered with refresh token "ref9". An
        // upload of bad.jpg fails with 500. Other uploads echo the request's FileClientRef: the
        // offset of 16 skips the 13 letters of the name plus the three characters of `":"`, and 36
        // is the length of a hyphenated Guid.
        using (var server = new LocalServer((m, p, a, b) =>
            p == "Token" ? Reply(200, b.Contains("Username") ? "{\"IsAuthenticated\":true,\"RefreshToken\":\"ref9\"}" : TokenJson)
            : b.Contains("\"OriginalFilename\":\"bad.jpg\"") ? Reply(500, "{\"Code\":3,\"Message\":\"Unsupported image\"}")
            : Reply(200, "{\"FileClientRef\":\"" + b.Substring(b.IndexOf("FileClientRef") + 16, 36) + "\",\"StaticUrl\":\"s/1.jpg\"}")))
        {
            // Starts with no refresh token; the Login result supplies one.
            var client = new Photo360.Api.Sdk.v1.Photo360Client("cid", "sec", null);
            client.BaseUrl = server.Url;

            client.RefreshToken = client.Login("user", "pw").RefreshToken;
            var file = new Photo360.Api.Sdk.v1.DataObjects.DTOFile { OriginalFilename = "car.jpg", FileBytes = new byte[] { 1, 2 } };
            var result = client.Post<Photo360.Api.Sdk.v1.DataObjects.DTOFileResult>("Files", file);
            var ex = Assert.Throws<Exception>(() => client.Post<Photo360.Api.Sdk.v1.DataObjects.DTOFileResult>("Files",
                new Photo360.Api.Sdk.v1.DataObjects.DTOFile { OriginalFilename = "bad.jpg" }));

            // FileClientRef is read from the file object after Post, so it is the value the client
            // put into the request body and the server echoed back.
            Assert.Equal(file.FileClientRef, result.FileClientRef);
            Assert.Equal("s/1.jpg", result.StaticUrl);
            Assert.Equal("Unsupported image", ex.Message);
            // Login sends the credentials without a refresh token; the next entry exchanges "ref9"
            // for the bearer token.
            Assert.Equal("POST Token |  | {\"Username\":\"user\",\"Password\":\"pw\",\"ClientId\":\"cid\",\"ClientSecret\":\"sec\"}", server.Log[0]);
            Assert.Equal("POST Token |  | {\"ClientId\":\"cid\",\"ClientSecret\":\"sec\",\"RefreshToken\":\"ref9\"}", server.Log[1]);
            Assert.StartsWith("POST Files | Bearer tok1 | {", server.Log[2]);
            // The failed upload is the fourth entry, with no second exchange before it.
            Assert.Equal(4, server.Log.Count);
        }
    }

    [Fact]
    public void PribeLia_PasswordLoginKeepsTokensAndDealerCodeAndJoinsErrorList()
    {
        using (var server = new LocalServer((m, p, a, b) =>
            p == "token" ? Reply(200, "{\"access_token\":\"tokA\",\"refresh_token\":\"refB\",\"ExpiryDate\":\"2099-01-01T00:00:00Z\"}")
            : p == "v1/dealers/D77" ? Reply(200, "{\"TradingName\":\"Best Cars\",\"VehicleLimit\":40}")
            : Reply(400, "{\"Message\":\"Invalid request\",\"Errors\":[{\"Parameter\":\"stockNo\",\"Reason\":\"unknown\"}]}")))
        {
            var client = new PribeLia.Sdk.PribeLiaClient("cid", "sec", null);
            // BaseUri has no trailing slash, yet the calls land on "v1/…"; the dealer code in the
            // path is the login's username.
            client.BaseUri = new Uri(server.Url + "v1");
            client.AuthUri = new Uri(server.Url + "token");

            var login = client.Login("D77", "pw");
            var dealer = client.GetDealerDetails();
            var ex = Assert.Throws<Exception>(() => client.UpdateVehicleProduct("S1",
                PribeLia.Sdk.Vehicle.DOVehicle.VehicleProductType.Featured, PribeLia.Sdk.Vehicle.DOVehicle.VehicleProductActionType.Add));

            Assert.True(login.IsAuthenticated);
            Assert.Equal("refB", client.RefreshToken);
            Assert.Equal("Best Cars", dealer.TradingName);
            // The error text joins Message with each entry of the Errors list.
            Assert.Equal("Invalid request - Param: stockNo, Reason: unknown", ex.Message);
            // This client sends a form-encoded token request, with refresh_token left empty.
            Assert.Equal("POST token |  | grant_type=password&client_id=cid&client_secret=sec&refresh_token=&username=D77&password=pw", server.Log[0]);
            // The access token is sent bare, without "Bearer ".
            Assert.StartsWith("GET v1/dealers/D77 | tokA |", server.Log[1]);
            Assert.Equal("PUT v1/dealers/D77/vehicles/S1 | tokA | VehicleProduct=Featured&ActionType=Add", server.Log[2]);
        }
    }

    // A refresh token with '+', '&' or '=' in it reaches the Photo360 token request as it is.
    [Fact]
    public void Photo360_TokenRequestCarriesARefreshTokenWithQueryCharactersIntact()
    {
        const string refresh = "r+f&x=1";
        string query = null;
        using (var server = new LocalServer((m, p, a, b) =>
        {
            if (p == "Token") { query = b; return Reply(200, TokenJson); }
            return Reply(200, "{}");
        }))
        {
            var client = new Photo360.Api.Sdk.v1.Photo360Client("cid", "sec", refresh) { BaseUrl = server.Url };
            // The first data call triggers the token request, whose body the handler keeps.
            client.Get<object>("Files");

            Assert.Contains("\"RefreshToken\":\"" + refresh + "\"", query);
        }
    }

    // An unset (null) property of the query data is left out; the others still go.
    [Fact]
    public void Photo360_GetWithANullPropertyStillSendsTheOthers()
    {
        using (var server = new LocalServer((m, p, a, b) => p == "Token" ? Reply(200, TokenJson) : Reply(200, "{}")))
        {
            var client = new Photo360.Api.Sdk.v1.Photo360Client("cid", "sec", "ref1") { BaseUrl = server.Url };
            client.Get<object>("Files", new { Folder = (string)null, Name = "car.jpg" });

            // Log[1] is the Get, because Log[0] is the token request. The null Folder is left out
            // of the query.
            Assert.StartsWith("GET Files?Name=car.jpg | Bearer tok1 |", server.Log[1]);
        }
    }

    private const string PribeLiaTokenJson = "{\"access_token\":\"tokA\",\"refresh_token\":\"refB\",\"ExpiryDate\":\"2099-01-01T00:00:00Z\"}";

    /// <summary>
    /// Sets both addresses of a fresh client, with no refresh token, onto the given server.
    /// </summary>
    private static PribeLia.Sdk.PribeLiaClient PribeLiaOn(LocalServer server)
    {
        var client = new PribeLia.Sdk.PribeLiaClient("cid", "sec", null);
        client.BaseUri = new Uri(server.Url + "v1");
        client.AuthUri = new Uri(server.Url + "token");
        return client;
    }

    [Fact]
    public void PribeLia_AsyncLoginKeepsTheTokenForTheNextCall()
    {
        using (var server = new LocalServer((m, p, a, b) =>
            p == "token" ? Reply(200, PribeLiaTokenJson) : Reply(200, "{\"TradingName\":\"Best Cars\"}")))
        {
            var client = PribeLiaOn(server);
            // Awaited off the test's thread and waited for on it: the suite's later tests stay on the
            // thread their forms' posted work comes back to.
            var dealer = System.Threading.Tasks.Task.Run(async () =>
            {
                await client.LoginAsync("D77", "pw");
                return await client.GetDealerDetailsAsync();
            }).GetAwaiter().GetResult();

            Assert.Equal("Best Cars", dealer.TradingName);
            Assert.Equal("refB", client.RefreshToken);
            // The dealer call sent the token that the async login stored.
            Assert.StartsWith("GET v1/dealers/D77 | tokA |", server.Log[1]);
        }
    }

    [Fact]
    public void PribeLia_NonAsciiPasswordReachesTheTokenService()
    {
        // Answers every request as a token request, since only Login is called.
        using (var server = new LocalServer((m, p, a, b) => Reply(200, PribeLiaTokenJson)))
        {
            PribeLiaOn(server).Login("D77", "p\u00e4ssw\u00f6rd");

            // Field 2 of the log entry is the raw body; QueryValue decodes it, so the check passes
            // only if the non-ASCII characters arrive encoded and whole.
            Assert.Equal("p\u00e4ssw\u00f6rd", QueryValue(server.Log[0].Split('|')[2].Trim(), "password"));
        }
    }

    [Fact]
    public void PribeLia_PasswordWithAmpersandReachesTheTokenServiceWhole()
    {
        using (var server = new LocalServer((m, p, a, b) => Reply(200, PribeLiaTokenJson)))
        {
            // The '&', '=' and space would break the form body apart unless the client encodes
            // them.
            PribeLiaOn(server).Login("D77", "pw&x=1 2");

            Assert.Equal("pw&x=1 2", QueryValue(server.Log[0].Split('|')[2].Trim(), "password"));
        }
    }

    // A purchase with its package length unset still sends the dealer, product and quantity.
    [Fact]
    public void PribeLia_PostWithANullPropertyStillSendsTheOthers()
    {
        using (var server = new LocalServer((m, p, a, b) => p == "token" ? Reply(200, PribeLiaTokenJson) : Reply(200, "{}")))
        {
            var client = PribeLiaOn(server);
            client.Login("D77", "pw");
            client.Post<object>("purchase", new PribeLia.Sdk.Purchase.DOProductPurchaseRequest { ClientCode = "D77", ProductCode = "04091", Quantity = 2 });

            // The exact body shows that no pair is sent for the unset property.
            Assert.Equal("POST v1/purchase | tokA | ClientCode=D77&ProductCode=04091&Quantity=2", server.Log[1]);
        }
    }

    // The connection drops with no answer: the network error comes out, not a NullReferenceException.
    [Fact]
    public void PribeLia_DroppedConnectionGivesTheNetworkError()
    {
        // A raw TcpListener can close the connection without sending any HTTP reply.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Reads the whole request, headers and body, before it closes, so the client is left waiting for the answer.
        new Thread(() =>
        {
            using (var c = listener.AcceptTcpClient())
            using (var reader = new StreamReader(c.GetStream(), Encoding.ASCII))
            {
                string line;
                int length = 0;
                // Header lines run until the blank line. Substring(15) skips the 15 characters of
                // "Content-Length:".
                while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
                // Reads the body too, so the socket closes only after the client has sent the
                // whole request; the length stays 0 with no such header.
                reader.ReadBlock(new char[length], 0, length);
            }
        }) { IsBackground = true }.Start();
        // Only AuthUri is needed, because Login calls only the token endpoint.
        var client = new PribeLia.Sdk.PribeLiaClient("cid", "sec", null) { AuthUri = new Uri("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/token") };

        try
        {
            var ex = Assert.Throws<Exception>(() => client.Login("D77", "pw"));

            // The network failure comes out as the InnerException of the thrown Exception.
            Assert.IsType<WebException>(ex.InnerException);
        }
        finally { listener.Stop(); }
    }
}
