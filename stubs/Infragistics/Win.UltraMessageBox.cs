// Stand-in for the Infragistics control suite: written from this project's callers only.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
    /// <summary>
    /// Shows message boxes over the form of its ContainingControl.
    /// </summary>
    public class UltraMessageBoxManager : Component
    {
        public UltraMessageBoxManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ContainingControl { get; set; }

        /// <summary>
        /// Shows the message modally and returns the button the user chose.
        /// </summary>
        public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
        {
            Form owner = ContainingControl == null ? null : ContainingControl.FindForm();
            return MessageBox.Show(owner, info.Text, info.Caption, info.Buttons, info.Icon);
        }
    }

    /// <summary>
    /// What a message box shows: text, caption, buttons (OK by default) and icon (none by default).
    /// </summary>
    public class UltraMessageBoxInfo : IDisposable
    {
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }

        public void Dispose()
        {
        }
    }
}
