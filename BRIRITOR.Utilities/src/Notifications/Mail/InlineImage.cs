/*
 * A File used as an inline image; it adds nothing to File.
 */
namespace BRIRITOR.Utilities.Notifications.Mail
{
    public class InlineImage : File
    {
    }
}
