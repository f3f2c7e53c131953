namespace AForge
{
    /// <summary>
    /// Client delegate.
    /// </summary>
    /// 
    /// <param name="sender">Message sender.</param>
    /// <param name="eventArgs">Event arguments.</param>
    /// 
    /// <remarks>Client delegate, which accepts messages transfered via
    /// <see cref="CommunicationEntity"/> sub-classes.</remarks>
    /// 
    public delegate void MessageTransferHandler( object sender, CommunicationBufferEventArgs eventArgs );
}
