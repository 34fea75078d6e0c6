 
/*
 * Holds one installed patch's display name, patch code, removable flag and row index as plain
 * settable fields with no checks.
 */
namespace Pelrenor.Setup
{
    public class InstalledPatchInfo
    {
        /// <summary>
        /// Strings start empty rather than null, and Removable starts false until set.
        /// </summary>
        private string m_sDisplayName = string.Empty;
        public string DisplayName
        {
            get { return m_sDisplayName; }
            set { m_sDisplayName = value; }
        }

        private bool m_bRemovable = false;
        public bool Removable
        {
            get { return m_bRemovable; }
            set { m_bRemovable = value; }
        }

        private string m_sPatchCode = string.Empty;
        public string PatchCode
        {
            get { return m_sPatchCode; }
            set { m_sPatchCode = value; }
        }

        /// <summary>
        /// -1 marks a row index never set, distinct from a real zero index.
        /// </summary>
        private int m_iRowIndex = -1;
        public int RowIndex
        {
            get { return m_iRowIndex; }
            set { m_iRowIndex = value; }
        }

    }
}
