/*
 * Holds two fixed lists that pair localized captions with PrismDirection values: XDataSource holds
 * the nasal and temporal directions, YDataSource the up and down ones. Captions are read from
 * resources once, when the class is first used.
 */
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class PrismDataSource
    {
        #region XDataSource

        public static List<DataSource<PrismDirection>> XDataSource = new List<DataSource<PrismDirection>>
        {
            new DataSource<PrismDirection>(Resources.TextPrismNasal, PrismDirection.Nasal),
            new DataSource<PrismDirection>(Resources.TextPrismTemporal, PrismDirection.Temporal)
        };
        #endregion

        #region YDataSource

        public static List<DataSource<PrismDirection>> YDataSource = new List<DataSource<PrismDirection>>
        {
            new DataSource<PrismDirection>(Resources.TextPrismUp, PrismDirection.Up),
            new DataSource<PrismDirection>(Resources.TextPrismDown, PrismDirection.Down),
        };
        #endregion
    }
}
