using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtre des comptes d'une balance par comptes centralisateurs.
    /// </summary>
    [DataContract]
    public class FiltreCptCentralisateurBalance : FiltreCompteBalance
    {
        /// <summary> Mode de sélection des comptes centralisateurs. </summary>
        [DataMember]
        public ModeSelectionPartielleBalance FiltreComptesCentralisateur { get; set; }

        /// <summary> Comptes centralisateurs retenus en sélection partielle. </summary>
        [DataMember]
        public List<string> ListeCptCentralisateur { get; set; }
    }
}
