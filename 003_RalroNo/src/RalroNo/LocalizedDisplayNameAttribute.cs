/*
 * Supplies a property's display name from the project's resources by key, so columns and grids
 * show localized captions.
 */
using System.ComponentModel;
using System.Diagnostics;
using RalroNo.Properties;

namespace RalroNo
{
    /// <summary>
    /// Localized display name class.
    /// </summary>
    [DebuggerStepThrough]
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly string resourceName;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LocalizedDisplayNameAttribute(string resourceName) : base()
        {
            this.resourceName = resourceName;
        }

        /// <summary>
        /// Translate member.
        /// </summary>
        public override string DisplayName
        {
            // Looks the name up on every read, so the current UI culture applies. A key missing
            // from the resources returns null.
            get { return Resources.ResourceManager.GetString(resourceName); }
        }
    }
}
