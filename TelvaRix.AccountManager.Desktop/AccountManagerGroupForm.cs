/*
 * Edits one group through a dialog with three parts: the title, the icon picked from a popup list,
 * and a grid of field rows bound to a DataTable from GrpData.LayoutDataMgr. On Load, the form sets
 * the OK state, binds the two dropdowns, then assigns the grid's DataSource, which raises
 * InitializeLayout to attach those dropdowns. Grid events keep Label and Type filled, reset
 * dependent cells when Type changes and seed new rows. A right-click menu moves or deletes rows.
 * Title and icon edits go straight into GrpData as they happen, while the field table and the
 * visible row order reach SaveData only through OK.
 */
using TelvaRix.AccountManager.Data;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TelvaRix.AccountManager.Desktop {
    /// <summary>
    /// Dialog for editing one group's title, icon and field layout. GrpData must be assigned before
    /// the form is shown, because Load and InitializeControls read it without a null check.
    /// </summary>
    public class AccountManagerGroupForm : Form {
        /// <summary>
        /// Every handler below reads this object, and the title and icon handlers write to it
        /// directly rather than to a copy.
        /// </summary>
        public GroupData GrpData { get; set; }

        /// <summary>
        /// bIsNew only chooses the caption. The form loads and saves a new group exactly as it does
        /// an existing one.
        /// </summary>
        public AccountManagerGroupForm(bool bIsNew)
        {
            InitializeComponent();
            // The two dropdowns are created here, not in the designer code, and are added to the
            // components container so that Dispose releases them. They must exist before the
            // grid's DataSource is set, because InitializeLayout attaches them as value lists.
            this.ultraDropDownControlType = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ultraDropDownEditBoxType = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.components.Add(this.ultraDropDownControlType);
            this.components.Add(this.ultraDropDownEditBoxType);

            Text = bIsNew ? "New Group" : "Edit Group";
        }

        private void AccountManagerGroupForm_Load(object sender, System.EventArgs e)
        {
            // The initial OK state follows the stored title. A group with an empty or all-space
            // title opens with OK disabled. Title must not be null here.
            btnOK.Enabled = !string.IsNullOrEmpty(GrpData.Title.Trim());

            // InitializeControls fills tbxName with ValueChanged detached, so the OK state set
            // just above is not recomputed from the text box at load.
            InitializeControls();
        }

        /// <summary>
        /// Binds every control to GrpData. The dropdowns must be bound before grdFields.DataSource
        /// is assigned at the end of this method.
        /// </summary>
        public void InitializeControls()
        {
            // The dropdowns are bound before the grid gets its DataSource (below). Setting that
            // DataSource raises InitializeLayout, which hands these dropdowns to the Type and
            // Subtype columns.
            ultraDropDownControlType.SetDataBinding(GrpData.LayoutDataMgr.GetControlTypeDataTable(), null);
            ultraDropDownControlType.ValueMember = "ID";
            ultraDropDownControlType.DisplayMember = "Type";
            // The ID column is hidden in the dropdown list. The grid cell stores the ID through
            // ValueMember but shows the Type text through DisplayMember.
            ultraDropDownControlType.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;

            ultraDropDownEditBoxType.SetDataBinding(GrpData.LayoutDataMgr.GetEditBoxTypeDataTable(), null);
            ultraDropDownEditBoxType.ValueMember = "ID";
            ultraDropDownEditBoxType.DisplayMember = "Type";
            ultraDropDownEditBoxType.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;

            // Showing the stored title is no edit, so it does not mark the group modified.
            tbxName.ValueChanged -= new EventHandler(tbxName_ValueChanged);
            tbxName.Text = GrpData.Title;
            tbxName.ValueChanged += new EventHandler(tbxName_ValueChanged);

            // Before the user picks anything, the button shows the image stored on the group,
            // looked up by its Id.
            ddbtnIcon.Appearance.Image = ImageDataManager.GetInstance().GetImageById(GrpData.Image);

            List<ImageData> lstImageData = ImageDataManager.GetInstance().ImageDataList;
            // Each list item holds the ImageData itself as its Value.
            // lstvwIcon_ItemSelectionChanged casts it back from there.
            foreach (ImageData imgDt in lstImageData)
            {
                UltraListViewItem item = new UltraListViewItem(imgDt, null, null);
                item.Appearance.Image = imgDt.Icon;
                lstvwIcon.Items.Add(item);
            }

            // Assigning the DataSource fires grdFields_InitializeLayout, which hides ID and sets
            // up the column editors.
            grdFields.DataSource = GrpData.LayoutDataMgr.GetFieldDataTable();
        }

        /// <summary>
        /// Other code can force the OK state through this method. The next title edit recomputes it
        /// in tbxName_ValueChanged.
        /// </summary>
        public void EnableOKButton(bool bEnabled)
        {
            btnOK.Enabled = bEnabled;
        }

        /// <summary>
        /// Collects the IDs in the grid's visible order. For example, if the table holds A, B, C
        /// and the user moves B up, the list becomes [B, A, C], which SaveData receives together
        /// with the table.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Rows.Move reorders only the grid's rows. The table order alone would not reflect
            // Move Up and Move Down, so the visible order is passed to SaveData as a list of IDs.
            List<string> orderedIDs = new List<string>();
            foreach(UltraGridRow row in grdFields.Rows)
            {
                // Every row needs a non-null ID. Rows added through the template get one in
                // AfterRowInsert.
                orderedIDs.Add(row.Cells["ID"].Value.ToString());
            }

            // The DataSource is the same table returned by GetFieldDataTable in
            // InitializeControls, so cell edits, new rows and deletions are all in it.
            GrpData.LayoutDataMgr.SaveData(grdFields.DataSource as DataTable, orderedIDs);
        }

        private void tbxName_ValueChanged(object sender, System.EventArgs e)
        {
            // The title is stored trimmed, and each keystroke marks the group modified, even when
            // the trimmed text is unchanged.
            GrpData.Title = tbxName.Text.Trim();
            GrpData.SetModified();
            // The check uses the current text. For example, "  " leaves OK disabled, while " a "
            // enables it and stores "a".
            btnOK.Enabled = !string.IsNullOrEmpty(tbxName.Text.Trim());
        }

        private void grdFields_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // ID stays in the band even though it is hidden, because btnOK_Click reads it from
            // each row.
            e.Layout.Bands[0].Columns["ID"].Hidden = true;

            // DropDownList style limits Type and Subtype to the values in the bound tables, so
            // users cannot type free text into them.
            e.Layout.Bands[0].Columns["Type"].ValueList = ultraDropDownControlType;
            e.Layout.Bands[0].Columns["Type"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            e.Layout.Bands[0].Columns["Subtype"].ValueList = ultraDropDownEditBoxType;
            e.Layout.Bands[0].Columns["Subtype"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            
            // Line accepts only positive whole numbers and shows a spin button.
            e.Layout.Bands[0].Columns["Line"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerPositiveWithSpin;

            // The designer sets the same value. Setting it again here keeps the bottom add-row
            // after binding.
            e.Layout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
        }

        /// <summary>
        /// Stops the user leaving a Label cell that is blank or only spaces, or a Type cell with no
        /// value. The cell then stays in edit mode until it is filled.
        /// </summary>
        private void grdFields_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            UltraGridCell activeCell = grdFields.ActiveCell;
            if (activeCell.Column.Key == "Label")
            {
                if (activeCell.Text.Trim() == string.Empty)
                {
                    e.Cancel = true;
                }
            }
            else if (activeCell.Column.Key == "Type")
            {
                // Both null and DBNull are checked because an empty cell in a bound DataTable
                // holds DBNull rather than null.
                if (activeCell.Value == null || activeCell.Value == DBNull.Value)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Changing Type resets the dependent cells of that row. Only Text rows may edit Subtype
        /// and Line. Other types get Subtype null and are locked to one line. Only DateTime rows
        /// keep an editable Values cell, starting empty.
        /// </summary>
        private void grdFields_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The handler reacts only to Type. It also writes to Subtype, Line and Values below,
            // and any update events those cells raise fail this key check, so nothing reruns.
            if (e.Cell.Column.Key == "Type")
            {
                // Assumes the Type cell holds a ControlTypes value. The BeforeExitEditMode check
                // keeps it from being null through the editor.
                if ((LayoutData.ControlTypes)e.Cell.Value == LayoutData.ControlTypes.Text)
                {
                    e.Cell.Row.Cells["Subtype"].Activation = Activation.AllowEdit;
                    e.Cell.Row.Cells["Subtype"].Value = 0;
                    e.Cell.Row.Cells["Line"].Activation = Activation.AllowEdit;
                    e.Cell.Row.Cells["Line"].Value = 1;
                }
                else
                {
                    e.Cell.Row.Cells["Subtype"].Activation = Activation.ActivateOnly;
                    e.Cell.Row.Cells["Subtype"].Value = null;
                    e.Cell.Row.Cells["Line"].Activation = Activation.ActivateOnly;
                    e.Cell.Row.Cells["Line"].Value = 1;
                }
                
                // This check is separate from the Text check above. For example, changing Text to
                // DateTime gives Subtype null, Line locked at 1 and Values editable with "".
                if((LayoutData.ControlTypes)e.Cell.Value == LayoutData.ControlTypes.DateTime)
                {
                    e.Cell.Row.Cells["Values"].Activation = Activation.AllowEdit;
                    e.Cell.Row.Cells["Values"].Value = string.Empty;
                }
                else
                {
                    e.Cell.Row.Cells["Values"].Activation = Activation.ActivateOnly;
                    e.Cell.Row.Cells["Values"].Value = null;
                }
            }
        }

        /// <summary>
        /// New template rows get a fresh GUID as ID, so the ordered ID list on save can tell them
        /// apart. They start as single-line Text fields.
        /// </summary>
        private void grdFields_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // The GUID string only has to be unique among this grid's IDs. It becomes part of the
            // list passed to SaveData.
            e.Row.Cells["ID"].Value = Guid.NewGuid().ToString();
            e.Row.Cells["Type"].Value = LayoutData.ControlTypes.Text;
            e.Row.Cells["Subtype"].Value = "0";
            e.Row.Cells["Line"].Value = 1;
        }

        /// <summary>
        /// The context menu opens only on right-click over a real row. A null row or a negative
        /// index, such as a point outside the rows, gets no menu.
        /// </summary>
        private void grdFields_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point tmpPt = new Point(e.X, e.Y);

                // e.X and e.Y are relative to the grid, which raised the event, so no coordinate
                // conversion is needed before the hit test.
                Infragistics.Win.UIElement pElement = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(tmpPt);

                UltraGridRow row = pElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                // GetContext walks from the element under the mouse up to its row, so a click on
                // any cell of a row finds that row.
                if (row != null && row.Index >= 0)
                {
                    ContextMenuStrip cms = CreateContextMenu(row);
                    // The menu is shown at the mouse point, relative to the grid.
                    cms.Show(grdFields, tmpPt);
                    // Selecting the row highlights which field the open menu will act on.
                    row.Selected = true;
                }
            }
        }

        /// <summary>
        /// Move Up is offered only when the row is not first, and Move Down only when it is not
        /// last. For example, in a 3-row grid, row 0 gets only Down and row 2 gets only Up. The
        /// separator appears only if a move item was added. Delete is always present.
        /// </summary>
        private ContextMenuStrip CreateContextMenu(UltraGridRow row)
        {
            // The menu goes in the components container, so the form's Dispose releases it.
            ContextMenuStrip cms = new ContextMenuStrip(this.components);

            if (row.Index > 0)
            {
                ToolStripMenuItem mnuItem = new ToolStripMenuItem();
                mnuItem.Text = "Move Up";
                mnuItem.Click += new EventHandler(mnuItemMoveUp_Click);
                // The row travels in Tag, so the click handlers do not depend on which row is
                // active later.
                mnuItem.Tag = row;
                cms.Items.Add(mnuItem);
            }

            if(row.Index < grdFields.Rows.Count - 1)
            {
                ToolStripMenuItem mnuItemMoveDown = new ToolStripMenuItem();
                mnuItemMoveDown.Text = "Move Down";
                mnuItemMoveDown.Click += new EventHandler(mnuItemMoveDown_Click);
                mnuItemMoveDown.Tag = row;
                cms.Items.Add(mnuItemMoveDown);
            }

            // A single-row grid gets neither move item, so its menu holds only Delete, without a
            // separator.
            if(cms.Items.Count > 0)
            {
                ToolStripSeparator separator = new ToolStripSeparator();
                cms.Items.Add(separator);
            }

            ToolStripMenuItem mnuItemDel = new ToolStripMenuItem();
            mnuItemDel.Text = "Delete";
            mnuItemDel.Click += new EventHandler(mnuItemDelete_Click);
            mnuItemDel.Tag = row;
            cms.Items.Add(mnuItemDel);

            return cms;
        }

        private void mnuItemMoveUp_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;
            UltraGridRow selectedRow = mnuItem.Tag as UltraGridRow;
            // Index is read at click time, so the row moves one place from where it is now. For
            // example, the row at index 2 goes to index 1.
            grdFields.Rows.Move(selectedRow, selectedRow.Index - 1);
        }

        private void mnuItemMoveDown_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;
            UltraGridRow selectedRow = mnuItem.Tag as UltraGridRow;
            // The menu offered Move Down only when the row was not last, so the target index stays
            // within the grid's rows.
            grdFields.Rows.Move(selectedRow, selectedRow.Index + 1);
        }

        private void mnuItemDelete_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;
            UltraGridRow selectedRow = mnuItem.Tag as UltraGridRow;

            using (UltraMessageBoxInfo info = new UltraMessageBoxInfo())
            {
                info.Icon = MessageBoxIcon.Question;
                info.Buttons = MessageBoxButtons.YesNo;
                info.Caption = "Confirm Field Deletion";
                info.Text = "Are you sure you want to delete the selected field?";
                DialogResult rslt = ultraMessageBoxMgr.ShowMessageBox(info);
                // Choosing No leaves the row untouched.
                if (rslt == DialogResult.Yes)
                {
                    // The question was already asked above, so the grid's own delete prompt is
                    // suppressed with false.
                    selectedRow.Delete(false);
                }
            }
        }

        private void lstvwIcon_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            // Clearing the selection also raises this event. That case is ignored, so the current
            // icon stays.
            if (e.SelectedItems.Count == 0) return;

            // The item's Value is the ImageData placed there in InitializeControls.
            ImageData selectedImg = e.SelectedItems[0].Value as ImageData;

            // The popup is closed first, so one click both picks the icon and dismisses the list.
            ddbtnIcon.CloseUp();
            ddbtnIcon.Appearance.Image = selectedImg.Icon;

            // Only the image Id is stored on the group. The bitmap is looked up again through
            // ImageDataManager when the form next opens.
            GrpData.Image = selectedImg.Id;
            // SetModified runs even when the user picks the icon the group already has.
            GrpData.SetModified();
        }

        #region Designer

        /// <summary>
        /// components holds the two dropdowns, the message box manager, the popup container and
        /// every context menu built, so they are all released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lstvwIcon is added to the form but starts hidden. popupContainerIcon shows it as the
        /// popup of ddbtnIcon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountManagerGroupForm));
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraMessageBoxMgr = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            this.popupContainerIcon = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.lstvwIcon = new Infragistics.Win.UltraWinListView.UltraListView();
            this.tblLayoutPnl = new System.Windows.Forms.TableLayoutPanel();
            this.lblFields = new Infragistics.Win.Misc.UltraLabel();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.tbxName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grdFields = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblIcon = new Infragistics.Win.Misc.UltraLabel();
            this.ddbtnIcon = new Infragistics.Win.Misc.UltraDropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstvwIcon)).BeginInit();
            this.tblLayoutPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFields)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(384, 392);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(489, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // ultraMessageBoxMgr
            // 
            this.ultraMessageBoxMgr.ContainingControl = this;
            // 
            // popupContainerIcon
            // 
            this.popupContainerIcon.PopupControl = this.lstvwIcon;
            // 
            // lstvwIcon
            // 
            this.lstvwIcon.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this.lstvwIcon.Location = new System.Drawing.Point(1, 377);
            this.lstvwIcon.Name = "lstvwIcon";
            this.lstvwIcon.Size = new System.Drawing.Size(406, 249);
            this.lstvwIcon.TabIndex = 4;
            this.lstvwIcon.ViewSettingsIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.lstvwIcon.ViewSettingsIcons.TextAreaAlignment = Infragistics.Win.UltraWinListView.TextAreaAlignment.Off;
            this.lstvwIcon.Visible = false;
            this.lstvwIcon.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lstvwIcon_ItemSelectionChanged);
            // 
            // tblLayoutPnl
            // 
            this.tblLayoutPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLayoutPnl.ColumnCount = 2;
            this.tblLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl.Controls.Add(this.lblFields, 0, 2);
            this.tblLayoutPnl.Controls.Add(this.lblTitle, 0, 0);
            this.tblLayoutPnl.Controls.Add(this.tbxName, 1, 0);
            this.tblLayoutPnl.Controls.Add(this.grdFields, 1, 2);
            this.tblLayoutPnl.Controls.Add(this.lblIcon, 0, 1);
            this.tblLayoutPnl.Controls.Add(this.ddbtnIcon, 1, 1);
            this.tblLayoutPnl.Location = new System.Drawing.Point(8, 9);
            this.tblLayoutPnl.Name = "tblLayoutPnl";
            this.tblLayoutPnl.RowCount = 3;
            this.tblLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl.Size = new System.Drawing.Size(580, 362);
            this.tblLayoutPnl.TabIndex = 3;
            // 
            // lblFields
            // 
            this.lblFields.Location = new System.Drawing.Point(3, 86);
            this.lblFields.Name = "lblFields";
            this.lblFields.Size = new System.Drawing.Size(37, 23);
            this.lblFields.TabIndex = 2;
            this.lblFields.Text = "Fields";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(37, 23);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title";
            // 
            // tbxName
            // 
            this.tbxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxName.Location = new System.Drawing.Point(46, 3);
            this.tbxName.Name = "tbxName";
            this.tbxName.Size = new System.Drawing.Size(531, 21);
            this.tbxName.TabIndex = 1;
            this.tbxName.ValueChanged += new System.EventHandler(this.tbxName_ValueChanged);
            // 
            // grdFields
            // 
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdFields.DisplayLayout.Appearance = appearance12;
            this.grdFields.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdFields.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdFields.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.grdFields.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFields.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.grdFields.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdFields.DisplayLayout.GroupByBox.Hidden = true;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdFields.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.grdFields.DisplayLayout.MaxColScrollRegions = 1;
            this.grdFields.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdFields.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdFields.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.grdFields.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdFields.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grdFields.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdFields.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.grdFields.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdFields.DisplayLayout.Override.CellAppearance = appearance18;
            this.grdFields.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdFields.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.grdFields.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.grdFields.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.grdFields.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.grdFields.DisplayLayout.Override.RowAppearance = appearance13;
            this.grdFields.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grdFields.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdFields.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdFields.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdFields.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdFields.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.grdFields.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdFields.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFields.Location = new System.Drawing.Point(46, 86);
            this.grdFields.Name = "grdFields";
            this.grdFields.Size = new System.Drawing.Size(531, 273);
            this.grdFields.TabIndex = 3;
            this.grdFields.Text = "ultraGrid1";
            this.grdFields.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdFields_AfterCellUpdate);
            this.grdFields.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdFields_InitializeLayout);
            this.grdFields.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdFields_AfterRowInsert);
            this.grdFields.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.grdFields_BeforeExitEditMode);
            this.grdFields.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdFields_MouseUp);
            // 
            // lblIcon
            // 
            this.lblIcon.Location = new System.Drawing.Point(3, 32);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(37, 23);
            this.lblIcon.TabIndex = 0;
            this.lblIcon.Text = "Icon";
            // 
            // ddbtnIcon
            // 
            this.ddbtnIcon.ImageSize = new System.Drawing.Size(32, 32);
            this.ddbtnIcon.Location = new System.Drawing.Point(46, 32);
            this.ddbtnIcon.Name = "ddbtnIcon";
            this.ddbtnIcon.PopupItemKey = "ultraListView1";
            this.ddbtnIcon.PopupItemProvider = this.popupContainerIcon;
            this.ddbtnIcon.Size = new System.Drawing.Size(65, 36);
            this.ddbtnIcon.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.Image;
            this.ddbtnIcon.TabIndex = 4;
            // 
            // AccountManagerGroupForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(597, 425);
            this.Controls.Add(this.lstvwIcon);
            this.Controls.Add(this.tblLayoutPnl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AccountManagerGroupForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AccountManagerGroupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstvwIcon)).EndInit();
            this.tblLayoutPnl.ResumeLayout(false);
            this.tblLayoutPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFields)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The container is created in InitializeComponent, and the constructor adds the dropdowns
        /// after that call, so it already exists when they are added.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDownControlType;
        private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDownEditBoxType;
        /// <summary>
        /// ultraMessageBoxMgr is public, and its ContainingControl is this form, so the delete
        /// confirmation belongs to this dialog.
        /// </summary>
        public Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMessageBoxMgr;
        private Infragistics.Win.Misc.UltraPopupControlContainer popupContainerIcon;
        private Infragistics.Win.UltraWinListView.UltraListView lstvwIcon;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnl;
        private Infragistics.Win.Misc.UltraLabel lblFields;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbxName;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdFields;
        private Infragistics.Win.Misc.UltraLabel lblIcon;
        private Infragistics.Win.Misc.UltraDropDownButton ddbtnIcon;
        #endregion
    }
}
