namespace RalroNo
{
    /// <summary>
    /// Provides data for the <see cref="SearchForm.TextChangedEvent"/> event.
    /// </summary>
    public class TextChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the text of the control.
        /// </summary>
        public string Text { get; set; }
    }
}
