/*
 * Declares a callback that receives a changed title string.
 */
namespace TelvaRix.Checkmark.UI.Desktop
{
    public interface IPropertyChangedCallback
    {
        void OnTitleChanged(string strTitle);
    }
}
