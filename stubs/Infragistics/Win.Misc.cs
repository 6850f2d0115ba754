// Stand-in for the Infragistics control suite: written from this project's callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A panel whose child controls go in its ClientArea, which fills it.
    /// </summary>
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel();
            ClientArea.Dock = DockStyle.Fill;
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; private set; }
    }

    /// <summary>
    /// A splitter resizing the control docked beside it (docked left unless told otherwise).
    /// </summary>
    public class UltraSplitter : Splitter
    {
        public int RestoreExtent { get; set; }
        public CollapseUIType CollapseUIType { get; set; }
    }

    public enum CollapseUIType { None }

    public class UltraLabel : Label
    {
        /// <summary>
        /// Space around the text, set by designer code only. Kept; it does nothing.
        /// </summary>
        public new Size Padding { get; set; }
    }

    public class UltraButton : Button
    {
    }

    /// <summary>
    /// A button showing Appearance.Image that drops down the PopupItemProvider's control under
    /// itself when clicked; a second click or CloseUp hides it again.
    /// </summary>
    public class UltraDropDownButton : Button
    {
        public UltraDropDownButton()
        {
            Appearance = new Appearance();
            Appearance.ImageChanged += delegate
            {
                Image image = Appearance.Image as Image;
                Image = (image == null || ImageSize.IsEmpty) ? image : new Bitmap(image, ImageSize);
            };
        }

        public Appearance Appearance { get; private set; }
        public Size ImageSize { get; set; }
        public string PopupItemKey { get; set; }
        public UltraPopupControlContainer PopupItemProvider { get; set; }
        public SplitButtonDisplayStyle Style { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            Control popup = PopupItemProvider == null ? null : PopupItemProvider.PopupControl;
            if (popup == null)
                return;
            if (popup.Visible)
            {
                CloseUp();
                return;
            }

            if (popup.Parent == null)
                FindForm().Controls.Add(popup);
            popup.Location = popup.Parent.PointToClient(PointToScreen(new Point(0, Height)));
            popup.BringToFront();
            popup.Visible = true;
            popup.Focus();
        }

        /// <summary>
        /// Hides the dropped-down control.
        /// </summary>
        public void CloseUp()
        {
            if (PopupItemProvider != null && PopupItemProvider.PopupControl != null)
                PopupItemProvider.PopupControl.Visible = false;
        }
    }

    public enum SplitButtonDisplayStyle { Image }

    /// <summary>
    /// Names the control a drop-down button shows as its popup.
    /// </summary>
    public class UltraPopupControlContainer : Component
    {
        public UltraPopupControlContainer(IContainer container)
        {
            container.Add(this);
        }

        public Control PopupControl { get; set; }
    }
}
