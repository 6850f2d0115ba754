using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace TelvaRix.AccountManager.Desktop
{
    /// <summary>
    /// The group icons shipped in ImageDataManager.resx as Image0, Image1, ...; an icon's Id is
    /// its number, so a new group's Image 0 is the first.
    /// </summary>
    public class ImageDataManager
    {
        #region Private Member

        private static ImageDataManager _instance = null;

        #endregion

        #region Public Member

        public List<ImageData> ImageDataList { get; private set; }

        #endregion

        #region Static Member

        public static ImageDataManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ImageDataManager();
            }
            return _instance;
        }

        #endregion

        #region Construction

        private ImageDataManager()
        {
            this.ImageDataList = new List<ImageData>();

            ResourceManager resources = new ResourceManager(typeof(ImageDataManager));
            Image icon;
            while ((icon = resources.GetObject("Image" + this.ImageDataList.Count) as Image) != null)
            {
                this.ImageDataList.Add(new ImageData { Id = this.ImageDataList.Count, Icon = icon });
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Null for an id with no icon.
        /// </summary>
        public Image GetImageById(int id)
        {
            ImageData data = this.ImageDataList.Find(img => img.Id == id);
            return data == null ? null : data.Icon;
        }

        #endregion
    }
}
