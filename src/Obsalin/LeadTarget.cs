namespace Obsalin
{
    /// <summary>
    /// An ad found on a list page, whose user is read later.
    /// </summary>
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string UserId { get; set; }
    }
}
