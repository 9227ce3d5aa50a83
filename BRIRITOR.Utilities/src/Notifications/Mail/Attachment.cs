/*
 * A File sent as an attachment; it adds no members to File.
 */
namespace BRIRITOR.Utilities.Notifications.Mail
{
    public class Attachment : File
    {
    }
}
