namespace TelvaRix.Interfaces
{
    /// <summary>
    /// A product's desktop as the host window drives it: open a file, save it, and close it
    /// (false when the user cancels the close).
    /// </summary>
    public interface IDesktopWindow
    {
        void OpenDB(string strFile);
        void SaveDB();
        bool CloseDB();
    }
}
