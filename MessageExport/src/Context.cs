/*
 * Process-wide holder, created once by a static field initializer, that shares one Profiles
 * collection and the wrapped Outlook application across the add-in. OutlookApp stays null until
 * AddinModule's initialize handler assigns it.
 */
namespace MessageExport
{
    using System.Windows.Forms;
    using ManagedOffice;
    using MessageCenter;

    public class Context
    {
        public Context()
        {
            this.mProfiles = new Profiles();
            this.mLog = new LogHolder();
        }

        

        public Profiles Profiles
        {
            get
            {
                return this.mProfiles;
            }
        }


        /// <summary>
        /// Built the first time the type is used; every caller gets this same instance.
        /// </summary>
        private static Context m_instance = new Context();
        public static Context Instance
        {
            get
            {
                return Context.m_instance;
            }
        }

        public ManagedOffice.Application OutlookApp
        {
            get
            {
                return this.m_outlookApp;
            }
            set
            {
                this.m_outlookApp = value;
            }
        }


        private ManagedOffice.Application m_outlookApp;
        private Profiles mProfiles;
        private LogHolder mLog;
    }
}
