using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // Reaches the private controls and handlers of the program's forms, as a user's clicks would.
    public static class FormDriver
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string field)
        {
            Type type = owner as Type ?? owner.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Any);
                if (info != null)
                    return (T)info.GetValue(owner is Type ? null : owner);
            }
            throw new MissingFieldException(field);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, Any);
            try
            {
                return info.Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }
    }

    // Answers each message box that the code under test shows, with its default button, and keeps its text; the
    // boxes are modal, so this runs on a timer of the test's own thread inside their message loop. The program's own
    // modal dialogs are answered, in order, by the replies given here or to Answer, on a second timer (a timer does not
    // tick again while its handler runs, and a reply may bring up a message box). A dialog that a reply leaves open is
    // closed, and a failure inside a reply is thrown on the test's thread.
    public class DialogCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public readonly List<Form> Answered = new List<Form>();
        private readonly List<Form> boxes = new List<Form>();
        private readonly List<Reply> replies = new List<Reply>();
        private readonly Timer timer = new Timer();
        private readonly Timer replyTimer = new Timer();
        private Exception error;

        public DialogCloser(params Reply[] replies)
        {
            this.replies.AddRange(replies);
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (form.Modal && form.IsHandleCreated && form.GetType().Name.Contains("MessageBox") && !boxes.Contains(form))
                    {
                        Texts.Add(FormDriver.Get<string>(form, "msgbox_text"));
                        boxes.Add(form);
                        // A box of another thread is answered on that thread: closed from here, Mono's modal window
                        // stack is popped twice and the run ends.
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            if (form.AcceptButton != null)
                                form.AcceptButton.PerformClick();
                            else
                                form.Close();
                        });
                    }
                }
            };
            timer.Start();
            replyTimer.Interval = 100;
            replyTimer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast())
                {
                    if (this.replies.Count > 0 && form.Modal && !Answered.Contains(form) && this.replies[0].Fits(form))
                    {
                        Reply reply = this.replies[0];
                        this.replies.RemoveAt(0);
                        Answered.Add(form);
                        try
                        {
                            reply.Act(form);
                        }
                        catch (Exception e)
                        {
                            error = error ?? e;
                        }
                        if (form.DialogResult == DialogResult.None)
                            form.Close();
                        return;
                    }
                }
            };
            replyTimer.Start();
        }

        public class Reply
        {
            public Func<Form, bool> Fits;
            public Action<Form> Act;
        }

        public static Reply On<T>(Action<T> act) where T : Form
        {
            return new Reply { Fits = form => form is T, Act = form => act((T)form) };
        }

        // Mono's file dialogs run in a DialogForm of CommonDialog; the name is typed and Open/Save pressed once the
        // dialog's thread has listed its folder (that thread's reply to a dialog already closed ends the process).
        public static Reply OnFileDialog(string file)
        {
            return new Reply
            {
                Fits = form => form.GetType().Name == "DialogForm" && !(FormDriver.Get<System.Threading.Thread>(
                    FormDriver.Get<object>(FormDriver.Get<CommonDialog>(form, "owner"), "vfs"), "worker")?.IsAlive ?? false),
                Act = form =>
                {
                    CommonDialog dialog = FormDriver.Get<CommonDialog>(form, "owner");
                    FormDriver.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                    FormDriver.Get<Button>(dialog, "openSaveButton").PerformClick();
                }
            };
        }

        // Runs show, which brings up modal dialogs of the program, and checks that the replies answered each of them.
        public void Answer(Action show, params Reply[] replies)
        {
            this.replies.AddRange(replies);
            show();
            if (error != null)
                throw error;
            Assert.Equal(0, this.replies.Count);
        }

        // Answer with a closer of its own; returns the texts of the message boxes shown meanwhile.
        public static List<string> Show(Action show, params Reply[] replies)
        {
            using (DialogCloser closer = new DialogCloser())
            {
                closer.Answer(show, replies);
                return closer.Texts;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            replyTimer.Dispose();
            // A message box shown over a dialog is owned by it. Left to the finalizer with the dialog, it is detached
            // from the dialog on the finalizer thread after the dialog's fonts are gone, which ends the process.
            foreach (Form box in boxes)
                box.Dispose();
            if (error != null)
                throw error;
        }
    }

    internal static class Collections
    {
        public static List<Form> Cast(this FormCollection forms)
        {
            List<Form> list = new List<Form>();
            foreach (Form form in forms)
                list.Add(form);
            return list;
        }
    }
}
