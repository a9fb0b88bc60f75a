using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Regroupement des comptes d'une balance.
    /// </summary>
    [DataContract]
    public class RegroupementBalance
    {
        /// <summary> Mode de détail des comptes centralisateurs. </summary>
        [DataMember]
        public ModeSelectionPartielleBalance ModeDetailCentralisateur { get; set; }
    }
}
