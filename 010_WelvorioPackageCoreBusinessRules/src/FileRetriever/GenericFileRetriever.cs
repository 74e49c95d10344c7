/*
 * Fetches the contents of a file path or HTTP(S) URL as text or bytes, optionally with
 * credentials, client certificates and a content type. Every RetrieveText and RetrieveBytes
 * overload funnels into a six-argument form, which first passes the location through
 * QualifyFileLocation; in local sandbox mode that swaps it for a cached copy under the local file
 * path when one exists. GetResponseStream then chooses a file read or an HTTP GET by URI scheme,
 * and in both cases the data is copied into a rewound MemoryStream so the source can be closed at
 * once. The overloads that return a value throw unless the status is Success, while the
 * out-parameter overloads hand back the status together with the content.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using GarveRo.Core.Common.Text;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.FileRetriever
{
    public class GenericFileRetriever
    {
        /// <summary>
        /// Only its SandboxMode is read, and it decides whether locations are redirected to local
        /// copies.
        /// </summary>
        private DOConfigGeneral _configGeneral;

        public GenericFileRetriever(DOConfigGeneral configGeneral)
        {
            _configGeneral = configGeneral;
        }

        public string QualifyFileLocation(string fileLocation)
        {
            if (_configGeneral.SandboxMode == SandboxMode.Local)
            {
                string localFilepath = PathHelper.LocalFilePath;
                // Taken from the raw location string, so for a URL it can still carry the query,
                // which is trimmed below.
                string localFilename = Path.GetFileName(fileLocation);

                Uri uri = new Uri(fileLocation);

                if (uri.IsFile)
                {
                    string localfilename = Path.Combine(localFilepath, localFilename);

                    // With no cached copy the original location is used, so retrieval falls back
                    // to the real source.
                    if (File.Exists(localfilename))
                    {
                        return localfilename;
                    }
                    else
                    {
                        return fileLocation;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(localFilename) || localFilename.StartsWith("?"))
                    {
                        localFilename = "default.html";
                    }
                    else if (localFilename.Contains("?"))
                    {
                        // Keeps only the part before the first question mark, so page.aspx?id=5
                        // becomes page.aspx.
                        localFilename = localFilename.Substring(0, localFilename.IndexOf("?"));
                    }

                    string tempFilename = uri.Host;

                    // The leading "/" segment becomes empty and is skipped, and the bound stops
                    // before the final two segments, so for /a/b/page.aspx only "a" is appended.
                    for (int i = 0; i < uri.Segments.Length - 2; i++)// don't use the last segment
                    {
                        string tempSegment = null;

                        if (uri.Segments[i] != null)
                        {
                            // Strips directory separators, so "a/" becomes "a".
                            tempSegment = uri.Segments[i].Replace(Path.DirectorySeparatorChar.ToString(), string.Empty).Replace(Path.AltDirectorySeparatorChar.ToString(), string.Empty);

                            if (tempSegment.Length > 0)
                            {
                                tempFilename = tempFilename + "-" + tempSegment;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(uri.Query))
                    {
                        // Splitting on both ? and & drops the query's leading ? and yields each
                        // name=value pair.
                        string[] nameValuePairs = uri.Query.Split(new string[] { "?", "&" }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (string nameValuePair in nameValuePairs)
                        {
                            string[] nameValSplit = nameValuePair.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                            // A pair with no value ("id=") or with extra equals signs gives a
                            // length other than two and is ignored.
                            if (nameValSplit.Length == 2)
                            {
                                // Only APPREFKEY and ID, matched case-insensitively, contribute to
                                // the name; other parameters don't affect it.
                                if (nameValSplit[0].ToUpper() == "APPREFKEY" || nameValSplit[0].ToUpper() == "ID")
                                {
                                    tempFilename = tempFilename + "-" + nameValSplit[1];
                                }
                            }
                        }
                    }

                    localFilename = tempFilename + "-" + localFilename; // need to add host name/query params so we don't overwrite files with the same name.

                    string localfilename = Path.Combine(localFilepath, localFilename);

                    if (File.Exists(localfilename))
                    {
                        return localfilename;
                    }
                    else
                    {
                        return fileLocation;
                    }
                }
            }

            return fileLocation;
        }

        public string RetrieveText(string fileLocation)
        {
            return RetrieveText(fileLocation, null); // no certs
        }

        /// <summary>
        /// Returns the text only on Success. An HTTP error response, which the lower overload
        /// reports as Error, becomes a generic exception here, and its body is discarded.
        /// </summary>
        public string RetrieveText(string fileLocation, X509Certificate2Collection certs)
        {
            FileRetrieverStatus statusCode = FileRetrieverStatus.Unknown;
            string resText = null;

            RetrieveText(fileLocation, certs, out statusCode, out resText);

            if (statusCode == FileRetrieverStatus.Success)
            {
                return resText;
            }
            else
            {
                throw new Exception(string.Format("An unknown error occurred when attempting to retrieve the file from the path {0}.", fileLocation));
            }
        }

        public void RetrieveText(string fileLocation, out FileRetrieverStatus statusCode, out string resText)
        {
            RetrieveText(fileLocation, null, null, null, out statusCode, out resText);
        }

        public void RetrieveText(string fileLocation, string contentType, out FileRetrieverStatus statusCode, out string resText)
        {
            RetrieveText(fileLocation, contentType, null, null, out statusCode, out resText);
        }

        public void RetrieveText(string fileLocation, X509Certificate2Collection certs, out FileRetrieverStatus statusCode, out string resText)
        {
            RetrieveText(fileLocation, null, null, certs, out statusCode, out resText);
        }

        public void RetrieveText(string fileLocation, ICredentials credentials, out FileRetrieverStatus statusCode, out string resText)
        {
            RetrieveText(fileLocation, null, credentials, null, out statusCode, out resText);
        }

        /// <summary>
        /// The whole stream is read as text; StreamReader detects the encoding from a byte-order
        /// mark and otherwise reads UTF-8. On an HTTP error, resText holds the error body and
        /// statusCode is Error, so callers of this form must check the status.
        /// </summary>
        public void RetrieveText(string fileLocation, string contentType, ICredentials credentials, X509Certificate2Collection certs, out FileRetrieverStatus statusCode, out string resText)
        {
            Stream resStream = null;
            GetResponseStream(QualifyFileLocation(fileLocation), contentType, credentials, certs, out statusCode, out resStream);

            StreamReader sr = new StreamReader(resStream);

            resText = sr.ReadToEnd();
        }

        public byte[] RetrieveBytes(string fileLocation)
        {
            return RetrieveBytes(fileLocation, null); // no certs
        }

        /// <summary>
        /// Same contract as the text form: bytes are returned only on Success, and otherwise a
        /// generic exception is thrown.
        /// </summary>
        public byte[] RetrieveBytes(string fileLocation, X509Certificate2Collection certs)
        {
            FileRetrieverStatus statusCode = FileRetrieverStatus.Unknown;
            byte[] resBytes = null;

            RetrieveBytes(fileLocation, certs, out statusCode, out resBytes);

            if (statusCode == FileRetrieverStatus.Success)
            {
                return resBytes;
            }
            else
            {
                throw new Exception(string.Format("An unknown error occurred when attempting to retrieve the file from the path {0}.", fileLocation));
            }
        }

        public void RetrieveBytes(string fileLocation, out FileRetrieverStatus statusCode, out byte[] resBytes)
        {
            RetrieveBytes(fileLocation, null, null, null, out statusCode, out resBytes);
        }

        public void RetrieveBytes(string fileLocation, string contentType, out FileRetrieverStatus statusCode, out byte[] resBytes)
        {
            RetrieveBytes(fileLocation, contentType, null, null, out statusCode, out resBytes);
        }

        public void RetrieveBytes(string fileLocation, X509Certificate2Collection certs, out FileRetrieverStatus statusCode, out byte[] resBytes)
        {
            RetrieveBytes(fileLocation, null, null, certs, out statusCode, out resBytes);
        }

        public void RetrieveBytes(string fileLocation, ICredentials credentials, out FileRetrieverStatus statusCode, out byte[] resBytes)
        {
            RetrieveBytes(fileLocation, null, credentials, null, out statusCode, out resBytes);
        }

        public void RetrieveBytes(string fileLocation, string contentType, ICredentials credentials, X509Certificate2Collection certs, out FileRetrieverStatus statusCode, out byte[] resBytes)
        {
            Stream resStream = null;
            GetResponseStream(QualifyFileLocation(fileLocation), contentType, credentials, certs, out statusCode, out resStream);

            // The retrieved stream is a MemoryStream built by CopyStream, so its Length is known
            // before reading.
            resBytes = new byte[resStream.Length];

            resStream.Position = 0;
            // A MemoryStream returns every requested byte that remains in a single Read, so one
            // call fills the array.
            resStream.Read(resBytes, 0, (int)resStream.Length);
        }

        private void GetResponseStream(string fileLocation, string contentType, ICredentials credentials, X509Certificate2Collection certs, out FileRetrieverStatus statusCode, out Stream stream)
        {
            Uri uri = new Uri(fileLocation);

            if (uri.IsFile)
            {
                GetFileStream(uri.LocalPath, out statusCode, out stream);
            }
            else
            {
                GetHttpStream(fileLocation, contentType, credentials, certs, out statusCode, out stream);
            }
        }

        private void GetFileStream(string fileLocation, out FileRetrieverStatus statusCode, out Stream stream)
        {
            statusCode = FileRetrieverStatus.Unknown;
            stream = null;

            FileStream resStream = null;

            try
            {
                // FileShare.ReadWrite lets the file be opened even while another process has it
                // open for writing.
                resStream = new FileStream(fileLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // The contents are copied into memory so the file handle can be released in
                // finally before the caller reads.
                stream = CopyStream(resStream);

                statusCode = FileRetrieverStatus.Success;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (resStream != null)
                {
                    resStream.Close();
                    resStream = null;
                }
            }
        }

        private void GetHttpStream(string fileLocation, string contentType, ICredentials credentials, X509Certificate2Collection certs, out FileRetrieverStatus statusCode, out Stream stream)
        {
            try
            {
                // Create chooses the request type by scheme, so this cast succeeds only for http
                // and https URLs.
                HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(fileLocation);
                webRequest.Method = "GET";
                webRequest.Timeout = 300000;// milliseconds so 5 mins

                if (!string.IsNullOrEmpty(contentType))
                {
                    // The same value is sent as both Accept and Content-Type, although a GET
                    // carries no body.
                    webRequest.Accept = contentType;
                    webRequest.ContentType = contentType;
                }

                if (credentials != null)
                {
                    webRequest.Credentials = credentials;
                }

                // Each certificate is offered to the server for TLS client authentication.
                if (certs != null && certs.Count > 0)
                {
                    X509Certificate2Enumerator enumerator = certs.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        X509Certificate2 cert = enumerator.Current;

                        webRequest.ClientCertificates.Add(cert);
                    }
                }

                // GetResponse throws WebException for non-success status codes, and the catch
                // below handles those.
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                if (webResponse != null)
                {
                    Stream resStream = webResponse.GetResponseStream();

                    stream = CopyStream(resStream);
                    // Closed once read, so its connection goes back to the host's few (Mono's third
                    // request to a host otherwise waits for ever).
                    webResponse.Close();

                    statusCode = FileRetrieverStatus.Success;
                }
                else
                {
                    stream = null;
                    statusCode = FileRetrieverStatus.Error;
                }
            }
            catch (WebException ex)
            {
                // Protocol errors carry a response. Its body, for example a server error page, is
                // copied out and returned with status Error instead of being thrown.
                HttpWebResponse webResponse = ex.Response as HttpWebResponse;

                if (webResponse != null)
                {
                    Stream webStream = ex.Response.GetResponseStream();

                    stream = CopyStream(webStream);
                    webResponse.Close();

                    statusCode = FileRetrieverStatus.Error;
                }
                else
                {
                    // Failures with no response, such as a timeout or a connection or name-lookup
                    // failure, propagate to the caller.
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Drains any readable stream into memory in 1000-byte chunks until Read returns 0, then
        /// rewinds to position 0 so callers read from the start. Because of this copy, the source
        /// can be closed right away and RetrieveBytes can rely on Length.
        /// </summary>
        private MemoryStream CopyStream(Stream stream)
        {
            MemoryStream memStream = new MemoryStream();

            Byte[] resBytes = new byte[1000];

            int cnt;

            while ((cnt = stream.Read(resBytes, 0, resBytes.Length)) > 0)
            {
                memStream.Write(resBytes, 0, cnt);
            }

            memStream.Position = 0;

            return memStream;
        }
    }
}
