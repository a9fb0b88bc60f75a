/*
 * Enumerations for call types, the user impact of exceptions, counter read modes, trace line
 * placement, trace levels and collected user environment facts, all with explicit values.
 */
namespace Lanlavik.Diagnostics
{
    public enum CallType
    {
        Event = 0,
        Method = 1,
        Command = 2
    }

    public enum ExceptionUserImpact
    {
        Unknown = 0,
        Silent = 1,
        DialogBoxForEndpointNotFound = 2,
        ApplicationContinuedAfterDialogBox = 3,
        ApplicationTerminatedAfterDialogBox = 4
    }

    internal enum ObtainDataMode
    {
        NextValue = 0,
        RawValue = 1,
        DifferentialValue = 2
    }

    public enum TraceAppendLineMode
    {
        InLine = 0,
        Begin = 1,
        End = 2
    }

    /// <summary>
    /// Levels rise with verbosity, so a check such as level &lt;= Warning admits Error and Warning
    /// and excludes Verbose.
    /// </summary>
    public enum TraceLevel
    {
        Error = 0,
        Warning = 1,
        Verbose = 2
    }

    /// <summary>
    /// Values run from 0 to 16 without gaps.
    /// </summary>
    internal enum UserEnvironmentInformation
    {
        TotalMemory = 0,
        AvailableMemory = 1,
        CpuNames = 2,
        DiskDrive = 3,
        LogicalDrive = 4,
        BiosSerialNumber = 5,
        IpAddress = 6,
        OSVersion = 7,
        IsUacEnabled = 8,
        IsUserAdmin = 9,
        ClientInstalled = 10,
        ServiceInstalled = 11,
        DatabaseInstalled = 12,
        ModelId = 13,
        WordVersion = 14,
        ExcelVersion = 15,
        InstallDate = 16
    }
}
