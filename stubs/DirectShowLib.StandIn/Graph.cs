// Stand-in for DirectShowLib (the .NET DirectShow wrapper): a managed filter graph. Filters are
// joined pin to pin; when the graph runs, each source filter pushes its frames downstream on its
// own thread, as DirectShow's streaming threads do.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DirectShowLib
{
    /// <summary>
    /// One video frame: RGB24, rows bottom-up without padding (the width is a multiple of 4).
    /// </summary>
    internal sealed class Frame
    {
        public byte[] Data;
        public int Width;
        public int Height;
        /// <summary>Seconds since the graph started to run.</summary>
        public double Time;
    }

    internal class Pin : IPin
    {
        public GraphFilter Owner;
        public string Name;
        public PinDirection Direction;
        public Guid Category;
        public Pin Peer;

        public Pin(GraphFilter owner, string name, PinDirection direction)
        {
            Owner = owner;
            Name = name;
            Direction = direction;
            owner.Pins.Add(this);
        }
    }

    /// <summary>
    /// A filter of the graph: its pins and what it does with the frames that reach them.
    /// </summary>
    public abstract class GraphFilter : IBaseFilter
    {
        internal readonly List<Pin> Pins = new List<Pin>();
        internal string Name = string.Empty;

        internal GraphFilter()
        {
        }

        public int QueryFilterInfo(out FilterInfo pInfo)
        {
            pInfo = new FilterInfo { achName = Name };
            return 0;
        }

        /// <summary>
        /// The frame size this filter puts out; a filter that passes frames on puts out what comes
        /// in on its first input.
        /// </summary>
        internal virtual Size OutputSize
        {
            get
            {
                Pin input = Pins.Find(p => p.Direction == PinDirection.Input);
                return input?.Peer != null ? input.Peer.Owner.OutputSize : Size.Empty;
            }
        }

        /// <summary>
        /// Whether the input pin takes what the output pin of another filter puts out (an HRESULT).
        /// </summary>
        internal virtual int CheckInput(Pin input, Pin output)
        {
            return 0;
        }

        internal virtual void Receive(Pin input, Frame frame)
        {
        }

        internal virtual void Run()
        {
        }

        internal virtual void Stop()
        {
        }

        internal static void Deliver(Pin output, Frame frame)
        {
            Pin peer = output.Peer;
            if (peer != null)
            {
                peer.Owner.Receive(peer, frame);
            }
        }
    }

    /// <summary>
    /// The filter graph manager: holds the filters, connects pins and runs and stops the graph.
    /// </summary>
    public class FilterGraph : IFilterGraph2, IMediaControl
    {
        private readonly List<GraphFilter> filters = new List<GraphFilter>();

        public int AddFilter(IBaseFilter pFilter, string pName)
        {
            if (!(pFilter is GraphFilter filter))
            {
                return DsError.E_POINTER;
            }
            filter.Name = pName ?? string.Empty;
            lock (filters)
            {
                filters.Add(filter);
            }
            return 0;
        }

        public int AddSourceFilterForMoniker(DeviceMoniker pMoniker, object pCtx, string lpcwstrFilterName, out IBaseFilter ppFilter)
        {
            ppFilter = null;
            if (pMoniker == null)
            {
                return DsError.E_POINTER;
            }
            IBaseFilter filter = pMoniker.CreateFilter();
            int hr = AddFilter(filter, lpcwstrFilterName);
            if (hr == 0)
            {
                ppFilter = filter;
            }
            return hr;
        }

        public int Connect(IPin ppinOut, IPin ppinIn)
        {
            if (!(ppinOut is Pin output) || !(ppinIn is Pin input))
            {
                return DsError.E_POINTER;
            }
            if (output.Direction != PinDirection.Output || input.Direction != PinDirection.Input)
            {
                return DsError.VFW_E_INVALID_DIRECTION;
            }
            if (output.Peer != null || input.Peer != null)
            {
                return DsError.VFW_E_ALREADY_CONNECTED;
            }
            int hr = input.Owner.CheckInput(input, output);
            if (hr >= 0)
            {
                output.Peer = input;
                input.Peer = output;
            }
            return hr;
        }

        /// <summary>
        /// Downstream filters are started before the sources, so no frame reaches a filter that
        /// is not running yet.
        /// </summary>
        public int Run()
        {
            foreach (GraphFilter filter in Snapshot(false))
            {
                filter.Run();
            }
            foreach (GraphFilter filter in Snapshot(true))
            {
                filter.Run();
            }
            return 0;
        }

        /// <summary>
        /// Sources are stopped first; Stop returns once no frame is travelling any more.
        /// </summary>
        public int Stop()
        {
            foreach (GraphFilter filter in Snapshot(true))
            {
                filter.Stop();
            }
            foreach (GraphFilter filter in Snapshot(false))
            {
                filter.Stop();
            }
            return 0;
        }

        private List<GraphFilter> Snapshot(bool sources)
        {
            lock (filters)
            {
                return filters.FindAll(f => (f is PictureCamera) == sources);
            }
        }
    }

    /// <summary>
    /// The capture graph builder; here it only keeps the graph it is given.
    /// </summary>
    public class CaptureGraphBuilder2 : ICaptureGraphBuilder2
    {
        private IFilterGraph2 graph;

        public int SetFiltergraph(IFilterGraph2 pfg)
        {
            if (pfg == null)
            {
                return DsError.E_POINTER;
            }
            graph = pfg;
            return 0;
        }
    }
}
