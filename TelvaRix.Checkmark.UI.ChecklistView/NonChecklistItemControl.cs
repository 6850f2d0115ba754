using System;
using TelvaRix.Checkmark.Data;

namespace TelvaRix.Checkmark.UI.ChecklistView
{
    /// <summary>
    /// Edits the Title and Note of a category or simple item. The title is passed on through
    /// TitleChanged as it is typed; Save writes both back into the item's data.
    /// </summary>
    public partial class NonChecklistItemControl : BaseItemControl
    {
        private NonChecklistItemData _data;
        /// <summary>
        /// True while LoadData fills the fields, so loading is not taken as an edit.
        /// </summary>
        private bool _bLoading;

        public NonChecklistItemControl()
        {
            InitializeComponent();
        }

        public override void LoadData(BaseItemData data)
        {
            _data = data as NonChecklistItemData;
            _bLoading = true;
            tbxTitle.Text = _data.Title;
            tbxNote.Text = _data.Note;
            _bLoading = false;
        }

        public override void Save()
        {
            _data.Title = tbxTitle.Text;
            _data.Note = tbxNote.Text;
        }

        public override bool ValidateData()
        {
            return tbxTitle.Text.Trim().Length > 0;
        }

        private void tbxTitle_TextChanged(object sender, EventArgs e)
        {
            if (_bLoading) return;
            IsModified = true;
            OnTitleChanged(new TitleEventArgs(tbxTitle.Text));
        }

        private void tbxNote_TextChanged(object sender, EventArgs e)
        {
            if (_bLoading) return;
            IsModified = true;
        }
    }
}
