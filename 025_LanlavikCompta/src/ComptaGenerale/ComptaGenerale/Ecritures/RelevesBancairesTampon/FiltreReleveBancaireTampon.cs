using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant les critères de filtre utilisés lors d'une recherche d'opération tampon
    /// </summary>
    [DataContract]
    public class FiltreReleveBancaireTampon
    {
        #region Constructeur

        /// <summary>
        /// Both dates are non-nullable, so an unset filter carries DateTime.MinValue bounds.
        /// </summary>
        public FiltreReleveBancaireTampon()
        {}
        #endregion

        #region Attributs

        #region FiltreReleveBancaireTampon

        /// <summary>
        /// Date de début 
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Etat de l'affectation du compte
        /// </summary>
        [DataMember]
        public TypeAffectationCompteBancaireTampon Affectation { get; set; }

        /// <summary>
        /// Précise s'il faut remonter les opérations rigurouses ou 
        /// les opérations cassées (on ne met à jour les opérations tampons d'un compte que si toutes les 
        /// opérations sont rigoureuses)
        /// </summary>
        [DataMember]
        public TypeEtatReleveBancaireTampon LigneRejeter { get; set; } 
        #endregion

        #endregion
    }
}
