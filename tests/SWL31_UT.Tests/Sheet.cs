using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SWL31_UT.Tests
{
    /// <summary>
    /// One main window started the way Program starts it, driven through its own members. Its
    /// message boxes, file dialogs and personal-settings dialogs are answered from the queue
    /// filled by Reply; a message box without a queued answer gets OK or Yes.
    /// </summary>
    public sealed class Sheet : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Queue<object> m_Answers = new Queue<object>();
        private readonly HashSet<Form> m_Answered = new HashSet<Form>();
        private readonly Timer m_Timer = new Timer { Interval = 20 };

        public readonly Form1 Form;
        /// <summary>Texts of the message boxes shown so far.</summary>
        public readonly List<string> Messages = new List<string>();

        public Sheet()
        {
            m_Timer.Tick += (sender, e) => Answer();
            m_Timer.Start();
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public DataGridView Grid { get { return Get<DataGridView>("dataGridView1"); } }

        public object Cell(int iColumn, int iRow)
        {
            return Grid[iColumn, iRow].Value;
        }

        public static string Text(string strKey)
        {
            return ResourcesDat.Instance.GetResource(strKey);
        }

        public T Get<T>(string strField)
        {
            return (T)typeof(Form1).GetField(strField, Members).GetValue(Form);
        }

        public void Set(string strField, object value)
        {
            typeof(Form1).GetField(strField, Members).SetValue(Form, value);
        }

        /// <summary>Calls a member of the form; its exception is thrown as it is.</summary>
        public object Call(string strMethod, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(strMethod, Members).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Queues answers in the order the dialogs will appear: a DialogResult for a message box, a
        /// path for a file dialog, an Action for the personal-settings dialog.
        /// </summary>
        public void Reply(params object[] answers)
        {
            foreach (object answer in answers)
            {
                m_Answers.Enqueue(answer);
            }
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || m_Answered.Contains(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    m_Answered.Add(form);
                    Messages.Add((string)form.GetType().GetField("msgbox_text", Members).GetValue(form));
                    MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", Members).GetValue(form);
                    DialogResult result = ((MessageBoxButtons.YesNo == buttons) || (MessageBoxButtons.YesNoCancel == buttons)) ? DialogResult.Yes : DialogResult.OK;
                    if ((0 < m_Answers.Count) && (m_Answers.Peek() is DialogResult))
                    {
                        result = (DialogResult)m_Answers.Dequeue();
                    }
                    form.DialogResult = result;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    m_Answered.Add(form);
                    // The dialog takes its file as the user gives it: typed, then Open or Save.
                    FileDialog dialog = (FileDialog)form.GetType().GetField("owner", Members).GetValue(form);
                    string strPath = (0 < m_Answers.Count) ? m_Answers.Dequeue() as string : null;
                    if (strPath != null)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Members).GetValue(dialog)).Text = strPath;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Members).GetValue(dialog)).PerformClick();
                    }
                    else
                    {
                        ((Button)typeof(FileDialog).GetField("cancelButton", Members).GetValue(dialog)).PerformClick();
                    }
                }
                else if (form is IndividualSetting)
                {
                    m_Answered.Add(form);
                    Action<IndividualSetting> action = (Action<IndividualSetting>)m_Answers.Dequeue();
                    form.BeginInvoke(action, form);
                }
            }
        }

        public void Dispose()
        {
            Get<Timer>("timer").Stop();
            if (!Form.IsDisposed)
            {
                Set("m_bAppCommited", false);
                Form.Close();
                Form.Dispose();
            }
            m_Timer.Stop();
            m_Timer.Dispose();
        }
    }
}
