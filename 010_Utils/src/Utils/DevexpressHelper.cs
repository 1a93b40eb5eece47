namespace Utils
{
    public static class DevexpressHelper
    {
        /// <summary>
        /// Gives a DotNetBar button the library's image named as the button, when there is one.
        /// </summary>
        public static void SetButtonXImage(DevComponents.DotNetBar.ButtonX button)
        {
            button.Image = LorriNo.Properties.Resource.ResourceManager.GetObject(button.Name) as System.Drawing.Image ?? button.Image;
        }
    }
}
