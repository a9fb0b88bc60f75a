using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Niveau d'une violation d'un <see cref="SimpleBusinessResultV2"/>.
    /// </summary>
    [DataContract]
    public enum SimpleViolationLevelV2
    {
        [EnumMember]
        Error,

        [EnumMember]
        Warning
    }
}
