namespace Obsalin
{
    public class StarpropertyUser
    {
        public StarpropertyUser data { get; set; }
    }
}
