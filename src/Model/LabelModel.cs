/*
 * Stores only a label's position; unlike the other layout models it has no size fields.
 */
namespace PCtool.Model
{
    public class LabelModel
    {
        public float FltLocationX;
        public float FltLocationY;
    }
}
