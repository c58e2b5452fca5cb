using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EvlaLix.Tests
{
    /// <summary>
    /// Runs a user's action on a form and answers every modal dialog it opens meanwhile: a
    /// FarsiMessageBox.MsgBox (its text is the label "lblText"), a Windows Forms MessageBox (under
    /// Mono a Form too) and an open-file dialog. Answers are taken in order: the text of the button
    /// to press, or the file name to type. A message box without the button named next (say an
    /// error box of DataAccessLayer) has its first button pressed and leaves the answer waiting,
    /// as does one opened when no answer is left; a file dialog with no answer left is cancelled.
    /// The texts of the message boxes (not of the file dialogs) are kept in order, so a test
    /// asserts on them.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Mono's file dialog opens in the folder it used last (kept in ~/.mono/mwf_config) and, when that
        /// folder is gone, shows its error box without end: it starts in the temporary folder instead.
        /// </summary>
        static Dialogs() =>
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("SetValue")
                ?.Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetTempPath().TrimEnd('/') });

        public static List<string> Answer(Action action, params string[] answers) => Answer(form => { }, action, answers);

        /// <summary>
        /// As Answer, with <paramref name="prepare"/> run on each modal form just before it is answered,
        /// in the same tick: a test that picks in a picker puts the picker's cursor on its row there, so
        /// the select button is never pressed before the cursor stands on that row.
        /// </summary>
        public static List<string> Answer(Action<Form> prepare, Action action, params string[] answers)
        {
            var texts = new List<string>();
            var waiting = new List<string>(answers);
            var answered = new HashSet<Form>();
            using (var timer = new Timer { Interval = 25 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.Visible && form.Modal && form.IsHandleCreated && answered.Add(form))
                        {
                            prepare(form);
                            AnswerOne(form, texts, waiting);
                        }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return texts;
        }

        private static void AnswerOne(Form form, List<string> texts, List<string> waiting)
        {
            string answer = waiting.Count > 0 ? waiting[0] : null;
            object fileDialog = Field(form, "owner") as FileDialog;
            if (fileDialog != null)
            {
                if (answer == null) { form.DialogResult = DialogResult.Cancel; return; }
                waiting.RemoveAt(0);
                ((ComboBox)Field(fileDialog, "fileNameComboBox")).Text = answer;
                ((Button)Field(fileDialog, "openSaveButton")).PerformClick();
                return;
            }
            Control label = form.Controls.Find("lblText", true).FirstOrDefault();
            texts.Add(label != null ? label.Text : (Field(form, "msgbox_text") as string ?? form.Text));
            List<Button> buttons = Buttons(form).ToList();
            Button button = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer);
            if (button != null) waiting.RemoveAt(0);
            else button = buttons.FirstOrDefault();
            if (button != null) button.PerformClick();
            else form.DialogResult = DialogResult.Cancel;
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button button) yield return button;
                foreach (Button inner in Buttons(child)) yield return inner;
            }
        }

        private static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return field.GetValue(owner);
            }
            return null;
        }
    }
}
