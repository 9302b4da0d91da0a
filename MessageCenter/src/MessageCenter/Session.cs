/*
 * Holds the process-wide state of the MessageCenter library: the Redemption session bound to the
 * host Outlook's MAPI session, the detected Outlook version, the log report, and the logging and
 * progress events. Callers reach it through the static Instance, call Init with the Outlook
 * application before using RDOSession or OlVersion, and call Done at shutdown, after which
 * Instance and LogReport return null. The internal Log*String methods record a message in
 * LogReport and then raise the matching event. UpdateProgress lets long-running work report its
 * steps and learn of a cancel request through ProcessLoop.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Redemption;
using System.Reflection;

namespace MessageCenter
{
    // logging Session class
    public sealed class Session
    {
        /// <summary>
        /// Created eagerly when the type is first used, so Instance returns a session from the
        /// start until Done clears it.
        /// </summary>
        private static Session instance = new Session();

        private LogEventHandler m_logInfo;
        private LogEventHandler m_logWarning;
        private LogEventHandler m_logError;
        private ProcessEventHandler m_processLoop;
        private readonly Version m_version = Assembly.GetExecutingAssembly().GetName().Version;
        private LogReport m_LogReport = new LogReport(10000);
        private MAPIUtils mapiUtils;
        private RDOSession m_rdoSession;
        private bool m_bIsCreateNewMAPISession;
        private OlVersion m_outlook_version;

        public Session()
        {
        }

        #region Events

        /// <summary>  
        /// This event occurs each time information is added to the LogMananger.  It is one of three types of log events, and is the 'least important' of them.
        /// </summary>  
        public event LogEventHandler LogInfo
        {
            // Each add and remove accessor is synchronized on the Session object, so subscriptions
            // made from different threads do not lose one another's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_logInfo += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_logInfo -= value;
            }
        }

        /// <summary>  
        /// This event occurs each time a warning is added to the LogMananger.  It is one of three types of log events, and is the 'moderately important' of them.
        /// </summary>  
        public event LogEventHandler LogWarning
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_logWarning += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_logWarning -= value;
            }
        }


        /// <summary>  
        /// This event occurs each time an error is added to the LogMananger.  It is one of three types of log events, and is the 'most important' of them.
        /// </summary>  
        public event LogEventHandler LogError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_logError += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_logError -= value;
            }
        }

        /// <summary>  
        /// This event occurs on each progress step of a running task.
        /// </summary>  
        public event ProcessEventHandler ProcessLoop
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_processLoop += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_processLoop -= value;
            }
        }

        #endregion

        /// <summary>
        /// MessageCenter main library version
        /// </summary>
        public System.Version Version
        {
            get
            {
                return GetType().Assembly.GetName().Version;
            }
        }

        /// <summary>
        /// The order matters: AddLibraryInfoToLog reads mapiUtils, so it must follow its creation,
        /// and DetectOutlookVersion reads the RDOSession that InitOutlook sets. The progress dialog
        /// is registered here, so progress events raised after Init show the shared window.
        /// </summary>
        public void Init(object OutlookApp)
        {
            using (Log log = new Log("Session.Init()"))
            {
                LogReport.AddInfo("MessageCenter v." + Version.ToString());

                LogReport.FillSystemInfo();

                ProgressDialog.Register();
                mapiUtils = new MAPIUtilsClass();

                AddLibraryInfoToLog();
                InitOutlook(OutlookApp);
                DetectOutlookVersion();
            }
        }

        /// <summary>
        /// Logs off Redemption and cleans up MAPIUtils only if Init created them. Clearing instance
        /// means a later Session.Instance returns null, so nothing may use the singleton
        /// afterwards.
        /// </summary>
        public void Done()
        {
            if (null != m_rdoSession)
            {
                m_rdoSession.Logoff();
            }
            if (null != mapiUtils)
            {
                mapiUtils.Cleanup();
            }
            m_LogReport = null;
            mapiUtils = null;
            instance = null;
        }

        public void AddLibraryInfoToLog()
        {
            LogReport.AddInfo("Redemption v." + mapiUtils.Version);
            LogReport.AddInfo("BCOMLib v." + typeof(BComLib.HTMLConverterClass).Assembly.GetName().Version.ToString());
            LogReport.AddInfo("PDFCreatorPilot3Lib v." + typeof(PDFCreatorPilot3Lib.PDFDocument3Class).Assembly.GetName().Version.ToString());
            LogReport.AddInfo("HTML2PDFAddOn v." + typeof(HTML2PDFAddOn.HTML2PDF2Class).Assembly.GetName().Version.ToString());
            LogReport.AddInfo("XceedZipLib v." + typeof(XceedZipLib.XceedZipClass).Assembly.GetName().Version.ToString());
        }

        public LogReport LogReport
        {
            get
            {
                return m_LogReport;
            }
        }

        public OlVersion OlVersion
        {
            get
            {
                return m_outlook_version;
            }
        }

        public RDOSession RDOSession
        {
            get
            {
                return m_rdoSession;
            }
        }

        public string[] OLFolders()
        {
            RDOFolder olmails = RDOSession.GetDefaultFolder(rdoDefaultFolders.olFolderInbox);
            List<string> list = new List<string>();

            return list.ToArray();
        }

        public bool IsCreateNewMAPISession
        {
            get { return m_bIsCreateNewMAPISession; }
        }

        public static Session Instance
        {
            get
            {
                return instance;
            }
        }

        private void DetectOutlookVersion()
        {
            // Only the number before the first dot counts: "11.0.8312" gives 11 and maps to
            // OL2003, 9 and 10 map to OL2000 and OL2002, and 12 or above maps to OL2007. A number
            // below 9 leaves the field at its default.
            string ver = m_rdoSession.OutlookVersion;

            int base_num = int.Parse(ver.Substring(0, ver.IndexOf('.')));

            if (9 == base_num)
            {
                m_outlook_version = OlVersion.OL2000;
            }
            else if (10 == base_num)
            {
                m_outlook_version = OlVersion.OL2002;
            }
            else if (11 == base_num)
            {
                m_outlook_version = OlVersion.OL2003;
            }
            else if (12 <= base_num)
            {
                m_outlook_version = OlVersion.OL2007;
            }
        }

        /// <summary>
        /// Records the message in the log report first, then raises LogInfo only when a handler is
        /// subscribed.
        /// </summary>
        internal void LogInfoString(string info)
        {
            this.LogReport.AddInfoLevel(info);

            if (null != m_logInfo)
            {
                m_logInfo(this, new LogEventArgs(info));
            }
        }
        internal void LogWarningString(string warning)
        {
            this.LogReport.AddWarningLevel(warning);

            if (null != m_logWarning)
            {
                m_logWarning(this, new LogEventArgs(warning));
            }
        }
        /// <summary>
        /// Handlers can set Pass on the event data to keep the crash dialog from opening; with no
        /// subscribers the dialog always opens. If the user agrees in that dialog, the log report
        /// is mailed as a crash report.
        /// </summary>
        internal void LogErrorString(string error)
        {
            bool bret = true;

            this.LogReport.AddErrorLevel(error);

            if (null != m_logError)
            {
                LogEventArgs leg = new LogEventArgs(error);
                m_logError(this, leg);
                bret = leg.Pass;
            }

            if (bret)
            {
                bool sendReport;

                CrashLogDialog.Show(out sendReport);
                if (sendReport)
                {
                    this.LogReport.SendByEmail("MessageCenter crash report", "Some description");
                }
            }
        }
        /// <summary>
        /// Works like LogErrorString but never opens the crash dialog and ignores whatever handlers
        /// leave in Pass.
        /// </summary>
        internal void LogOut(string error)
        {
            this.LogReport.AddErrorLevel(error);

            if (null != m_logError)
            {
                m_logError(this, new LogEventArgs(error));
            }
        }
        /// <summary>
        /// Returns true to continue and false only when a handler set Cancel. With no subscribers,
        /// or when a handler throws, the task continues. Passing a current value equal to count
        /// tells ProgressDialog the task has ended.
        /// </summary>
        internal bool UpdateProgress(int current, int count, string task_desc, string step_desc)
        {
            bool retval = true;

            if (null != m_processLoop)
            {
                try
                {
                    ProcessLoopEventArgs prg = new ProcessLoopEventArgs(current, count, task_desc, step_desc);
                    m_processLoop(this, prg);
                    retval = !prg.Cancel;
                }
                catch 
                {
                }
            }

            return retval;
        }

        /// <summary>
        /// Binds a new Redemption session to the MAPI session of the host Outlook so that both use
        /// the same logged-on profile; the argument must be a ManagedOffice.Application, or the
        /// cast throws.
        /// </summary>
        private void InitOutlook(object outlookApp)
        {
                using (Log log = new Log("Session.InitOutlook()"))
                {
                    m_rdoSession = new RDOSession();
                    m_rdoSession.MAPIOBJECT = ((ManagedOffice.Application)outlookApp).Session.MAPIOBJECT;
                }
        }
    }
}
