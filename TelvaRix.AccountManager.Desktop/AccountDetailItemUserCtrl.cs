using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using TelvaRix.AccountManager.Data;

namespace TelvaRix.AccountManager.Desktop
{
    /// <summary>
    /// Detail panel of one account item: its title, then a label and an editor per field of its
    /// group's layout. The ItemData it edits is in its Tag, set before InitializeControls.
    /// </summary>
    public partial class AccountDetailItemUserCtrl : UserControl
    {
        #region Member Variables

        private const int Gap = 6;
        private const int LabelWidth = 120;
        private const int MinEditorWidth = 60;
        /// <summary>
        /// How a DateTime field's value is kept in ItemData.FieldValues, whatever its display
        /// format.
        /// </summary>
        private const string DateValueFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The bar item showing this item; a title edit becomes its Text.
        /// </summary>
        private UltraExplorerBarItem _item;
        private List<Control> _editors = new List<Control>();

        #endregion

        #region Constructors

        public AccountDetailItemUserCtrl(UltraExplorerBarItem item)
        {
            InitializeComponent();

            _item = item;
        }

        #endregion

        /// <summary>
        /// Drops the editors there are and builds them again for the layout, filled from the
        /// ItemData in the Tag.
        /// </summary>
        public void InitializeControls(LayoutDataMgr layoutMgr)
        {
            ItemData data = this.Tag as ItemData;

            this.SuspendLayout();
            List<Control> oldControls = new List<Control>();
            foreach (Control ctrl in this.Controls)
                oldControls.Add(ctrl);
            this.Controls.Clear();
            oldControls.ForEach(ctrl => ctrl.Dispose());
            _editors.Clear();

            int top = Gap + this.AutoScrollPosition.Y;

            // The values are filled in before the handlers are attached, so loading them does
            // not mark the item modified.
            UltraTextEditor tbxTitle = new UltraTextEditor();
            tbxTitle.Name = "tbxTitle";
            tbxTitle.Text = data.Title;
            tbxTitle.ValueChanged += new EventHandler(this.tbxTitle_ValueChanged);
            top = AddRow("Title", tbxTitle, top);

            foreach (LayoutData layout in layoutMgr.LayoutDataList)
            {
                string value;
                data.FieldValues.TryGetValue(layout.ID, out value);

                if (layout.Type == LayoutData.ControlTypes.DateTime)
                {
                    UltraDateTimeEditor dteField = new UltraDateTimeEditor();
                    dteField.FormatString = layout.Values;
                    DateTime date;
                    if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        dteField.Value = date;
                    else
                        dteField.Value = null;
                    dteField.Tag = layout;
                    dteField.ValueChanged += new EventHandler(this.dteField_ValueChanged);
                    top = AddRow(layout.Label, dteField, top);
                }
                else
                {
                    UltraTextEditor tbxField = new UltraTextEditor();
                    if (layout.Line > 1)
                    {
                        tbxField.Multiline = true;
                        tbxField.ScrollBars = ScrollBars.Vertical;
                        tbxField.Height = tbxField.Font.Height * layout.Line + Gap;
                    }
                    if (layout.Subtype == LayoutData.EditBoxTypes.Password)
                        tbxField.PasswordChar = '*';
                    tbxField.Text = value ?? string.Empty;
                    tbxField.Tag = layout;
                    tbxField.ValueChanged += new EventHandler(this.tbxField_ValueChanged);
                    top = AddRow(layout.Label, tbxField, top);
                }
            }

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Widens the editors to the panel's width, right of the labels.
        /// </summary>
        public void ResizeControl()
        {
            foreach (Control editor in _editors)
            {
                editor.Width = Math.Max(this.ClientSize.Width - editor.Left - Gap, MinEditorWidth);
            }
        }

        #region Event Handlers

        /// <summary>
        /// Raised on Resize and VisibleChanged, so a panel rebuilt while hidden is laid out when
        /// it is shown.
        /// </summary>
        private void AccountDetailItemUserCtrl_Resize(object sender, EventArgs e)
        {
            ResizeControl();
        }

        private void tbxTitle_ValueChanged(object sender, EventArgs e)
        {
            ItemData data = this.Tag as ItemData;
            data.Title = ((UltraTextEditor)sender).Text;
            data.SetModified();
            _item.Text = data.Title;
        }

        private void tbxField_ValueChanged(object sender, EventArgs e)
        {
            UltraTextEditor tbxField = (UltraTextEditor)sender;
            ItemData data = this.Tag as ItemData;
            data.FieldValues[((LayoutData)tbxField.Tag).ID] = tbxField.Text;
            data.SetModified();
        }

        private void dteField_ValueChanged(object sender, EventArgs e)
        {
            UltraDateTimeEditor dteField = (UltraDateTimeEditor)sender;
            ItemData data = this.Tag as ItemData;
            string id = ((LayoutData)dteField.Tag).ID;
            // An emptied date leaves the field with no value.
            if (dteField.Value == null)
                data.FieldValues.Remove(id);
            else
                data.FieldValues[id] = ((DateTime)dteField.Value).ToString(DateValueFormat, CultureInfo.InvariantCulture);
            data.SetModified();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Adds a label and its editor at top; returns the top of the next row.
        /// </summary>
        private int AddRow(string label, Control editor, int top)
        {
            UltraLabel lblField = new UltraLabel();
            lblField.Text = label;
            lblField.Location = new System.Drawing.Point(Gap, top + 3);
            lblField.Size = new System.Drawing.Size(LabelWidth, 20);
            this.Controls.Add(lblField);

            editor.Location = new System.Drawing.Point(Gap * 2 + LabelWidth, top);
            editor.Width = MinEditorWidth;
            this.Controls.Add(editor);
            _editors.Add(editor);

            return top + editor.Height + Gap;
        }

        #endregion
    }
}
