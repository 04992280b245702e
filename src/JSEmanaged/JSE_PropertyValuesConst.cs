/*
 * Holds default paper width 8.5 and height 11 as double constants.
 */
using JSEmanaged;
namespace JSEmanaged
{
    public class JSE_PropertyValuesConst
    {
        public const double DefaultWidth = 8.5;
        public const double DefaultHeight = 11;
    }
}
