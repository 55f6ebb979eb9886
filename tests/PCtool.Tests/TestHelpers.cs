using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCtool.Tests
{
    /// <summary>
    /// The forms' own fields and handlers, and their dialogs answered as the user would.
    /// </summary>
    internal static class TestHelpers
    {
        public static T Field<T>(object obj, string strName)
        {
            return (T)obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static void Call(object obj, string strHandler, EventArgs e = null)
        {
            obj.GetType().GetMethod(strHandler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, new object[] { obj, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs action while, as the user would, each message box (on any thread) gets strButton and
        /// each other form named in dicForms is handled once; returns the message boxes' texts. With
        /// strLastText, goes on answering after action, up to the box saying it (30 s at the most).
        /// </summary>
        public static List<string> Answer(string strButton, Action action, Dictionary<string, Action<Form>> dicForms = null, string strLastText = null)
        {
            var lstTexts = new List<string>();
            var setSeen = new HashSet<Form>();
            bool booDone = false;
            int intWait = 0;
            var answerer = new Thread(() =>
            {
                while (!booDone || (strLastText != null && !lstTexts.Contains(strLastText) && intWait++ < 300))
                {
                    Thread.Sleep(100);
                    try
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray().Where(f => f.Visible && !setSeen.Contains(f)))
                        {
                            Action<Form> handle = null;
                            if (form.GetType().Name == "MessageBoxForm")
                            {
                                handle = box => { lstTexts.Add(Field<string>(box, "msgbox_text")); box.Controls.OfType<Button>().First(b => b.Text == strButton).PerformClick(); };
                            }
                            else if (dicForms == null || !dicForms.TryGetValue(form.GetType().Name, out handle))
                            {
                                continue;
                            }
                            setSeen.Add(form);
                            form.BeginInvoke(new Action(() => handle(form)));
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // The list of open forms changed while it was read: read it again.
                    }
                }
            });
            answerer.Start();
            try
            {
                action();
            }
            finally
            {
                booDone = true;
                answerer.Join();
            }
            return lstTexts;
        }
    }
}
