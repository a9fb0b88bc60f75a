using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Services.Management
{
    /// <summary>
    /// Action proposée par un message du tableau de bord.
    /// </summary>
    [DataContract]
    public class DashBoardActionV1
    {
        [DataMember]
        public int ActionId { get; set; }

        [DataMember]
        public string ActionTypeId { get; set; }

        [DataMember]
        public string Arguments { get; set; }

        [DataMember]
        public string Title { get; set; }
    }
}
