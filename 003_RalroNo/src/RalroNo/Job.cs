using System;

namespace RalroNo
{
    /// <summary>
    /// Job class.
    /// </summary>
    public sealed class Job : IDisposable
    {
        #region properties.
        /// <summary>
        /// The highest job number found in the measurement headers.
        /// </summary>
        public int JobNum { get; private set; }
        #endregion

        #region Contructors.

        /// <summary>
        /// The constructor.
        /// </summary>
        public Job()
        {
            // JobNum ends as the largest Job among the headers, or 0 when the list is empty or no
            // Job is above 0. For example, jobs 3, 7 and 5 give 7.
            JobNum = 0;

            using (MeasurementDataList dataList = new MeasurementDataList())
            {
                foreach (var mh in dataList.MeasurementHeaderList)
                {
                    if (mh.Job > JobNum)
                        JobNum = mh.Job;
                }
            }
        }
        #endregion

        #region IDisposable interface.

        /// <summary>
        /// Member disposal.
        /// </summary>
        public void Dispose() { }
        #endregion
    }
}
