/*
 * INI dialect choices and the kind of an INI entry: section, key or empty.
 */
namespace Lanlavik.IO
{
    public enum IniFileType
    {
        Standard = 0,
        PythonStyle = 1,
        SambaStyle = 2,
        MysqlStyle = 3,
        WindowsStyle = 4,
        SetupModeleStyle = 5
    }

    public enum IniType
    {
        Section = 0,
        Key = 1,
        Empty = 2
    }
}
