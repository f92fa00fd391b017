namespace Holders
{
    /// <summary>
    /// The string table of part 003. Its texts are not in the repository and none is decoded or
    /// guessed: every read returns "#" followed by the offset, the same for both accessor names,
    /// so texts stay distinct, and equal where the code compares the same offset.
    /// </summary>
    public static class ResourceStrings
    {
        public static string Get(int offset)
        {
            return "#" + offset;
        }

        public static string GetString(int offset)
        {
            return Get(offset);
        }
    }
}
