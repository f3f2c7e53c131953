namespace CoreLib.VCA
{
    /// <summary>
    /// Класс для хранения кадра данных офтальмоанализатора.
    /// </summary>
    public sealed class FrameData
    {
        #region Свойства

        /// <summary>
        /// Указывает принадлежность кадра данных для правого и / или левого глаза.
        /// </summary>
        public string Eye
        {
            // The value is set once in the constructor. The reader passes the fourth field of the
            // TRCFMT line here.
            get;
            private set;
        }

        /// <summary>
        /// Возвращает или задает значения для строки с данными "R" кадра данных.
        /// </summary>
        public int[] R
        {
            // These arrays are assigned by OMAReader within the assembly, only once all of their
            // points have been read. Until then they stay null.
            get;
            internal set;
        }

        /// <summary>
        /// Возвращает или задает значения для строки с данными "A" кадра данных.
        /// </summary>
        public int[] A
        {
            get;
            internal set;
        }

        /// <summary>
        /// Возвращает или задает значения для строки с данными "Z" кадра данных.
        /// </summary>
        public int[] Z
        {
            get;
            internal set;
        }

        /// <summary>
        /// Возвращает или задает значения для строки с данными "ZА" кадра данных.
        /// </summary>
        public int[] ZA
        {
            // This array is filled by the same shared counter as R, A and Z. It is assigned only
            // once count reaches za.Length.
            get;
            internal set;
        }

        #endregion

        #region Конструктор

        /// <summary>
        /// Создает новый экземпляр класса <see cref="FrameData"/>. 
        /// </summary>
        /// <param name="eye">Указывает, к какому глазу относится кадр данных.</param>
        public FrameData(string eye)
        {
            // No check is made; null or any string is stored as is.
            Eye = eye;
        }

        #endregion
    }
}
