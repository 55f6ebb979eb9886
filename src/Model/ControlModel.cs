/*
 * Stores a generic control's position and size as four public floats.
 */
namespace PCtool.Model
{
    public class ControlModel
    {
        public float FltLocationX;
        public float FltLocationY;
        public float FltSizeHeight;
        public float FltSizeWidth;
    }
}
