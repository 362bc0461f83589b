using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EvtaNex.Tests
{
    /// <summary>
    /// Drives Form1 as the user does: its controls and handlers, and the message boxes and dialogs
    /// that it opens (under Mono each is a Form in Application.OpenForms).
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Control<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Private).GetValue(form);
        }

        public static void Handle(Form1 form, string handler, EventArgs e = null)
        {
            typeof(Form1).GetMethod(handler, Private).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs action; each form that opens meanwhile is passed to answer, once, and each message
        /// box is read ("caption: text") and closed. Returns the message boxes read.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> answer = null)
        {
            var boxes = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form opened in Application.OpenForms.Cast<Form>().Where(seen.Add).ToList())
                    {
                        FieldInfo text = opened.GetType().GetField("msgbox_text", Private);
                        if (text != null)
                        {
                            boxes.Add(opened.Text + ": " + text.GetValue(opened));
                            opened.Close();
                        }
                        else if (answer != null)
                        {
                            answer(opened);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return boxes;
        }

        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        public static void Click(Form dialog, string button)
        {
            All(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
        }
    }
}
