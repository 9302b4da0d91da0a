namespace MessageExport.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using ManagedOffice;
    using MessageCenter;
    using DevExpress.XtraEditors;

    public sealed class FolderItem
    {
        public FolderItem(string name, string eid)
        {
            m_name = name;
            m_eid = eid;
        }

        public override string ToString()
        {
            return m_name;
        }

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public string EID
        {
            get
            {
                return m_eid;
            }
        }

        private readonly string m_name;
        private readonly string m_eid;
    }
}
