namespace Obsalin
{
    /// <summary>
    /// One agent's contact lead, made from the user data of an ad.
    /// </summary>
    public class Lead
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }
}
