// Stand-in for the AForge.NET framework (AForge.dll, AForge.Imaging.dll), which is not served by
// any registry: the seven types that the interface files under 001_CoreLib/src/AForge name in
// their signatures. Those files call no member of them, so the types carry no members.
using System;

namespace AForge
{
    /// <summary>
    /// A point with integer coordinates, as taken and returned by the corner, hull and shape
    /// interfaces.
    /// </summary>
    public struct IntPoint
    {
    }

    /// <summary>
    /// Event data of <see cref="MessageTransferHandler"/>: a communication buffer sent or received.
    /// </summary>
    public class CommunicationBufferEventArgs : EventArgs
    {
    }
}

namespace AForge.Imaging
{
    /// <summary>
    /// An image held in unmanaged memory, as taken by the filter and matching interfaces.
    /// </summary>
    public class UnmanagedImage
    {
    }

    /// <summary>
    /// An image in the frequency domain, as taken by <c>IComplexFilter</c>.
    /// </summary>
    public class ComplexImage
    {
    }

    /// <summary>
    /// One object found in an image, as checked by <c>IBlobsFilter</c>.
    /// </summary>
    public class Blob
    {
    }

    /// <summary>
    /// One match found by <c>ITemplateMatching</c>.
    /// </summary>
    public class TemplateMatch
    {
    }

    /// <summary>
    /// One match found by <c>IBlockMatching</c>.
    /// </summary>
    public class BlockMatch
    {
    }
}
