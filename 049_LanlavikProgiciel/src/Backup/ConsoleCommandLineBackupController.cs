namespace Lanlavik.Progiciel.Backup
{
    /// <summary>
    /// Console command line backup controller.
    /// </summary>
    public class ConsoleCommandLineBackupController : CommandLineBackupController
    {
    }
}
