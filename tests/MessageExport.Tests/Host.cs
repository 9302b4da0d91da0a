// The program as the tests run it: the Outlook stand-in over a mailbox the tests make, the add-in created and
// connected through the Add-in Express stand-in, all on one UI thread. Tests act as the user: click the add-in's
// controls, answer the dialogs that open, and read the files, the mailbox and the profiles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using MessageCenter;
using MimeKit;
using Outlook;
using Stubs;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MessageExport.Tests
{
    public static class Host
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "me-tests-" + Path.GetRandomFileName());
        public static Mailbox Mailbox;
        public static Outlook.Application App;
        public static AddinModule Module;
        public static OutlookWindow Window;
        private static int count;

        static Host()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("MESSAGEEXPORT_PRINTER_DIR", Path.Combine(Root, "printer"));
            ManualResetEvent ready = new ManualResetEvent(false);
            string root = Root;
            Mailbox mailbox = null;
            Outlook.Application app = null;
            AddinModule module = null;
            OutlookWindow window = null;
            Thread ui = new Thread(() =>
            {
                // locals only: this thread can't touch Host's statics before its static constructor ends
                mailbox = new Mailbox(Path.Combine(root, "mailbox"));
                app = new Outlook.Application(mailbox);
                module = new AddinModule();
                module.ConnectTo(app);
                window = new OutlookWindow(app, module);
                window.Shown += (s, e) => ready.Set();
                System.Windows.Forms.Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            Mailbox = mailbox;
            App = app;
            Module = module;
            Window = window;
            // close the window on its thread at exit, so no control is left to a finalizer after GDI+ has shut down
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Ui(() => Window.Close());
        }

        /// <summary>Runs an action on the UI thread, as the user's action there; its exception comes back here.</summary>
        public static void Ui(Action action)
        {
            ExceptionDispatchInfo error = null;
            Window.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            }));
            if (error != null)
                error.Throw();
        }

        public static T Ui<T>(Func<T> f)
        {
            T result = default(T);
            Ui(() => { result = f(); });
            return result;
        }

        /// <summary>A new folder in the Inbox holding these messages, opened in the window (the first one selected).</summary>
        public static MailFolder Folder(params MimeMessage[] messages)
        {
            MailFolder inbox = Mailbox.GetDefaultFolder("Inbox");
            string path = Path.Combine(inbox.Path, "T" + Interlocked.Increment(ref count));
            Directory.CreateDirectory(path);
            MailFolder folder = inbox.Folders.First(f => f.Path == path);
            foreach (MimeMessage m in messages)
                folder.Add(m);
            Ui(() => Window.ShowFolder(folder));
            return folder;
        }

        public static MimeMessage Mail(string subject, string text = "Hello", params string[] attachments)
        {
            BodyBuilder body = new BodyBuilder { TextBody = text };
            foreach (string name in attachments)
                body.Attachments.Add(name, System.Text.Encoding.UTF8.GetBytes("content of " + name));
            MimeMessage m = new MimeMessage { Subject = subject, Body = body.ToMessageBody(), Date = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.Zero) };
            m.From.Add(new MailboxAddress("Alice Archer", "alice@example.com"));
            m.To.Add(new MailboxAddress("Bob Brown", "bob@example.com"));
            return m;
        }

        /// <summary>A new quick-export profile made the active one: selected items as MSG into a new empty folder.</summary>
        public static ExportProfile Profile(Action<ExportProfile> setup = null)
        {
            ExportProfile p = new ExportProfile();
            p.Name = "Test " + Interlocked.Increment(ref count);
            p.ExportTarget = ExportTarget.SelectedItems;
            p.ExportFormat = ExportFormat.MSG;
            p.IsForQuickExport = true;
            p.ExportName.ExportNameSelection = ExportNameSelect.AdvancedNameSchema;
            p.ExportName.AdvancedNamingSchema.Expression = "E-mail subject";
            p.OutputFolder.OutputFolderSelected = OutputFolderSelect.Predefined;
            p.OutputFolder.PredefinedFolder = Path.Combine(Root, p.Name);
            if (setup != null)
                setup(p);
            Ui(() =>
            {
                Context.Instance.Profiles.Add(p);
                Context.Instance.Profiles.Active = p.Name;
            });
            return p;
        }

        /// <summary>Clicks a control of the add-in by its field name in AddinModule (e.g. "cmdExport").</summary>
        public static void Click(string name)
        {
            Ui(() => Window.FindItem(name).PerformClick());
        }

        /// <summary>Files written into a folder (and below), by name relative to it.</summary>
        public static string[] Files(string folder)
        {
            if (!Directory.Exists(folder))
                return new string[0];
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();
        }

        /// <summary>Answers the next form of this kind that opens (a dialog, a message box) the way a user does.</summary>
        public static Answer When(Func<Form, bool> match, Action<Form> act)
        {
            Answer answer = new Answer();
            Ui(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Window && f.Visible && match(f));
                    if (form == null)
                        return;
                    timer.Dispose();
                    answer.Form = form;
                    answer.Text = string.Join(" ", Controls(form).Select(c => c.Text).Prepend(form.Text)) + (form.GetType().Name == "MessageBoxForm" ? " " + Field<string>(form, "msgbox_text") : "");
                    act(form);
                };
                timer.Start();
            });
            return answer;
        }

        public static Answer When<T>(Action<T> act) where T : Form
        {
            return When(f => f is T, f => act((T)f));
        }

        /// <summary>Answers the next message box by clicking its button with this text ("Yes", "No", "OK", "Abort", ...).</summary>
        public static Answer MessageBox(string button)
        {
            return When(f => f.GetType().Name == "MessageBoxForm", f => Press(f, button));
        }

        /// <summary>Clicks the button of a form that carries this text.</summary>
        public static void Press(Form form, string text)
        {
            Button button = Controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
            button.PerformClick();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c))
                    yield return d;
            }
        }

        /// <summary>A private field of the program's own forms, as the user sees it on screen.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }

    public class Answer
    {
        public Form Form;
        public string Text;
    }
}
