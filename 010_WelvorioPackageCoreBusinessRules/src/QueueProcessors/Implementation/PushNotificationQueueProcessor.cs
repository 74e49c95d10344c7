/*
 * Sends a stored notification as push messages, through Firebase, to the devices of the company's
 * admin users, and guards against sending the same notification twice. ProcessDataPayload reads
 * the notification id from the queue item's JSON and skips notifications already marked processing
 * or processed. Otherwise it marks the notification processing and saves it before building any
 * message. HasAbilityToReceiveNotification filters contacts, FirebaseMessagingClient builds one
 * message per device, and the messages go out in batches of 100 through the Batch extension.
 * Failures are gathered, some are dropped by exception type name, and the rest are emailed; a
 * finally block marks the notification processed even when sending fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using FirebaseAdmin;
using FirebaseAdmin.Messaging;
using Google.Apis.Auth.OAuth2;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    public class PushNotificationProcessor : BaseQueueProcessor, IQueueProcessorType
    {
        #region constructors

        public PushNotificationProcessor(UserSessionContextBase userSession)
            : base(userSession, GeneralQueueItemType)
        { }

        public PushNotificationProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter, GeneralQueueItemType)
        { }

        #endregion

        #region DTO

        /// <summary>
        /// Shape of the queue item's ItemData JSON, for example {"NotificationId":"&lt;guid&gt;"};
        /// it carries only the notification id.
        /// </summary>
        public class DTONotificationPayload
        {
            public Guid NotificationId { get; set; }
        }

        #endregion

        #region queue processor methods

        public override GeneralQueueItemType GetPayloadProcessorType()
        {
            return GeneralQueueItemType;
        }

        /// <summary>
        /// Fixed type handed to both base constructors and returned by GetPayloadProcessorType.
        /// </summary>
        public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.PushNotification;

        public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            // The method returns a non-empty string only when the notification lookup fails. A
            // null payload, a skipped duplicate and every sending error all return empty, and
            // sending errors are reported by email instead.
            string returnString = string.Empty;
            var notificationData = JsonConvert.DeserializeObject<DTONotificationPayload>(queueItem.ItemData);
            if (notificationData != null)
            {
                var notification = CurrentBRWorkflow.SelectNotification(notificationData.NotificationId);
                // A null result, or one with an empty id, is treated as missing, and the message
                // echoes the id from the payload.
                if (notification == null || notification.NotificationId == Guid.Empty)
                {
                    return $"SelectNotification returned invalid results '{notificationData.NotificationId}'";
                }

                // Either flag means another run has already claimed or finished this notification,
                // so the item ends quietly without sending again.
                if (notification.PushNotificationProcessing)
                {
                    return string.Empty;
                }

                if (notification.PushNotificationProcessed)
                {
                    return string.Empty;
                }

                // Claims the notification by saving the processing flag before any message is
                // built, so a repeated run stops at the check above. Exceptions thrown from here
                // up to the try block below are not caught in this method.
                notification.PushNotificationProcessing = true;
                CurrentBRWorkflow.SaveNotification(null, notification);

                var errorList = new List<string>();
                // The candidates are the company's admin users. The messages and devices lists are
                // filled side by side, so position i in one matches position i in the other, and
                // the response loop below depends on that.
                var contacts = CurrentBRCompany.SelectUsersAdmin();
                var firebaseClient = new FirebaseMessagingClient();
                var messages = new List<Message>();
                var devices = new List<DODevice>();
                foreach (DOContact contact in contacts)
                {
                    // A contact that fails the opt-out, target-user or group test is skipped
                    // before any device lookup.
                    if (!HasAbilityToReceiveNotification(notification, contact)) continue;
                    {
                        // The badge count is computed once per contact and set on each of that
                        // contact's device messages; a contact with no devices adds nothing.
                        var badgeCount = CurrentBRWorkflow.GetNotificationCountForUser(contact.Id, false);
                        var deviceCollection = CurrentBRWorkflow.SelectDevicesForUser(contact.Id);
                        foreach (DODevice device in deviceCollection)
                        {
                            var message = firebaseClient.CreateMessage(device.Token, notification.Name, notification.Description, notification.NotificationId, badgeCount);
                            messages.Add(message);
                            devices.Add(device);
                        }
                    }
                }

                try
                {
                    // index counts responses across all batches and picks the device that matches
                    // each response, so it has to advance exactly once per response.
                    var index = 0;
                    // Messages go out 100 at a time. For example, 250 messages give batches of
                    // 100, 100 and 50, and each batch is one SendAll call.
                    var batchMsg = messages.Batch(100);
                    var batchErrors = new List<Exception>();
                    foreach (var batch in batchMsg)
                    {
                        var batchStart = index;
                        try
                        {
                            var response = firebaseClient.SendAll(batch);
                            // Responses are read in send order. A failed response records a device
                            // failure. A success resets the device's failure count, and only when
                            // that count is above zero.
                            foreach (var res in response.Responses)
                            {
                                var device = devices.ElementAt(index);
                                if (!res.IsSuccess)
                                {
                                    // handle failure of this message
                                    CurrentBRWorkflow.HandleDeviceFailure(device);
                                }
                                else
                                {
                                    // handle success : 

                                    if (device.FailureCount > 0)
                                    {
                                        CurrentBRWorkflow.ResetDeviceFailureCount(device);
                                    }
                                }
                                index++;
                            }
                        }
                        catch (Exception batchEx)
                        {
                            // A batch that throws does not stop the loop; its exception is kept
                            // and the remaining batches are still sent.
                            batchErrors.Add(batchEx);
                            index = batchStart + batch.Count();
                        }
                    }
                    // After all batches have been tried, the collected exceptions are thrown
                    // together and flattened, so nested aggregates become one list for the catch
                    // below to walk.
                    if (batchErrors.Count > 0)
                    {
                        throw new AggregateException(batchErrors).Flatten();
                    }
                }
                catch (System.AggregateException ex)
                {
                    if (ex.InnerExceptions != null)
                    {
                        foreach (var error in ex.InnerExceptions)
                        {
                            // Matching is by simple type name. An exception class with one of
                            // these names from any namespace is dropped, while subclasses such as
                            // ArgumentNullException have their own names and are reported.
                            var errorType = error.GetType().Name;
                            if (errorType == "ResourceNotFoundException" ||
                                errorType == "ArgumentException")
                            {
                                // consume these errors - or out system will start generating lots of errors 
                                continue;
                            }
                            // Each reported error records its type name and its full text,
                            // including the stack trace.
                            errorList.Add($"{error.GetType().Name} : {error}");
                        }
                    }
                    else
                    {
                        errorList.Add($"{ex.GetType().Name} : {ex}");
                    }
                }
                catch (Exception ex)
                {
                    // The same name filter, applied to an exception that arrives here on its own
                    // rather than inside an AggregateException.
                    var errorType = ex.GetType().Name;
                    if (errorType == "ResourceNotFoundException" ||
                        errorType == "ArgumentException")
                    {
                        // consume these errors - or out system will start generating lots of errors
                    }
                    else
                    {
                        errorList.Add($"{ex.GetType().Name} : {ex}");
                    }
                }
                finally
                {
                    // Runs whether sending succeeded or not. The notification is saved as
                    // processed, so later runs stop at the processed check and do not resend, even
                    // after a partial failure.
                    notification.PushNotificationProcessed = true;
                    CurrentBRWorkflow.SaveNotification(null, notification);

                    // Errors are emailed and never returned. The email adds the company id,
                    // notification id and content, and then the full serialized message list with
                    // tokens, titles and bodies.
                    if (errorList.Count > 0)
                    {
                        errorList.Add("OwnerCompanyId : " + CurrentUserSession.OwnerCompanyId.ToString());
                        errorList.Add("NotificationId : " + notificationData.NotificationId.ToString());
                        errorList.Add("Content : " + notification.Content);
                        var result = "Errors : " + JsonConvert.SerializeObject(errorList, Formatting.Indented) + "\r\n";
                        result += "Errors : " + JsonConvert.SerializeObject(messages, Formatting.Indented) + "\r\n";
                        CurrentBREnvironment.SendErrorEmail("PUSH_NOTIFICATION", result);
                    }
                }
            }
            return returnString;
        }

        #endregion

        #region private methods

        /// <summary>
        /// A contact qualifies only if all three tests pass. The notification's category must not
        /// be among the contact's excluded ids. The notification must either have no target-user
        /// list or list this contact's ContactId. The group test must pass. For example, with an
        /// empty NotificationUserIds and no ContactExtUser, only the group test decides.
        /// </summary>
        private bool HasAbilityToReceiveNotification(DONotification notification, DOContact contact)
        {
            var lockedFromNotification = contact.ContactExtUser != null &&
                (contact.ContactExtUser.ExclNotificationIds.Contains(notification.NotificationCategoryId));

            var personalizedNotification = notification.NotificationUserIds.Length > 0 &&
               (!notification.NotificationUserIds.Contains(contact.ContactId));

            // The group test passes when the notification targets all groups, when the contact's
            // SalesStatusIncludeGroups is set, or when the company check finds a matching role;
            // that check runs only if the first two are false.
            return (!lockedFromNotification && !personalizedNotification &&
                    (
                        (notification.NotificationGroups == NotificationGroup.All)
                            || contact.SalesStatusIncludeGroups
                            || CurrentBRCompany.HasNotificationGroupRole(notification.NotificationGroups, contact)
                    )
                );
        }

        #endregion

        #region OBSOLETE

        /// <summary>
        /// Adds nothing; finalization is left entirely to the base class.
        /// </summary>
        public override string FinalizeDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            return base.FinalizeDataPayload(queueItem, cancellationToken);
        }

        #endregion
    }

    /// <summary>
    /// Wraps one named Firebase app that the whole process shares. Each instance holds a messaging
    /// handle for that app, and each send method blocks until its asynchronous call completes.
    /// </summary>
    public class FirebaseMessagingClient
    {
        /// <summary>
        /// A static lock, so two instances built at the same time cannot both find the named app
        /// missing and both try to create it.
        /// </summary>
        private static object _syncRoot = new object();
        private readonly FirebaseMessaging _firebaseMessaging;
        public FirebaseMessagingClient()
        {
            lock (_syncRoot)
            {
                // The app is looked up by name first and created only when it is absent, so the
                // credentials are read only while no app of that name is registered.
                var app = FirebaseApp.GetInstance("BrDrive");
                if (app == null)
                {
                    var path = "";
                    Assembly assem = Assembly.GetExecutingAssembly();
                    // The credential file is looked for in the directory of the executing
                    // assembly, not the working directory.
                    var fileinfo = new FileInfo(assem.Location);
                    path = "datadriven-firebase-adminsdk-539em-2e0bec98d3.json";
                    var customJsonFilePath = System.IO.Path.Combine(fileinfo.Directory.FullName, path);
                    app = FirebaseApp.Create(new AppOptions()
                    {
                        Credential = GoogleCredential.FromFile(customJsonFilePath),
                    }, "BrDrive");
                }
                // Every instance takes its messaging handle from the same shared app.
                _firebaseMessaging = FirebaseMessaging.GetMessaging(app);
            }
        }

        /// <summary>
        /// Sends one message at once and returns the message id that Firebase assigns; unlike
        /// CreateMessage, it sets no APNs badge.
        /// </summary>
        public string SendNotification(string token, string title, string body, Guid notificationId, int notification_count)
        {
            IDictionary<string, string> data = new Dictionary<string, string>
            {
                {"notificationId", notificationId.ToString()}
            };
            var readOnlyDictionary = new ReadOnlyDictionary<string, string>(data);
            var message = new FirebaseAdmin.Messaging.Message
            {
                Token = token,
                Notification = new Notification
                {
                    Title = title,
                    Body = body
                },
                Data = readOnlyDictionary
            };
            return _firebaseMessaging.SendAsync(message).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Builds a message without sending it. The message holds the notification title and body,
        /// a notificationId data entry with the id as text, and an APNs badge set to
        /// notification_count. ProcessDataPayload collects these for SendAll.
        /// </summary>
        public Message CreateMessage(string token, string title, string body, Guid notificationId, int notification_count)
        {
            IDictionary<string, string> data = new Dictionary<string, string>
            {
                {"notificationId", notificationId.ToString()}
            };
            var readOnlyDictionary = new ReadOnlyDictionary<string, string>(data);
            var message = new Message
            {
                Notification = new Notification
                {
                    Title = title,
                    Body = body
                },
                Token = token,
                Data = readOnlyDictionary,
                Apns = new ApnsConfig
                {
                    Aps = new Aps
                    {
                        Badge = notification_count
                    }
                }
            };

            return message;
        }

        /// <summary>
        /// Sends one message to many tokens in a single call, blocks until it completes, and
        /// returns a BatchResponse with one result per token.
        /// </summary>
        public BatchResponse SendMulticastNotification(string[] tokenArray, string title, string body, Guid notificationId, int notification_count)
        {
            IReadOnlyList<string> tokens = tokenArray.ToList();
            IDictionary<string, string> data = new Dictionary<string, string>
            {
                {"notificationId", notificationId.ToString()}
            };
            var readOnlyDictionary = new ReadOnlyDictionary<string, string>(data);
            var message = new MulticastMessage
            {
                Notification = new Notification
                {
                    Title = title,
                    Body = body
                },
                Tokens = tokens,
                Data = readOnlyDictionary,
                Apns = new ApnsConfig
                {
                    Aps = new Aps
                    {
                        Badge = notification_count
                    }
                }
            };
            return _firebaseMessaging.SendMulticastAsync(message).GetAwaiter().GetResult();
        }
        /// <summary>
        /// Sends a set of separate messages in one call and blocks for the result; the response
        /// list follows the order of the messages given, which the caller's index matching relies
        /// on.
        /// </summary>
        public BatchResponse SendAll(IEnumerable<Message> messages)
        {

            return _firebaseMessaging.SendAllAsync(messages).GetAwaiter().GetResult();
        }

    } // Class End
} // Namespace End
