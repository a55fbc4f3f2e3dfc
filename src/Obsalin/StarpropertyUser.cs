/*
 * Outer wrapper whose only member, data, holds one StarpropertyUserData.
 */
namespace Obsalin
{
    public class StarpropertyUser
    {
        public StarpropertyUserData data { get; set; }
    }
}
