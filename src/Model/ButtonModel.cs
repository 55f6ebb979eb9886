/*
 * Stores a button's position and size as four public float fields.
 */
namespace PCtool.Model
{
    public class ButtonModel
    {
        public float FltLocationX;
        public float FltLocationY;
        public float FltSizeHeight;
        public float FltSizeWidth;
    }
}
