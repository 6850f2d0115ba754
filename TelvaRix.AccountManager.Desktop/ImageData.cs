using System.Drawing;

namespace TelvaRix.AccountManager.Desktop
{
    /// <summary>
    /// One icon a group can show; a group keeps only its Id (GroupData.Image).
    /// </summary>
    public class ImageData
    {
        public int Id { get; set; }
        public Image Icon { get; set; }
    }
}
