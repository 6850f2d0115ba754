// Stand-in for the Infragistics control suite: written from this project's callers only.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// Look of an element. Designer code sets these; the stand-in keeps them and only the Image
    /// is shown, by the controls that have one.
    /// </summary>
    public class Appearance
    {
        public Appearance()
        {
            FontData = new FontData();
        }

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public FontData FontData { get; private set; }
        public object Image
        {
            get { return _image; }
            set { _image = value; ImageChanged?.Invoke(this, EventArgs.Empty); }
        }

        private object _image;

        /// <summary>
        /// Raised when Image is set, so the control showing it can refresh.
        /// </summary>
        internal event EventHandler ImageChanged;
    }

    public class FontData
    {
        public string BoldAsString { get; set; }
    }

    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Raised }

    public enum GradientStyle { Default, None, Horizontal, Vertical }

    public enum GradientAlignment { Default, Element }

    public enum TextTrimming { Default, EllipsisCharacter }

    public enum HeaderStyle { Default, XPThemed, WindowsXPCommand }

    public enum ButtonDisplayStyle { Always, Never }
}
