using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EditLorlarix.Tests
{
    /// <summary>
    /// Answers the message boxes that a job shows while it runs: each one's text is recorded and
    /// the box is closed with the given answer (OK where OK is its only button). Other forms that
    /// open are handed to onForm once.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        private readonly List<Form> handed = new List<Form>();

        public Dialogs(DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.GetType().Name != "MessageBoxForm" && !handed.Contains(f)).ToList())
                {
                    handed.Add(form);
                    if (onForm != null) onForm(form);
                }
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) + "|" + box.Text);
                    // A box with only an OK button can only be answered OK.
                    box.DialogResult = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) == MessageBoxButtons.OK ? DialogResult.OK : answer;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
