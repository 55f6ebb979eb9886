/*
 * Stores a check box's position and size as public float fields.
 */
namespace PCtool.Model
{
    public class CheckBoxModel
    {
        public float FltLocationX;
        public float FltLocationY;
        public float FltSizeHeight;
        public float FltSizeWidth;
    }
}
