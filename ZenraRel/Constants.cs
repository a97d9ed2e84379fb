/*
 * Holds integer codes 0 through 5 for texture states, each distinct, so states can be stored and
 * compared as ints.
 */
namespace ZenraRel
{
    public static class Constants
    {
        public static class TextureState
        {
            public const int MISSING = 0;
            public const int DISABLED_XREF = 1;
            public const int SKIPPED = 2;
            public const int OK = 3;
            public const int FOUND = 4;
            public const int UNKNOWN = 5;
        }
    }
}
