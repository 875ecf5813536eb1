/*
 * An empty public class that declares one type in the ServerBLL namespace.
 */
namespace ServerBLL
{
    public class BllPlaceholder
    {
    }
}
