/*
 * Narrows the exchange controller base to the V13 format definition and adds no state. Derived
 * controllers implement Controler, and with the definition-only constructor Fournisseur stays
 * null.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Classe de contrôle des rejets pour echanges prestataires
    /// </summary>
    public abstract class ControleurFormatV13EchangePrestBase : ControleurEchangePrestBase<DefinitionFormatV13EchangePrest>
    {
        #region Constructeurs

        protected ControleurFormatV13EchangePrestBase(DefinitionFormatV13EchangePrest definition, IFournisseurDonneesEchangePrest fournisseur) : base(definition, fournisseur)
        {
        }

        protected ControleurFormatV13EchangePrestBase(DefinitionFormatV13EchangePrest definition) : base(definition)
        {
        }
        #endregion
    }
}
