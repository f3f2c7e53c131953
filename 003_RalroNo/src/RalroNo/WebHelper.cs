using System;
using System.Net;

namespace RalroNo
{
    /// <summary>
    /// Web downloads of the cloud data: the pictures a saved measurement names by address.
    /// </summary>
    public static class WebHelper
    {
        /// <summary>
        /// The bytes at the address, reached through Config.ServiceUrl; null when the address is
        /// empty or the download fails, so the caller keeps the picture it has.
        /// </summary>
        public static byte[] DownloadImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadData(Config.ServiceUrl(url));
                }
            }
            catch (WebException)
            {
                return null;
            }
            catch (UriFormatException)
            {
                return null;
            }
        }
    }
}
