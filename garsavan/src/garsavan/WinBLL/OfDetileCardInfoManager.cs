/*
 * Declares an empty public class that has no members and no behavior.
 */
namespace garsavan.WinBLL
{
    public class OfDetileCardInfoManager
    {
    }
}
