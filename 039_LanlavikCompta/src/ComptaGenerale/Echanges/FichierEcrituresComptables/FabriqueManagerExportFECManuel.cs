/*
 * Specialises the FEC export manager factory for the export entry screen. In the manual and
 * automatic processing modes, the directory recorder and directory provider are the Params
 * classes; in any other mode they fall back to the base defaults. The GED copy provider is the
 * default one in every mode, whereas the base chooses by mode.
 */
using Lanlavik.Compta.ComptaGenerale.Common.Jokers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    /// <summary>
    /// Fabrique du manager d'export FEC en mode manuel.
    /// </summary>
    public class FabriqueManagerExportFECManuel : FabriqueManagerExportFECBase
    {
        /// <inheritdoc/>
        protected override IEnregistreurRepertoireExportFEC ObtenirEnregistreurRepertoireExportFEC()
        {
            // This uses the same two-mode test as the base class, so this override and the base
            // GED copier choice switch on the same condition.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementManuel
                                                                         || Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementAutomatique)
            {
                return new EnregistreurRepertoireExportFECParams();
            }
            else
            {
                return base.ObtenirEnregistreurRepertoireExportFEC();
            }
        }

        /// <inheritdoc/>
        protected override IFournisseurRepertoireExportFEC ObtenirFournisseurRepertoireExportFEC(IInterpreteurJoker interpreteurJoker)
        {
            // In these two modes the joker interpreter is ignored. The directory is the FEC
            // preference export path, or an empty string when that path is null.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementManuel
                                                                         || Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.TraitementAutomatique)
            {
                return new FournisseurRepertoireExportFECParams();
            }
            else
            {
                return base.ObtenirFournisseurRepertoireExportFEC(interpreteurJoker);
            }
        }

        /// <summary>
        /// Outside manual and automatic modes, the base would return the client-preference
        /// provider, so overriding this removes that branch.
        /// </summary>
        protected override IFournisseurCopieVersGedExportFEC ObtenirFournisseurCopieVersGedExportFEC()
        {
            return new FournisseurCopieVersGedExportFECDefaut();
        }
    }
}
