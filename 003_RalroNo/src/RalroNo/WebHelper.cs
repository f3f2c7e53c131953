using System;
using System.Net.Http;

namespace RalroNo
{
    /// <summary>
    /// Web downloads of the lens calculator: the pictures cloud storage keeps for a measurement.
    /// </summary>
    internal static class WebHelper
    {
        /// <summary>
        /// Downloads the file at the given address (a service address goes through
        /// Config.ServiceUrl).
        /// </summary>
        /// <param name="url">Absolute address of the picture.</param>
        /// <returns>The bytes, or null when the address is empty or the download fails.</returns>
        public static byte[] DownloadImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    return client.GetByteArrayAsync(Config.ServiceUrl(url)).GetAwaiter().GetResult();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
