using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    /// <summary>
    /// Classe de constantes de la table EchangeCaisse,
    /// le nom des colonnes de la table est le même que le nom des propriétés de l'objet EchangeCaisse
    /// </summary>
    public class EchangeCaisse
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "Caisse"; } }
        /// <summary>
        /// Nom du conteneur dans le FluxComptable
        /// </summary>
        public virtual string NomConteneur { get { return "Caisse"; } }
        /// <summary>
        /// Nom de l'entité
        /// </summary>
        public virtual string NomEntite { get { return "EntiteCaisse"; } }

        /// <summary>
        /// Id de la caisse
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(System.Guid)); } }
        /// <summary>
        /// Code du compte transitoire
        /// </summary>
        public virtual DataColumn CodeCptTransitoire { get { return new DataColumn("CodeCptTransitoire", typeof(System.String)); } }
        /// <summary>
        /// Code du journal associé
        /// </summary>
        public virtual DataColumn CodeJournalAssocie { get { return new DataColumn("CodeJournalAssocie", typeof(System.String)); } }
        /// <summary>
        /// Libelle
        /// </summary>
        public virtual DataColumn Libelle { get { return new DataColumn("Libelle", typeof(System.String)); } }
        /// <summary>
        /// Etat actif
        /// </summary>
        public virtual DataColumn EstActif { get { return new DataColumn("EstActif", typeof(System.Boolean)); } }
        /// <summary>
        /// Etat ouvert le lundi
        /// </summary>
        public virtual DataColumn EstOuvertLundi { get { return new DataColumn("EstOuvertLundi", typeof(System.Boolean)); } }
        /// <summary>
        /// Etat ouvert le mardi
        /// </summary>
        public virtual DataColumn EstOuvertMardi { get { return new DataColumn("EstOuvertMardi", typeof(System.Boolean)); } }
        /// <summary>
        /// Etat ouvert le mercredi
        /// </summary>
        public virtual DataColumn EstOuvertMercredi { get { return new DataColumn("EstOuvertMercredi", typeof(System.Boolean)); } }
        /// <summary>
        /// Etat ouvert le jeudi
        /// </summary>
        public virtual DataColumn EstOuvertJeudi { get { return new DataColumn("EstOuvertJeudi", typeof(System.Boolean)); } }
        /// <summary>
        /// Etat ouvert le vendredi
        /// </summary>
        public virtual DataColumn EstOuvertVendredi { get { return new DataColumn("EstOuvertVendredi", typeof(System.Boolean)); } }
        /// <summary>
        /// Etat ouvert le samedi
        /// </summary>
        public virtual DataColumn EstOuvertSamedi { get { return new DataColumn("EstOuvertSamedi", typeof(System.Boolean)); } }
        /// <summary>
        /// Etat ouvert le dimanche
        /// </summary>
        public virtual DataColumn EstOuvertDimanche { get { return new DataColumn("EstOuvertDimanche", typeof(System.Boolean)); } }
        /// <summary>
        /// NoOrdre
        /// </summary>
        public virtual DataColumn NoOrdre { get { return new DataColumn("NoOrdre", typeof(System.Int32)); } }
        /// <summary>
        /// DoitSaisirDepense
        /// </summary>
        public virtual DataColumn DoitSaisirDepense { get { return new DataColumn("DoitSaisirDepense", typeof(System.Boolean)); } }
        /// <summary>
        /// DoitSaisirApport
        /// </summary>
        public virtual DataColumn DoitSaisirApport { get { return new DataColumn("DoitSaisirApport", typeof(System.Boolean)); } }
        /// <summary>
        /// DoitSaisirSortie
        /// </summary>
        public virtual DataColumn DoitSaisirSortie { get { return new DataColumn("DoitSaisirSortie", typeof(System.Boolean)); } }
        /// <summary>
        /// EstCoffre
        /// </summary>
        public virtual DataColumn EstCoffre { get { return new DataColumn("EstCoffre", typeof(System.Boolean)); } }
        /// <summary>
        /// CoffreAssocieId
        /// </summary>
        public virtual DataColumn CoffreAssocieId { get { return new DataColumn("CoffreAssocieId", typeof(System.Guid)); } }
    }
}
