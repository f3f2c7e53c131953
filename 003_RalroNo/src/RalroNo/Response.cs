/*
 * Result envelopes: Response holds an OK flag, a message and a measurement ID. Each subclass adds
 * a bindable List, of clients, of strings or of MeasureItem entries.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace RalroNo
{
    public class Response
    {
        public bool IsOK { set; get; }
        public string Message { set; get; }
        public int MeasureID { set; get; }
    }

    public class ResponseClient : Response
    {
        public BindingList<Client> List { set; get; }
    }

    public class ResponseShares : Response
    {
        public BindingList<string> List { set; get; }
    }

    public class ResponseMeasurements : Response
    {
        public BindingList<MeasureItem> List { set; get; }
    }

}
