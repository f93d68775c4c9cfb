namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// Holds no state or behavior; only a default constructor exists.
    /// </summary>
    internal class QSOQuickGuideCommon
    {
        /// <summary>
        /// Default QSOQuickGuideCommon constructor.
        /// </summary>
        public QSOQuickGuideCommon()
        {
        }
    }
}
