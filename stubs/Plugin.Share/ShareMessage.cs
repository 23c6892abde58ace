// Stand-in for the Plugin.Share package (Plugin.Share.Abstractions): only the members this app calls.
namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }
    }
}
