using System;
 
namespace Pelrenor.Setup
{
    /// <summary>
    /// Holds one parsed command-line request. Defaults are -1 for ProductIndex, empty strings, zero
    /// Count, no batch mode, a null CA and undefined type and action, so a field never set can be
    /// told from a real value.
    /// </summary>
    public class CmdLineInfo
    {
        private string m_sProductName = string.Empty;
        /// <summary>
        /// The backing field is declared further down. Empty when no arguments were given.
        /// </summary>
        public string InstallArgs
        {
            get { return m_sInstallArgs; }
            set { m_sInstallArgs = value; }
        }
        /// <summary>
        /// -1 means no product has been chosen, so callers must check it before using it as an
        /// index.
        /// </summary>
        private int m_iProductIndex = -1;
        public int ProductIndex
        {
            get { return m_iProductIndex; }
            set { m_iProductIndex = value; }
        }
        private string m_sInstallArgs = string.Empty;
        private int m_iCount = 0;
        public int Count
        {
            get { return m_iCount; }
            set { m_iCount = value; }
        }
        private bool m_bBatchMode = false;
        public bool BatchMode
        {
            get { return m_bBatchMode; }
            set { m_bBatchMode = value; }
        }
        public string ProductName
        {
            get { return m_sProductName; }
            set { m_sProductName = value; }
        }

        /// <summary>
        /// Null until a configurable application is given; callers must check it before use.
        /// </summary>
        private ConfigurableApp m_CA = null;
        public ConfigurableApp CA
        {
            get { return m_CA; }
            set { m_CA = value; }
        }

        private ISMType m_Type = ISMType.ismtUndefined;
        public ISMType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        private ISMAction m_Action = ISMAction.ismaUndefined;
        public ISMAction Action
        {
            get { return m_Action; }
            set { m_Action = value; }
        }
    }
}
