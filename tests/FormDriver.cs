using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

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
    // boxes are modal, so this runs on a timer of the test's own thread inside their message loop.
    public class DialogCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer();

        public DialogCloser()
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (form.Modal && form.GetType().Name.Contains("MessageBox"))
                    {
                        Texts.Add(FormDriver.Get<string>(form, "msgbox_text"));
                        if (form.AcceptButton != null)
                            form.AcceptButton.PerformClick();
                        else
                            form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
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
