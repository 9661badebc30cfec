namespace BehaviorManager.utils
{
    /// <summary>
    /// The kinds of media that FileUtils.BrowseForMedia can browse for.
    /// </summary>
    public enum MediaType
    {
        PIC
    }

    public class ImageUtils
    {
        /// <summary>
        /// Filter of the open dialogs that browse for an image.
        /// </summary>
        public const string ImagesFilter = "Image Files (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All Files (*.*)|*.*";
    }
}
