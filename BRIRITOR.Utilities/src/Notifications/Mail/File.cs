/*
 * Abstract base holding a named, typed file payload as string Data.
 */
namespace BRIRITOR.Utilities.Notifications.Mail
{
    public abstract class File
    {
        public string Data { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }
    }
}
