using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.MisesANiveau
{
    /// <summary>
    /// Cette classe est la classe de base pour les Mises à niveau d'une ligne Cynebex paramétrée en base
    /// </summary>
    public abstract class MiseANiveauEchangeCynebexBase : MiseANiveauCynebexBase<DefinitionEchangeCynebex>
    {
        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="fournisseur">Le fournisseur de données de l'échange</param>
        /// <param name="definition">La définition de l'échange</param>
        protected MiseANiveauEchangeCynebexBase(IFournisseurDonneesEchangeCynebex fournisseur, DefinitionEchangeCynebex definition)
        : base(definition, fournisseur)
        {
        }
        #endregion

        #region Méthode abstraite

        /// <summary>
        /// Mettre à niveau le conteneur
        /// </summary>
        /// <param name="conteneur">Le conteneur à mettre à niveau</param>
        /// <returns>Le résultat de la mise à niveau</returns>
        protected abstract BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur);


        #endregion

        #region Méthode protégées
        /// <summary>
        /// Mettre à jour le conteneur
        /// </summary>
        /// <param name="container">L'instance du conteneur à mettre à jour</param>
        protected sealed override void UpdateContainer(IDataTransferContainer container)
        {
            // The upgrade result is pushed to the notification stream in place of being returned,
            // since the overridden method returns nothing.
            NotificationEchangesPrest essai = new NotificationEchangesPrest();
            essai.BusinessResult = this.MettreANiveauConteneur(container);
            // Subscribers get exactly one notification per container upgrade, sent after
            // MettreANiveauConteneur returns; if it throws, nothing is sent.
            Notifiable.OnNext(essai);
        }
        #endregion
    }
}
