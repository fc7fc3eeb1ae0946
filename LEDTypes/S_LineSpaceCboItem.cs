/*
 * Line-spacing choice for a list, pairing the shown text with its LineSpaceType; ToString returns
 * the text.
 */
namespace LEDTypes
{
    public struct S_LineSpaceCboItem
    {
        public string text;

        public LineSpaceType type;

        public S_LineSpaceCboItem(string text, LineSpaceType type)
        {
            this.text = text;
            this.type = type;
        }

        public override string ToString()
        {
            return this.text;
        }
    }
}
