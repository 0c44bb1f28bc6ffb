/*
 * Holds decimal codes for choosing an XMP profile; custom is 1, so numbered profiles sit one above
 * their number.
 */
namespace BravaRex.Common
{
    public class XmpControlConstants
    {
        public const decimal Profile1SelectValue = 2;
        public const decimal Profile2SelectValue = 3;
        public const decimal CustomProfileSelectValue = 1;
        public const decimal DefaultProfileSelectValue = 0;
        public XmpControlConstants()
        {

        }
    }
    
    
}
