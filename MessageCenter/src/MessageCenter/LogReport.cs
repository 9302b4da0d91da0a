/*
 * Collects two kinds of diagnostic text: timestamped log lines kept in a bounded list that drops
 * its oldest entry when full, and unbounded info lines such as environment and system properties
 * read by reflection. ToString joins the info block and the log, and SendByEmail mails that
 * combined text through the session's Redemption RDO session when one exists.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace MessageCenter
{		
    public class LogReport
    {
        private List<string> _logList;
        private List<string> _info = new List<string>();

        public LogReport(int size)
        {                        
            // The capacity given here is the log's bound, because AddLog compares Count to
            // Capacity; a size of 3 keeps only the three newest lines.
            _logList = new List<string>(size);
        }

        public string Text
        {
            get
            {                
                System.Text.StringBuilder s = new System.Text.StringBuilder(); // the log holds up to 10000 lines: no quadratic +=
                foreach (string str in _logList)
                {
                    s.Append(str + Environment.NewLine);
                }                  
                return s.ToString();
            }
        }        

        public string Info
        {
            get
            {
               string s = string.Empty;
               foreach (string str in _info)
               {
                   s += str + Environment.NewLine;
               }  
                return s;
            }
        }

        public override string ToString()
        {
            // An empty line separates the info block from the log lines.
            return Info + Environment.NewLine + Text;
        }

        // log to circular buffer with expiration on reaching capa
        private void AddLog(string level, string msg)
        {
            // Removing before adding keeps Count at or below Capacity, so the list never grows
            // past its initial capacity; with capacity 3 and three entries, a fourth entry removes
            // the first.
            if (_logList.Count == _logList.Capacity)
            {
                _logList.RemoveAt(0);
            }

            _logList.Add(DateTime.Now + "Level to log :" + level + "Message is" + msg);
        }


        /// <summary>
        /// Info lines have no bound, unlike the log lines.
        /// </summary>
        public void AddInfo(string msg)
        {
            _info.Add(msg);            
        }
        
        public void AddInfoLevel(string msg)
        {
            AddLog("INFO", msg);
        }

        public void AddWarningLevel(string msg)
        {
            AddLog("WARNING", msg);   
        }

        public void AddErrorLevel(string msg)
        {
            AddLog("ERROR", msg);		            
        }

        public void FillSystemInfo()
        {
            // Reads each public property of Environment and records it as "Name : value" in the
            // info list.
            Type type = typeof(System.Environment);
            System.Reflection.PropertyInfo[] properties = type.GetProperties();                            

            for (int i = 0; i < properties.Length; i++)
            {                
               object value = properties[i].GetValue(Environment.CurrentDirectory, null);
               _info.Add(properties[i].Name + " : " + value);
            }          


            // Does the same for SystemInformation, but a getter that throws records the inner
            // exception's message in place of a value.
            Type t1 = typeof(System.Windows.Forms.SystemInformation);
           
            System.Reflection.PropertyInfo[] props = t1.GetProperties();
            for (int j = 0; j < props.Length; j++)
            {
                object value;
                try { value = props[j].GetValue(null, null); } // static properties: no target (Mono has no PowerStatus)
                catch (System.Reflection.TargetInvocationException ex) { value = ex.InnerException.Message; }
                _info.Add(props[j].Name + " : " + value);
            }      
        }

        public void SendByEmail(string subject, string address)
        {
            // Without an RDO session the call returns without sending anything.
            if (Session.Instance.RDOSession == null)
            {
                return; //other mail system are not supported.
            }

            try
            {
                // The message is created in the Drafts folder, filled with the ToString text,
                // saved, then sent.
                Redemption.RDOFolder rdoDrafts = Session.Instance.RDOSession.GetDefaultFolder(Redemption.rdoDefaultFolders.olFolderDrafts);
                Redemption.RDOMail rdoMail = rdoDrafts.Items.Add("IPM.Note");
                rdoMail.Subject = subject;
                rdoMail.To = address;
                rdoMail.Body = this.ToString();
                rdoMail.Save();
                rdoMail.Send();
                rdoMail = null;
            }
            catch (Exception ex)
            {
                // Failures are reported through the session's LogOut and are not rethrown.
                Session.Instance.LogOut("Error sending mail : " + ex.ToString());
            }
        }
    }    
}
