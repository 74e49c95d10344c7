// Stand-in for the Firebase Admin SDK (apps and Cloud Messaging), which no registry here serves.
// Apps are kept by name as the SDK does; Firebase Cloud Messaging cannot be reached from here, so
// every send fails with an HttpRequestException, as a request to an unreachable server does.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2;

namespace FirebaseAdmin
{
    public sealed class AppOptions
    {
        public GoogleCredential Credential { get; set; }
    }

    public sealed class FirebaseApp
    {
        private static readonly Dictionary<string, FirebaseApp> Apps = new Dictionary<string, FirebaseApp>();

        private FirebaseApp(AppOptions options, string name)
        {
            Options = options;
            Name = name;
        }

        public string Name { get; private set; }
        public AppOptions Options { get; private set; }

        /// <summary>The app of that name, or null when none was created.</summary>
        public static FirebaseApp GetInstance(string name)
        {
            lock (Apps)
            {
                FirebaseApp app;
                return Apps.TryGetValue(name, out app) ? app : null;
            }
        }

        public static FirebaseApp Create(AppOptions options, string name)
        {
            lock (Apps)
            {
                FirebaseApp app = new FirebaseApp(options, name);
                Apps.Add(name, app);
                return app;
            }
        }
    }
}

namespace FirebaseAdmin.Messaging
{
    public sealed class Notification
    {
        public string Title { get; set; }
        public string Body { get; set; }
    }

    public sealed class Aps
    {
        public int? Badge { get; set; }
    }

    public sealed class ApnsConfig
    {
        public Aps Aps { get; set; }
    }

    public sealed class Message
    {
        public string Token { get; set; }
        public Notification Notification { get; set; }
        public IReadOnlyDictionary<string, string> Data { get; set; }
        public ApnsConfig Apns { get; set; }
    }

    public sealed class MulticastMessage
    {
        public IReadOnlyList<string> Tokens { get; set; }
        public Notification Notification { get; set; }
        public IReadOnlyDictionary<string, string> Data { get; set; }
        public ApnsConfig Apns { get; set; }
    }

    public sealed class SendResponse
    {
        public bool IsSuccess { get; set; }
    }

    public sealed class BatchResponse
    {
        public IReadOnlyList<SendResponse> Responses { get; set; }
    }

    public sealed class FirebaseMessaging
    {
        private FirebaseMessaging(FirebaseApp app)
        {
            App = app;
        }

        public FirebaseApp App { get; private set; }

        /// <summary>
        /// A new instance is made on each call here, unlike the SDK, which keeps one messaging
        /// instance per app.
        /// </summary>
        public static FirebaseMessaging GetMessaging(FirebaseApp app)
        {
            return new FirebaseMessaging(app);
        }

        /// <summary>
        /// The message goes unchecked and a faulted task comes back, unlike the SDK, which rejects
        /// a message without exactly one token, topic or condition with an ArgumentException.
        /// </summary>
        public Task<string> SendAsync(Message message)
        {
            return Unreachable<string>();
        }

        public Task<BatchResponse> SendMulticastAsync(MulticastMessage message)
        {
            return Unreachable<BatchResponse>();
        }

        public Task<BatchResponse> SendAllAsync(IEnumerable<Message> messages)
        {
            return Unreachable<BatchResponse>();
        }

        private static Task<T> Unreachable<T>()
        {
            TaskCompletionSource<T> source = new TaskCompletionSource<T>();
            source.SetException(new HttpRequestException("Firebase Cloud Messaging cannot be reached from this build."));
            return source.Task;
        }
    }
}
