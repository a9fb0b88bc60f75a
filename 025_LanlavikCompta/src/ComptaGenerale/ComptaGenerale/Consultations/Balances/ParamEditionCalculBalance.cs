using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Encapsule les parametres necessaires pour faire le calcul et valider le calcul de balance
    /// </summary>
    [MessageContract()]
    public class ParamEditionCalculBalance
    {
        #region Properties

        /// <summary>
        /// Nom de la table de resultat du calcul de la balance
        /// </summary>
        [MessageHeader()]
        public string NomTableResultatCalculBalance { get; set; }

        /// <summary>
        /// Nom de la table qui contient la liste des comptes candidats
        /// </summary>
        [MessageHeader()]
        public string NomTableComptesCanditats { get; set; }

        /// <summary>
        /// Contient les noms des tables pour y stocker les syntheses d'iterations
        /// </summary>
        [MessageHeader()]
        public List<string> ListeNomIteration { get; set; }

        #endregion
    }
}
