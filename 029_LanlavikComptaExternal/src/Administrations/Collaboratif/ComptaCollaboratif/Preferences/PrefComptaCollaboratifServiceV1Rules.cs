/*
 * Converts collaborative accounting preferences between the business type
 * CO_PrefComptaCollaboratif and the external PreferenceComptaCollaboratifV1 contract, one
 * direction per method. The V1 service uses the first for its reads and the second for its save.
 * Each method builds a new target object and copies fields one by one, and most values travel with
 * their Est…Obligatoire flag. Enumerations are translated member by member with switch statements
 * rather than casts, so the two enum families only have to agree on names. The CO_V1 alias reaches
 * the external enums and the full Lanlavik.Compta.ComptaGenerale paths reach the business ones.
 * Both methods dereference their argument at once, so callers must pass a non-null object.
 */
using CO_V1 = Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Preferences;

namespace Lanlavik.Compta.External.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
	/// <summary>
	/// Rule du service des préférences externes.
	/// </summary>
	public static class PrefComptaCollaboratifServiceV1Rules
	{
        /// <summary>
        /// Convertie une préférence collaboratif au sens metier vers la préférence comptaCollaboratif au sens externe
        /// </summary>
        /// <param name="preference">La préférence collaboratif au sens metier.</param>
        /// <returns>La préférence collaboratif au sens externe.</returns>
        public static PreferenceComptaCollaboratifV1 PompePreferenceComptaCollaboratifVersV1(
            CO_PrefComptaCollaboratif preference)
        {
            // The result is a new V1 object, and the source preference is only read, never
            // modified.
            var preferenceV1 = new PreferenceComptaCollaboratifV1();

            // Each setting and its obligatory flag are separate properties copied by separate
            // lines, so a new setting needs both lines here and both in the reverse converter.
            preferenceV1.AfficherNumeroCompte = preference.AfficherNumeroCompte;
            preferenceV1.EstAfficherNumeroCompteObligatoire = preference.EstAfficherNumeroCompteObligatoire;
            preferenceV1.InverserMontantDebitCredit = preference.InverserMontantDebitCredit;
            preferenceV1.EstInverserMontantDebitCreditObligatoire = preference.EstInverserMontantDebitCreditObligatoire;
            preferenceV1.AfficherNumeroPiece = preference.AfficherNumeroPiece;
            preferenceV1.EstAfficherNumeroPieceObligatoire = preference.EstAfficherNumeroPieceObligatoire;
            preferenceV1.AfficherDateFacture = preference.AfficherDateFacture;
            preferenceV1.EstAfficherDateFactureObligatoire = preference.EstAfficherDateFactureObligatoire;
            preferenceV1.AfficherNumeroFacture = preference.AfficherNumeroFacture;
            preferenceV1.EstAfficherNumeroFactureObligatoire = preference.EstAfficherNumeroFactureObligatoire;
            // Matching is by member name, so the numeric values of the two enums may differ
            // without affecting the result.
            switch (preference.ModeQualificationId)
            {
                // Example: a business ArrangementAuto comes out as
                // TypeModeDeQualificationV1.ArrangementAuto, and the reverse converter turns it
                // back into ArrangementAuto, so both mapped members survive a round trip.
                case (Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeModeDeQualification.AArrangerEnQualification):
                    preferenceV1.ModeQualificationId = CO_V1.Enumerations.TypeModeDeQualificationV1.AArrangerEnQualification;
                    break;
                case (Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeModeDeQualification.ArrangementAuto):
                    preferenceV1.ModeQualificationId = CO_V1.Enumerations.TypeModeDeQualificationV1.ArrangementAuto;
                    break;
                // Any other value, including null, leaves the V1 mode null rather than failing. A
                // member added to the business enum without a case here therefore reaches callers
                // as null.
                default:
                    preferenceV1.ModeQualificationId = null;
                    break;
            }
            preferenceV1.EstModeQualificationIdObligatoire = preference.EstModeQualificationIdObligatoire;
            // The consultation row limits for the balance and the general ledger are copied
            // unchanged, and no bound is applied here.
            preferenceV1.NbMaxLigneConsultationBalance = preference.NbMaxLigneConsultationBalance;
            preferenceV1.EstNbMaxLigneConsultationBalanceObligatoire = preference.EstNbMaxLigneConsultationBalanceObligatoire;
            preferenceV1.NbMaxLigneConsultationGL = preference.NbMaxLigneConsultationGL;
            preferenceV1.EstNbMaxLigneConsultationGLObligatoire = preference.EstNbMaxLigneConsultationGLObligatoire;
            preferenceV1.AutoriserVenteCredit = preference.AutoriserVenteCredit;
            preferenceV1.EstAutoriserVenteCreditObligatoire = preference.EstAutoriserVenteCreditObligatoire;
            preferenceV1.DetaillerCredits = preference.DetaillerCredits;
            preferenceV1.EstDetaillerCreditsObligatoire = preference.EstDetaillerCreditsObligatoire;
            preferenceV1.CompteEcartMoins = preference.CompteEcartMoins;
            preferenceV1.EstCompteEcartMoinsObligatoire = preference.EstCompteEcartMoinsObligatoire;
            preferenceV1.CompteEcartPlus = preference.CompteEcartPlus;
            preferenceV1.EstCompteEcartPlusObligatoire = preference.EstCompteEcartPlusObligatoire;
            preferenceV1.CompteCredit = preference.CompteCredit;
            preferenceV1.EstCompteCreditObligatoire = preference.EstCompteCreditObligatoire;
            preferenceV1.GererAvanceCredit = preference.GererAvanceCredit;
            preferenceV1.EstGererAvanceCreditObligatoire = preference.EstGererAvanceCreditObligatoire;
            preferenceV1.AfficherCompteClientCredit = preference.AfficherCompteClientCredit;
            preferenceV1.EstAfficherCompteClientCreditObligatoire = preference.EstAfficherCompteClientCreditObligatoire;
            preferenceV1.GererStatistiquesClient = preference.GererStatistiquesClient;
            preferenceV1.EstGererStatistiquesClientObligatoire = preference.EstGererStatistiquesClientObligatoire;
            // The four cash-control types map one to one by name. Any other value, or null, goes
            // to the default branch.
            switch (preference.TypeControleCaisse)
            {
                case Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.AControler:
                    preferenceV1.TypeControleCaisse = CO_V1.Enumerations.TypeControleCaisseV1.AControler;
                    break;
                case Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.ControleSilencieux:
                    preferenceV1.TypeControleCaisse = CO_V1.Enumerations.TypeControleCaisseV1.ControleSilencieux;
                    break;
                case Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.ControlePartiel:
                    preferenceV1.TypeControleCaisse = CO_V1.Enumerations.TypeControleCaisseV1.ControlePartiel;
                    break;
                case Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.PasDeControle:
                    preferenceV1.TypeControleCaisse = CO_V1.Enumerations.TypeControleCaisseV1.PasDeControle;
                    break;
                // A cash-control type without a case here is reported to external callers as null.
                default:
                    preferenceV1.TypeControleCaisse = null;
                    break;
            }

            // Only ModeCollaboratifSimple maps to Collaboratif, and every other value becomes
            // Comptable. For example, two dossiers whose business modes differ, neither being
            // ModeCollaboratifSimple, both read as Comptable, so this mapping cannot tell those
            // modes apart. No obligatory flag is copied for this setting.
            preferenceV1.ModeUtilisation = preference.ModeUtilisationId == Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.ModeUtilisation.ModeCollaboratifSimple ? CO_V1.Enumerations.ModeUtilisationV1.Collaboratif : CO_V1.Enumerations.ModeUtilisationV1.Comptable;
            preferenceV1.EstTypeControleCaisseObligatoire = preference.EstTypeControleCaisseObligatoire;

            // The chart amount basis has two mapped members, MontantHTVHT and MontantTTC. Anything
            // else, or null, becomes null.
            switch (preference.MontantCalculGraphique)
            {
                case Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeMontantUtilise.MontantHTVHT:
                    preferenceV1.MontantCalculGraphique = CO_V1.Enumerations.TypeMontantUtiliseV1.MontantHTVHT;
                    break;
                case Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeMontantUtilise.MontantTTC:
                    preferenceV1.MontantCalculGraphique = CO_V1.Enumerations.TypeMontantUtiliseV1.MontantTTC;
                    break;
                default:
                    preferenceV1.MontantCalculGraphique = null;
                    break;
            }

            // The cash-float group sets its flags and values independently. ValeurFondCaisse is
            // passed on as it is, with no check against GererFondCaisse or BloquerFondCaisse.
            preferenceV1.EstMontantCalculGraphiqueObligatoire = preference.EstMontantCalculGraphiqueObligatoire;
            preferenceV1.EstGererFondCaisseObligatoire = preference.EstGererFondCaisseObligatoire;
            preferenceV1.GererFondCaisse = preference.GererFondCaisse;
            preferenceV1.EstValeurFondCaisseObligatoire = preference.EstValeurFondCaisseObligatoire;
            preferenceV1.ValeurFondCaisse = preference.ValeurFondCaisse;
            preferenceV1.EstBloquerFondCaisseObligatoire = preference.EstBloquerFondCaisseObligatoire;
            preferenceV1.BloquerFondCaisse = preference.BloquerFondCaisse;
            // AutoriserAjoutInterfaceAuDossier and its flag are copied only in this direction,
            // because the reverse converter does not read them.
            preferenceV1.EstAutoriserAjoutInterfaceAuDossierObligatoire = preference.EstAutoriserAjoutInterfaceAuDossierObligatoire;
            preferenceV1.AutoriserAjoutInterfaceAuDossier = preference.AutoriserAjoutInterfaceAuDossier;

            return preferenceV1;
        }

        /// <summary>
        /// Convertie une préférence collaboratif au sens externe vers la préférence comptaCollaboratif au sens metier.
        /// </summary>
        /// <param name="preferenceV1">La préférence collaboratif au sens externe.</param>
        /// <returns>La préférence collaboratif au sens metier.</returns>
        public static CO_PrefComptaCollaboratif PompePreferenceComptaCollaboratifV1VersPrefComptaCollaboratif(PreferenceComptaCollaboratifV1 preferenceV1)
        {
            // Builds a new business preference for the save path, and the V1 argument is only
            // read.
            var preference = new CO_PrefComptaCollaboratif();

            // Fields follow the same order as the business-to-V1 conversion, which makes the two
            // methods easy to compare line by line when a setting is added.
            preference.AfficherNumeroCompte = preferenceV1.AfficherNumeroCompte;
            preference.EstAfficherNumeroCompteObligatoire = preferenceV1.EstAfficherNumeroCompteObligatoire;
            preference.InverserMontantDebitCredit = preferenceV1.InverserMontantDebitCredit;
            preference.EstInverserMontantDebitCreditObligatoire = preferenceV1.EstInverserMontantDebitCreditObligatoire;
            preference.AfficherNumeroPiece = preferenceV1.AfficherNumeroPiece;
            preference.EstAfficherNumeroPieceObligatoire = preferenceV1.EstAfficherNumeroPieceObligatoire;
            preference.AfficherDateFacture = preferenceV1.AfficherDateFacture;
            preference.EstAfficherDateFactureObligatoire = preferenceV1.EstAfficherDateFactureObligatoire;
            preference.AfficherNumeroFacture = preferenceV1.AfficherNumeroFacture;
            preference.EstAfficherNumeroFactureObligatoire = preferenceV1.EstAfficherNumeroFactureObligatoire;
            // An unknown or null V1 qualification mode is stored as null rather than rejected, so
            // no error is raised here for such input.
            switch (preferenceV1.ModeQualificationId)
            {
                case (CO_V1.Enumerations.TypeModeDeQualificationV1.AArrangerEnQualification):
                    preference.ModeQualificationId = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeModeDeQualification.AArrangerEnQualification;
                    break;
                case (CO_V1.Enumerations.TypeModeDeQualificationV1.ArrangementAuto):
                    preference.ModeQualificationId = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeModeDeQualification.ArrangementAuto;
                    break;
                default:
                    preference.ModeQualificationId = null;
                    break;
            }
            preference.EstModeQualificationIdObligatoire = preferenceV1.EstModeQualificationIdObligatoire;
            // Row limits and account fields are taken from the caller unchanged, and no check is
            // made on them here.
            preference.NbMaxLigneConsultationBalance = preferenceV1.NbMaxLigneConsultationBalance;
            preference.EstNbMaxLigneConsultationBalanceObligatoire = preferenceV1.EstNbMaxLigneConsultationBalanceObligatoire;
            preference.NbMaxLigneConsultationGL = preferenceV1.NbMaxLigneConsultationGL;
            preference.EstNbMaxLigneConsultationGLObligatoire = preferenceV1.EstNbMaxLigneConsultationGLObligatoire;
            preference.AutoriserVenteCredit = preferenceV1.AutoriserVenteCredit;
            preference.EstAutoriserVenteCreditObligatoire = preferenceV1.EstAutoriserVenteCreditObligatoire;
            preference.DetaillerCredits = preferenceV1.DetaillerCredits;
            preference.EstDetaillerCreditsObligatoire = preferenceV1.EstDetaillerCreditsObligatoire;
            preference.CompteEcartMoins = preferenceV1.CompteEcartMoins;
            preference.EstCompteEcartMoinsObligatoire = preferenceV1.EstCompteEcartMoinsObligatoire;
            preference.CompteEcartPlus = preferenceV1.CompteEcartPlus;
            preference.EstCompteEcartPlusObligatoire = preferenceV1.EstCompteEcartPlusObligatoire;
            preference.CompteCredit = preferenceV1.CompteCredit;
            preference.EstCompteCreditObligatoire = preferenceV1.EstCompteCreditObligatoire;
            preference.GererAvanceCredit = preferenceV1.GererAvanceCredit;
            preference.EstGererAvanceCreditObligatoire = preferenceV1.EstGererAvanceCreditObligatoire;
            preference.AfficherCompteClientCredit = preferenceV1.AfficherCompteClientCredit;
            preference.EstAfficherCompteClientCreditObligatoire = preferenceV1.EstAfficherCompteClientCreditObligatoire;
            preference.GererStatistiquesClient = preferenceV1.GererStatistiquesClient;
            preference.EstGererStatistiquesClientObligatoire = preferenceV1.EstGererStatistiquesClientObligatoire;
            // Each of the four V1 cash-control types has a business counterpart with the same
            // name. Any other value is stored as null.
            switch (preferenceV1.TypeControleCaisse)
            {
                case CO_V1.Enumerations.TypeControleCaisseV1.AControler:
                    preference.TypeControleCaisse = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.AControler;
                    break;
                case CO_V1.Enumerations.TypeControleCaisseV1.ControleSilencieux:
                    preference.TypeControleCaisse = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.ControleSilencieux;
                    break;
                case CO_V1.Enumerations.TypeControleCaisseV1.ControlePartiel:
                    preference.TypeControleCaisse = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.ControlePartiel;
                    break;
                case CO_V1.Enumerations.TypeControleCaisseV1.PasDeControle:
                    preference.TypeControleCaisse = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeControleCaisse.PasDeControle;
                    break;
                default:
                    preference.TypeControleCaisse = null;
                    break;
            }
            preference.EstTypeControleCaisseObligatoire = preferenceV1.EstTypeControleCaisseObligatoire;
            // The chart amount basis follows the same rule: MontantHTVHT and MontantTTC map
            // across, and any other value becomes null.
            switch (preferenceV1.MontantCalculGraphique)
            {
                case CO_V1.Enumerations.TypeMontantUtiliseV1.MontantHTVHT:
                    preference.MontantCalculGraphique = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeMontantUtilise.MontantHTVHT;
                    break;
                case CO_V1.Enumerations.TypeMontantUtiliseV1.MontantTTC:
                    preference.MontantCalculGraphique = Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations.TypeMontantUtilise.MontantTTC;
                    break;
                default:
                    preference.MontantCalculGraphique = null;
                    break;
            }
            preference.EstMontantCalculGraphiqueObligatoire = preferenceV1.EstMontantCalculGraphiqueObligatoire;
            preference.EstGererFondCaisseObligatoire = preferenceV1.EstGererFondCaisseObligatoire;
            preference.GererFondCaisse = preferenceV1.GererFondCaisse;
            preference.EstValeurFondCaisseObligatoire = preferenceV1.EstValeurFondCaisseObligatoire;
            // ValeurFondCaisse is stored as the caller sent it, and its consistency with
            // GererFondCaisse and BloquerFondCaisse is not checked here.
            preference.ValeurFondCaisse = preferenceV1.ValeurFondCaisse;
            preference.EstBloquerFondCaisseObligatoire = preferenceV1.EstBloquerFondCaisseObligatoire;
            preference.BloquerFondCaisse = preferenceV1.BloquerFondCaisse;

            // The returned object takes no ModeUtilisationId and no
            // AutoriserAjoutInterfaceAuDossier pair from the V1 input. Those keep the values a new
            // CO_PrefComptaCollaboratif starts with, so a V1 preference with
            // AutoriserAjoutInterfaceAuDossier set is converted here without that setting.
            return preference;
        }
    }
}
