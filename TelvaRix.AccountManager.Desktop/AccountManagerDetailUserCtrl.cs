using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TelvaRix.AccountManager.Data;
using Infragistics.Win.UltraWinExplorerBar;

using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.IGControls;

namespace TelvaRix.AccountManager.Desktop
{
    public partial class AccountManagerDetailUserCtrl : UserControl
    {
        #region Members Variables

        /// <summary>
        /// One detail panel per item Guid. It is created the first time the item is shown and kept,
        /// hidden when inactive, until ClearAll. The panel collection and this map must change
        /// together.
        /// </summary>
        private Dictionary<string, Control> _dictGuidToControl;
        /// <summary>
        /// The one visible panel. Every other cached panel is hidden.
        /// </summary>
        private Control _activeControl = null;
        #endregion

        public AccountManagerDetailUserCtrl()
        {
            InitializeComponent();
            _dictGuidToControl = new Dictionary<string, Control>();
        }

        public void ClearAll()
        {
            pnlDetail.ClientArea.Controls.Clear();

            // The removed panels are disposed, so the one last shown is no longer the active one.
            foreach (Control ctrl in _dictGuidToControl.Values)
            {
                ctrl.Dispose();
            }
            _activeControl = null;
            _dictGuidToControl.Clear();
        }

        public void LoadData( BaseAccountData data, 
            UltraExplorerBarItem item)
        {
            // The current panel is hidden first. If the same item is reloaded, it is hidden and
            // then shown again.
            if( _activeControl != null )
            {
                _activeControl.Visible = false;                
            }

            // create control if it does not exist
            if( _dictGuidToControl.ContainsKey( data.Guid) == false)
            {
                // create detail account item control
                UserControl ctrl = CreateDetailControl(data, item);
                pnlDetail.ClientArea.Controls.Add(ctrl);
                ctrl.Dock = DockStyle.Fill;
                _dictGuidToControl.Add(data.Guid, ctrl);
            }

            _activeControl = _dictGuidToControl[data.Guid];
            _activeControl.Visible = true;           
        }

        public void DeleteData(BaseAccountData data)
        {
            // hide associated control
            if (_dictGuidToControl.ContainsKey(data.Guid))
            {
                // The panel stays in the map and in the panel collection and is only hidden.
                _dictGuidToControl[data.Guid].Visible = false;
            }
        }

        #region Helpers

        /// <summary>
        /// Only ItemData gets a panel. Any other data yields null.
        /// </summary>
        private UserControl CreateDetailControl(BaseData data, UltraExplorerBarItem item )
        {
            ItemData itemData = data as ItemData;
            if (itemData == null)
                return null;


            // create detail account item user control
            AccountDetailItemUserCtrl ctrl = new AccountDetailItemUserCtrl(item);            
            // The Tag keeps the data the panel was built for.
            ctrl.Tag = data;

            // create item controls for display and edit
            ctrl.InitializeControls( AccountDataManager.GetInstance().AccountGroupData[itemData.Group].LayoutDataMgr );

            return ctrl;
        }

        public void RefreshItemControls(GroupData grpData)
        {
            AccountDetailItemUserCtrl ctrl = null;

            // refresh related item controls that contain removed custom fields
            foreach (ItemData data in grpData.ItemDataList)
            {
                // Items marked Deleted are skipped.
                if (data.RowState == BaseAccountData.enumRowState.Deleted )
                    continue;

                // created?
                if (_dictGuidToControl.ContainsKey(data.Guid))
                {
                    ctrl = _dictGuidToControl[data.Guid] as AccountDetailItemUserCtrl;
                    // Only panels that already exist are rebuilt. Others use the current layout
                    // when CreateDetailControl first builds them.
                    ctrl.InitializeControls(grpData.LayoutDataMgr);

                    // Only the visible panel is resized here. A hidden one is laid out when
                    // it is shown.
                    if (_activeControl == ctrl)
                        ctrl.ResizeControl();                    
                }
            }
        }

        #endregion
    }
}
