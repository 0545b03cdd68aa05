namespace MetroTwit.Extensibility.Models
{
    /// <summary>
    /// The request that MetroTwit hands to an IImageUploadService.
    /// </summary>
    public class ImageUploadRequest
    {
    }
}
