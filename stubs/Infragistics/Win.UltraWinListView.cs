// Stand-in for the Infragistics control suite: written from this project's callers only.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>
    /// A list view of large icons, one per item, showing each item's Appearance.Image (the text
    /// area is off). ItemSelectionChanged is raised on every change of the selection, with the
    /// items selected after it.
    /// </summary>
    public class UltraListView : ListView, ISupportInitialize
    {
        public UltraListView()
        {
            MultiSelect = false;
            LargeImageList = new ImageList();
            LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            ViewSettingsIcons = new UltraListViewIconsSettings(LargeImageList);
            Items = new UltraListViewItemsCollection(base.Items, LargeImageList);
        }

        /// <summary>
        /// BorderStyle is only stored and never drawn here, unlike Infragistics, where it sets the
        /// control's border.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public UltraListViewIconsSettings ViewSettingsIcons { get; private set; }
        public new UltraListViewItemsCollection Items { get; private set; }

        public new event ItemSelectionChangedEventHandler ItemSelectionChanged;

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            List<UltraListViewItem> selected = new List<UltraListViewItem>();
            foreach (ListViewItem item in SelectedItems)
                selected.Add((UltraListViewItem)item);
            if (ItemSelectionChanged != null)
                ItemSelectionChanged(this, new ItemSelectionChangedEventArgs(selected.AsReadOnly()));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraListViewIconsSettings
    {
        private readonly ImageList _images;

        internal UltraListViewIconsSettings(ImageList images)
        {
            _images = images;
        }

        public Size ImageSize
        {
            get { return _images.ImageSize; }
            set { _images.ImageSize = value; }
        }

        public TextAreaAlignment TextAreaAlignment { get; set; }
    }

    public enum TextAreaAlignment { Off }

    public class UltraListViewItemsCollection
    {
        private readonly ListView.ListViewItemCollection _items;
        private readonly ImageList _images;

        internal UltraListViewItemsCollection(ListView.ListViewItemCollection items, ImageList images)
        {
            _items = items;
            _images = images;
        }

        public void Add(UltraListViewItem item)
        {
            // The image is copied into the image list once at Add, so a later change to
            // Appearance.Image leaves the icon as it was. Infragistics draws the appearance's
            // current image.
            Image image = item.Appearance.Image as Image;
            if (image != null)
            {
                _images.Images.Add(image);
                item.ImageIndex = _images.Images.Count - 1;
            }
            _items.Add(item);
        }
    }

    /// <summary>
    /// An item holding a data value; its sub-item values, when given, become its sub-items.
    /// </summary>
    public class UltraListViewItem : ListViewItem
    {
        public UltraListViewItem(object value, object[] subItemValues, Appearance appearance)
        {
            Value = value;
            Appearance = appearance ?? new Appearance();
            if (subItemValues != null)
                foreach (object subItemValue in subItemValues)
                    SubItems.Add(System.Convert.ToString(subItemValue));
        }

        public object Value { get; private set; }
        public Appearance Appearance { get; private set; }
    }

    public class ItemSelectionChangedEventArgs : System.EventArgs
    {
        internal ItemSelectionChangedEventArgs(ReadOnlyCollection<UltraListViewItem> selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public ReadOnlyCollection<UltraListViewItem> SelectedItems { get; private set; }
    }

    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
}
