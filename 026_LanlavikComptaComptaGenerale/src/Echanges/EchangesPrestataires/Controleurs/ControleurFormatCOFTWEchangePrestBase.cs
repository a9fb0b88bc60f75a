/*
 * Narrows the exchange controller base to the COFTW format definition and adds a shared
 * EntrepotDonneesEchangePrest, where derived controllers record rejected line positions and
 * journal ids for later steps. Only the three-argument constructor sets that store.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Classe de contrôle des rejets pour echanges prestataires
    /// </summary>
    public abstract class ControleurFormatCOFTWEchangePrestBase : ControleurEchangePrestBase<DefinitionFormatCOFTWEchangePrest>
    {
        #region Proprietes
        /// <summary>
        /// Left null by the two other constructors, so any derived code that writes to it needs an
        /// instance built with the store.
        /// </summary>
        public EntrepotDonneesEchangePrest EntrepotDonnees { get; private set; }
        #endregion

        #region Constructeurs
        protected ControleurFormatCOFTWEchangePrestBase(DefinitionFormatCOFTWEchangePrest definition, IFournisseurDonneesEchangePrest fournisseur) : base(definition, fournisseur)
        {
        }

        protected ControleurFormatCOFTWEchangePrestBase(DefinitionFormatCOFTWEchangePrest definition, IFournisseurDonneesEchangePrest fournisseur, EntrepotDonneesEchangePrest entrepotDonnees) : base(definition, fournisseur)
        {
            this.EntrepotDonnees = entrepotDonnees;
        }
        
        protected ControleurFormatCOFTWEchangePrestBase(DefinitionFormatCOFTWEchangePrest definition) : base(definition)
        {
        }
        #endregion
    }
}
