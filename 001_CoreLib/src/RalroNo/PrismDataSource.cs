/*
 * Two static lists pair resource display text with prism direction values, one list per axis, so a
 * list of choices can show the text while each entry carries its direction.
 */
using System.Collections.Generic;

namespace RalroNo
{
    public static class PrismDataSource
    {
        /// <summary>
        /// Horizontal axis choices, in nasal then temporal order.
        /// </summary>
        public static List<DataSource<PrismDirection>> XDataSource =
            new List<DataSource<PrismDirection>>(
                new DataSource<PrismDirection>[]
                {
                    new DataSource<PrismDirection>(
                            Properties.Resources.TextPrismNasal,
                        PrismDirection.Nasal),
                    new DataSource<PrismDirection>(
                            Properties.Resources.TextPrismTemporal,
                        PrismDirection.Temporal)
                });
        /// <summary>
        /// Vertical axis choices, in up then down order.
        /// </summary>
        public static List<DataSource<PrismDirection>> YDataSource =
            new List<DataSource<PrismDirection>>(
                new DataSource<PrismDirection>[]
                {
                    new DataSource<PrismDirection>(
                            Properties.Resources.TextPrismUp,
                        PrismDirection.Up),
                    new DataSource<PrismDirection>(
                            Properties.Resources.TextPrismDown,
                        PrismDirection.Down)
                });
    }
}
