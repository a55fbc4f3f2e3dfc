/*
 * Declares an empty class with no members.
 */
namespace Obsalin
{
    public class StarpropertyUserImages
    {
    }
}
