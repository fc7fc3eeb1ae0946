/*
 * Holds an effect's display name, its code and its clear-type names; lists that show items through
 * ToString display the name.
 */
namespace LEDTypes
{
    public struct S_Effects
    {
        public string effectName;
        public int effectCode;
        public string[] clearTypes;

        public override string ToString()
        {
            return effectName;
        }

        public S_Effects(string name, int code, string[] types)
        {
            this.effectName = name;
            this.effectCode = code;
            this.clearTypes = types;
        }
    }
}
