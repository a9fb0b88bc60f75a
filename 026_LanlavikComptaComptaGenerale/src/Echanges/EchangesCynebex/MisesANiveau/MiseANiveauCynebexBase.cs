#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.MisesANiveau
{
    /// <summary>
    /// Classe de base pour les mises à niveau des données importées.
    /// </summary>
    /// <typeparam name="TDefinition">Classe parmi les définitions de fiches écritures.</typeparam>
    public abstract class MiseANiveauCynebexBase<TDefinition> :DataTransferUpdaterBase<TDefinition, NotificationEchangesPrest>
        where TDefinition : class
    {
        #region Propriétés

        /// <summary>
        /// Set only by the constructor that takes a provider. With the other constructor it stays
        /// null.
        /// </summary>
        protected IFournisseurDonneesEchangeCynebex Fournisseur { get; private set; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition">Paramètres nécessaires à la mise à niveau.</param>
        /// <param name="fournisseur">Fournisseur de données des échanges Cynebex.</param>
        protected MiseANiveauCynebexBase(TDefinition definition, IFournisseurDonneesEchangeCynebex fournisseur)
                        : base(definition)
        {
            Fournisseur=fournisseur;
        }

        /// <summary>
        /// This constructor leaves Fournisseur null. Derived classes using it must not call the
        /// provider.
        /// </summary>
        protected MiseANiveauCynebexBase(TDefinition definition)
            :base(definition)
        {
            
        }

        #endregion
    }
}
