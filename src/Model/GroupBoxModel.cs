/*
 * Stores a group box's position and size as four public float fields.
 */
namespace PCtool.Model
{
    public class GroupBoxModel
    {
        public float FltLocationX;
        public float FltLocationY;
        public float FltSizeHeight;
        public float FltSizeWidth;
    }
}
