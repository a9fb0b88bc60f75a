using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Base d'une mise à niveau instanciée pour un type collaboratif (demande de saisie ou mise à jour de référentiels par le prestataire)
    /// </summary>
    /// <remarks>
    /// Les classes dérivées auront toutes en commun que le format est mal défini :
    /// 
    /// Pour parer à l'absence d'indication sur le type de l'ecriture collaborative (validation demande de saisie ou modification de compte par exemple), la réflexion a abouti
    /// à utiliser le nom des noeuds dans l'entêtes du fichier, nous ne pouvons tous les exploiter donc l'exploitation est assez lourde dans la classe de mise à niveau.
    /// 
    /// De plus la partie conteneur contient une table mappée sur l'entrepot de donnée que nous devons vider
    /// => Cette raison en est d'autant plus une : les modifications du commercial envoyées la première depuis la caisse sont donc perdues
    /// </remarks>
    public abstract class MiseANiveauFormatV13CollaboratifEchangePrest : MiseANiveauFormatV13EchangePrestBase
    {
        #region Propriétés
        /// <summary>
        /// Conteneur des données.
        /// Cet objet est susceptible d'évoluer selon les besoins de la mise à niveau.
        /// Mais il doit permettre d'accéder aux différents champs, faire le lien parent/enfant entre les objets comme il le faut et gérer les erreurs des lignes.
        /// </summary>
        protected EntrepotDonneesEchangePrest EntrepotDonnees
        {
            // Set only by the constructor.
            get;
            private set;
        }
        #endregion
        #region Constructeur
        /// <summary>
        /// The data store is kept as given and shared with derived classes through EntrepotDonnees;
        /// this base neither creates nor clears it.
        /// </summary>
        protected MiseANiveauFormatV13CollaboratifEchangePrest(IFournisseurDonneesEchangePrest fournisseur, Parametrages.DefinitionFormatV13EchangePrest definition, EntrepotDonneesEchangePrest entrepotDonnees): base(fournisseur,definition)
        {
            // Assigned before any derived constructor body runs, so derived classes can use it
            // right away.
            EntrepotDonnees = entrepotDonnees;
        }
        #endregion

        #region Méthode asbtraites
        /// <summary>
        /// Méthode appelée pour mettre à niveau le conteneur.
        /// </summary>
        protected abstract override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur);
        #endregion
    }
}
