 
/*
 * Pairs a ConfigurableApp with an integer status, a process ID and a row index, all plain settable
 * fields with no checks.
 */
namespace Pelrenor.Setup
{
    public class ConfigurableAppInfo
    {
        /// <summary>
        /// Starts as a new instance, so CA is not null unless a caller sets it so.
        /// </summary>
        private ConfigurableApp m_CA=new ConfigurableApp();
        public ConfigurableApp CA
        {
            get { return m_CA; }
            set { m_CA = value; }
        }

        private int m_iStatus = 0;
        public int Status
        {
            get { return m_iStatus; }
            set { m_iStatus = value; }
        }

        /// <summary>
        /// Starts at -1, like RowIndex, so an unset value differs from a real zero.
        /// </summary>
        private int m_iProcessID = -1;
        public int ProcessID
        {
            get { return m_iProcessID; }
            set { m_iProcessID = value; }
        }

        private int m_iRowIndex = -1;
        public int RowIndex
        {
            get { return m_iRowIndex; }
            set { m_iRowIndex = value; }
        }
    }
}
