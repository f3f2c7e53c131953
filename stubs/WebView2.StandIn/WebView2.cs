// Stand-in for Microsoft.Web.WebView2 (the Edge browser control; a browser cannot run here): the
// members ThreeDViewForm calls. The control resolves the page it is given through the virtual
// host mappings to a local file and shows, as plain text, the address and the file it would load.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind
    {
        Deny,
        Allow,
        DenyCors
    }

    /// <summary>
    /// Thrown when no browser runtime is installed.
    /// </summary>
    public class WebView2RuntimeNotFoundException : Exception
    {
        public WebView2RuntimeNotFoundException(string message)
            : base(message)
        {
        }
    }

    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string additionalBrowserArguments, string language, string targetCompatibleBrowserVersion, bool allowSingleSignOnUsingOSPrimaryAccount)
        {
            AdditionalBrowserArguments = additionalBrowserArguments;
            Language = language;
            TargetCompatibleBrowserVersion = targetCompatibleBrowserVersion;
            AllowSingleSignOnUsingOSPrimaryAccount = allowSingleSignOnUsingOSPrimaryAccount;
        }

        public string AdditionalBrowserArguments { get; set; }
        public string Language { get; set; }
        public string TargetCompatibleBrowserVersion { get; set; }
        public bool AllowSingleSignOnUsingOSPrimaryAccount { get; set; }
    }

    /// <summary>
    /// The browser environment: where the browser keeps its profile data.
    /// </summary>
    public class CoreWebView2Environment
    {
        private CoreWebView2Environment(string userDataFolder)
        {
            UserDataFolder = userDataFolder;
        }

        public string UserDataFolder { get; private set; }

        /// <summary>
        /// Creates the user data folder when one is given.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            if (!string.IsNullOrEmpty(userDataFolder))
            {
                Directory.CreateDirectory(userDataFolder);
            }
            return Task.FromResult(new CoreWebView2Environment(userDataFolder));
        }
    }

    /// <summary>
    /// The browser core of a control: its virtual host names and the local folders they serve.
    /// </summary>
    public class CoreWebView2
    {
        private readonly Dictionary<string, KeyValuePair<string, CoreWebView2HostResourceAccessKind>> hosts =
            new Dictionary<string, KeyValuePair<string, CoreWebView2HostResourceAccessKind>>(StringComparer.OrdinalIgnoreCase);

        internal CoreWebView2()
        {
        }

        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
        {
            hosts[hostName] = new KeyValuePair<string, CoreWebView2HostResourceAccessKind>(Path.GetFullPath(folderPath), accessKind);
        }

        /// <summary>
        /// The local file that an address on a mapped host names, or null when its host is not
        /// mapped or is denied.
        /// </summary>
        internal string ResolveFile(Uri address)
        {
            if (address == null || !address.IsAbsoluteUri || !hosts.TryGetValue(address.Host, out var mapping)
                || mapping.Value == CoreWebView2HostResourceAccessKind.Deny)
            {
                return null;
            }
            string relative = Uri.UnescapeDataString(address.AbsolutePath).TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(mapping.Key, relative);
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : Control
    {
        private Uri source;

        public WebView2()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Color DefaultBackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// The page shown; set to a mapped address, the local file it names is what is shown.
        /// </summary>
        public Uri Source
        {
            get { return source; }
            set { source = value; Invalidate(); }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
            }
            return Task.FromResult(0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (source == null)
            {
                return;
            }
            string file = CoreWebView2?.ResolveFile(source);
            string text = source.ToString() + Environment.NewLine
                + (file == null ? "(no local folder serves this address)" : file + (File.Exists(file) ? string.Empty : " (file not found)"));
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
