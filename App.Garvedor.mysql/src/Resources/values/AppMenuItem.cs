/*
 * An immutable menu entry: an id plus three integer ids named for image, caption and description
 * resources, all set once by the constructor.
 */
namespace App.Garvedor.mysql.Resources.values
{
    public class AppMenuItem
    {
        public AppMenuItem(int id, int imgeResourceId, int captionResourceId, int descriptionResourceId)
        {
            Id = id;
            ImgeResourceId = imgeResourceId;
            CaptionResourceId = captionResourceId;
            DescriptionResourceId = descriptionResourceId;
        }

        public int Id { get; }
        public int ImgeResourceId { get; }
        public int CaptionResourceId { get; }
        public int DescriptionResourceId { get; }
    }
}
