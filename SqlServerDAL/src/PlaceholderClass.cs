/*
 * Declares an empty public class with no members or behavior.
 */
namespace SqlServerDAL
{
    public class PlaceholderClass
    {
    }
}
