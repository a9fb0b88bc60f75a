namespace Lanlavik.MaintenanceService.CopiedServiceModel
{
    /// <summary>
    /// Algorithme de compression des messages du service de maintenance.
    /// </summary>
    public enum CompressionType
    {
        Deflate,
        GZip
    }
}
