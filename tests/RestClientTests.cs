/*
 * Exercises two generated REST clients against a local HttpListener that answers exactly one
 * request. Each test builds a OneShotServer with a status and a JSON reply and points the client's
 * BaseUri at it. It then makes one call and waits on Served before reading the recorded method,
 * raw URL and body. Non-200 replies are expected to surface as HttpOperationException carrying the
 * status code and response content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BrinoTra.Api;
using Elbelio.Api;
using Microsoft.Rest;
using Newtonsoft.Json.Linq;
using Xunit;

public class RestClientTests
{
    /// <summary>
    /// Answers one request on 127.0.0.1 with the given status and body, and records what was sent.
    /// </summary>
    private sealed class OneShotServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Task serving;
        public readonly Uri BaseUri;
        public string Method, Url, Body;

        public OneShotServer(int status, string reply, string basePath = "")
        {
            // Binding a TcpListener to port 0 lets the system choose a free port, which is read
            // back and released for HttpListener to use.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // basePath is appended to the client's base address only; the listener prefix stays at
            // the root, so requests under a prefix such as "api/10" still match it.
            BaseUri = new Uri("http://127.0.0.1:" + port + "/" + basePath);
            // The task serves a single request: GetContext blocks until it arrives, and the task
            // then ends.
            serving = Task.Run(() =>
            {
                var context = listener.GetContext();
                Method = context.Request.HttpMethod;
                Url = context.Request.RawUrl;
                // Method, Url and Body are set on the pool thread; tests read them only after
                // Served has waited for the task.
                using (var reader = new StreamReader(context.Request.InputStream))
                    Body = reader.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
        }

        /// <summary>
        /// Wait returns false when no request completes within 5 seconds, failing the test instead
        /// of blocking it.
        /// </summary>
        public void Served() => Assert.True(serving.Wait(5000));

        /// <summary>
        /// Disposed after the client, since using blocks unwind in reverse order.
        /// </summary>
        public void Dispose() => listener.Close();
    }

    [Fact]
    public void BrinoTraLoginPostsTheRequestAsJsonAndReadsTheAuthResult()
    {
        using (var server = new OneShotServer(200, "{\"isAuthenticated\":true,\"refreshToken\":\"r-1\"}"))
        using (var client = new BrinoTraAPI { BaseUri = server.BaseUri })
        {
            var result = client.Login(new BrinoTra.Api.Models.DTOAuthRequest { Username = "ann", DealershipShortCode = "D1" });

            server.Served();
            Assert.Equal("POST", server.Method);
            Assert.Equal("/api/Login", server.Url);
            // The request JSON uses camelCase names, so Username is read back as "username".
            Assert.Equal("ann", (string)JObject.Parse(server.Body)["username"]);
            Assert.Equal("D1", (string)JObject.Parse(server.Body)["dealershipShortCode"]);
            Assert.True(result.IsAuthenticated);
            Assert.Equal("r-1", result.RefreshToken);
        }
    }

    [Fact]
    public void BrinoTraErrorReplyThrowsWithTheResponseContent()
    {
        using (var server = new OneShotServer(400, "{\"error\":\"invalid refresh_token\"}"))
        using (var client = new BrinoTraAPI { BaseUri = server.BaseUri })
        {
            var ex = Assert.Throws<HttpOperationException>(() => client.GetAccessToken("r-1", "c-1", "s-1"));

            server.Served();
            Assert.Equal("POST", server.Method);
            // This call sends form-encoded pairs rather than JSON, matched here as one exact
            // string, order included.
            Assert.Equal("refreshToken=r-1&clientId=c-1&clientSecret=s-1", server.Body);
            Assert.Equal(HttpStatusCode.BadRequest, ex.Response.StatusCode);
            Assert.Contains("refresh_token", ex.Response.Content);
        }
    }

    [Fact]
    public void ElbelioGetVehicleByStockNoSendsRouteAndQueryAndReadsTheVehicle()
    {
        // BaseUri ends in api/10, so the operation's route is appended after that segment.
        using (var server = new OneShotServer(200, "{\"vehicleClass\":\"Car\"}", "api/10"))
        using (var client = new ElbelioAPI { BaseUri = server.BaseUri })
        {
            var vehicle = client.GetVehicleByStockNo(15, true, new List<string> { "Images", "Documents" });

            server.Served();
            Assert.Equal("GET", server.Method);
            // The boolean is written in lowercase, and the list is joined with a comma that is
            // URL-encoded as %2C.
            Assert.Equal("/api/10/GetVehicleByStockNo/15?sideload=true&sideloadOption=Images%2CDocuments", server.Url);
            Assert.Equal("Car", vehicle.VehicleClass);
        }
    }

    [Fact]
    public void ElbelioNonOkReplyLikeMfaCodeSentThrowsWithTheResponseContent()
    {
        // The login flow reads 207 (MFA code sent) from the exception, so only 200 counts as success.
        using (var server = new OneShotServer(207, "{\"entityDataJson\":\"{}\"}", "api/10"))
        using (var client = new ElbelioAPI { BaseUri = server.BaseUri })
        {
            var ex = Assert.Throws<HttpOperationException>(() => client.RefreshTokenAuth(new Elbelio.Api.Models.DTOAuthRequest { Username = "ann" }));

            server.Served();
            Assert.Equal("/api/10/RefreshTokenAuth", server.Url);
            Assert.Equal(207, (int)ex.Response.StatusCode);
            Assert.Equal("{\"entityDataJson\":\"{}\"}", ex.Response.Content);
        }
    }
}
