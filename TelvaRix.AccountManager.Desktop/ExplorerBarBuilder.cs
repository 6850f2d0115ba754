using Infragistics.Win.UltraWinExplorerBar;
using TelvaRix.AccountManager.Data;

namespace TelvaRix.AccountManager.Desktop
{
    /// <summary>
    /// Fills the dashboard's explorer bar from the account data: a group per group, an item per
    /// item, each with its data in the Tag as the dashboard's menu commands expect.
    /// </summary>
    public class ExplorerBarBuilder
    {
        #region Public Methods

        /// <summary>
        /// Replaces whatever the bar shows. Groups and items marked Deleted are left out.
        /// </summary>
        public void Build(UltraExplorerBar expBar, AccountDataManager mgr)
        {
            expBar.Groups.Clear();

            foreach (GroupData grpData in mgr.AccountGroupData.Values)
            {
                if (grpData.RowState == BaseAccountData.enumRowState.Deleted)
                    continue;

                // The same style and Tag as a group added by OnNewGroup.
                UltraExplorerBarGroup group = expBar.Groups.Add();
                group.Settings.Style = GroupStyle.LargeImagesWithText;
                group.Text = grpData.Title;
                group.Tag = grpData;

                foreach (ItemData itemData in grpData.ItemDataList)
                {
                    if (itemData.RowState == BaseAccountData.enumRowState.Deleted)
                        continue;

                    // Every item shows its group's image, as in OnNewItem.
                    UltraExplorerBarItem item = group.Items.Add();
                    item.Settings.AppearancesLarge.Appearance.Image = ImageDataManager.GetInstance().GetImageById(grpData.Image);
                    item.Text = itemData.Title;
                    item.Tag = itemData;
                }
            }
        }

        #endregion
    }
}
