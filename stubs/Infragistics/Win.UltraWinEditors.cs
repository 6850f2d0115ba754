// Stand-in for the Infragistics control suite: written from this project's callers only.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A text box raising ValueChanged on each change of its text.
    /// </summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public event EventHandler ValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A date and time picker whose Value is null when empty (shown blank) or the DateTime.
    /// MaskInput "{time}" edits the time of day; FormatString, when set, is the display format.
    /// ValueChanged is raised whenever Value changes, to or from null too.
    /// </summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private bool _empty;
        private string _maskInput;
        private string _formatString;
        private ButtonDisplayStyle _spinButtonDisplayStyle = ButtonDisplayStyle.Never;

        public UltraDateTimeEditor()
        {
            Format = DateTimePickerFormat.Custom;
            ApplyFormat();
        }

        public new object Value
        {
            get { return _empty ? null : (object)base.Value; }
            set
            {
                if (value == null)
                {
                    if (_empty)
                        return;
                    _empty = true;
                    ApplyFormat();
                    base.OnValueChanged(EventArgs.Empty);
                    return;
                }

                DateTime date = (DateTime)value;
                bool raise = _empty && base.Value == date;
                // A different date raises ValueChanged through OnValueChanged below.
                base.Value = date;
                if (raise)
                    OnValueChanged(EventArgs.Empty);
            }
        }

        public DateTime DateTime
        {
            get { return base.Value; }
            set { base.Value = value; }
        }

        public string MaskInput
        {
            get { return _maskInput; }
            set { _maskInput = value; ApplyFormat(); }
        }

        public string FormatString
        {
            get { return _formatString; }
            set { _formatString = value; ApplyFormat(); }
        }

        /// <summary>
        /// Always shows up-down buttons in place of the calendar drop-down.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle
        {
            get { return _spinButtonDisplayStyle; }
            set { _spinButtonDisplayStyle = value; ShowUpDown = value == ButtonDisplayStyle.Always; }
        }

        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        protected override void OnValueChanged(EventArgs e)
        {
            _empty = false;
            ApplyFormat();
            base.OnValueChanged(e);
        }

        private void ApplyFormat()
        {
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            if (_empty)
                CustomFormat = " ";
            else if (!string.IsNullOrEmpty(_formatString))
                CustomFormat = _formatString;
            else
                CustomFormat = _maskInput == "{time}" ? info.ShortTimePattern : info.ShortDatePattern;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
