/*
 * Holds one workstation's poste-serveur transfer preferences. Each value property, tagged with its
 * identifier, is followed by a plain bool that says whether the value is imposed. Value properties
 * are nullable types, strings or lists, so an unset preference stays distinct from false or an
 * enum default. The Est...Obligatoire flags start at false. The only behaviour is UpdatePrefSvg,
 * which overwrites the save-related pairs from a CO_PrefSvg. The class never calls it itself, so a
 * caller must invoke it after loading if those pairs should follow the save preferences.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Préférences des transferts poste-serveur d'un poste. Chaque préférence est liée à son
    /// identifiant par PrefTransfertsPosteServeurAttribute ; l'indicateur Est...Obligatoire qui la
    /// suit dit si la valeur est imposée.
    /// </summary>
    public class CO_PrefTransfPS
    {
        /// <summary>
        /// Null means no workstation type was given, which is different from default(TypePoste).
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.TypePoste)]
        public TypePoste? TypePoste { get; set; }

        /// <summary>
        /// False by default, so a newly built object imposes nothing until the flags are set.
        /// </summary>
        public bool EstTypePosteObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.NomPoste)]
        public string NomPoste { get; set; }

        public bool EstNomPosteObligatoire { get; set; }

        /// <summary>
        /// The property name and its identifier differ (UrlAccesServeurCentral versus
        /// UrlServeurSuite). Only the attribute links them, so trace uses by identifier, not by
        /// name.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.UrlServeurSuite)]
        public string UrlAccesServeurCentral { get; set; }

        public bool EstUrlAccesServeurCentralObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.UrlServeurAutorisationAcces)]
        public string UrlAccesServeurLicences { get; set; }

        public bool EstUrlAccesServeurLicencesObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.EtiquetteBDD)]
        public string EtiquetteBDDCentral { get; set; }

        public bool EstEtiquetteBDDCentralObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.EtiquetteBDDLicences)]
        public string EtiquetteBDDLicences { get; set; }

        public bool EstEtiquetteBDDLicencesObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ModeTransfert)]
        public ModeTransf? ModeTransfert { get; set; }

        public bool EstModeTransfertObligatoire { get; set; }

        /// <summary>
        /// Uses ModeEnvoiTransfert, the same enum as ModesEnvoiDefaut in CO_PrefWebTransf.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.TypeEnvoi)]
        public ModeEnvoiTransfert? TypeEnvoi { get; set; }

        public bool EstTypeEnvoiObligatoire { get; set; }

        /// <summary>
        /// A list, so both null and an empty list are possible. This class gives neither a special
        /// meaning.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.DossiersAvecDemandeTravaux)]
        public List<TypeTravaux> DossiersAvecDmdTrv { get; set; }

        public bool EstDossiersAvecDmdTrvObligatoire { get; set; }

        /// <summary>
        /// Three-state like the other bool? preferences: true, false or null for not given, and
        /// readers must decide what null means.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.DossiersModifies)]
        public bool? DossiersModifies { get; set; }

        public bool EstDossiersModifiesObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.EnvoiDossiersAutorises)]
        public bool? EnvoiDossiersAutorises { get; set; }

        public bool EstEnvoiDossiersAutorisesObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ReceptionDossiersAutorisee)]
        public bool? ReceptionDossiersAutorisee { get; set; }

        public bool EstReceptionDossiersAutoriseeObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.IntegrationDirecteDossiers)]
        public bool? IntegrationDirecteDossiers { get; set; }

        public bool EstIntegrationDirecteDossiersObligatoire { get; set; }

        /// <summary>
        /// A list of strings with the same null-or-empty rule as DossiersAvecDmdTrv.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.DictionnaireNonIntegreDossier)]
        public List<string> DictionnaireNonIntegres { get; set; }

        public bool EstDictionnaireNonIntegresObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ReceptionMaj)]
        public bool? ReceptionMaj { get; set; }

        public bool EstReceptionMajObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ReceptionMAJOuvertureApplication)]
        public bool? ReceptionMAJOuvertureApplication { get; set; }

        public bool EstReceptionMAJOuvertureApplicationObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ReceptionMajApresSauvegarde)]
        public bool? ReceptionMajApresSvg { get; set; }

        public bool EstReceptionMajApresSvgObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ReceptionMajApresTransfert)]
        public bool? ReceptionMajApresTransfert { get; set; }

        public bool EstReceptionMajApresTransfertObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ForcerReceptionMAJSetupDispo)]
        public bool? ForcerReceptionMAJSetupDispo { get; set; }

        public bool EstForcerReceptionMAJSetupDispoObligatoire { get; set; }

        /// <summary>
        /// Pairs with NomServeurMaj below. The TypeServeur choice and the server name are stored
        /// separately, and nothing in this class ties one to the other.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ServeurReceptionMaj)]
        public TypeServeur? ServeurReceptionMaj { get; set; }

        public bool EstServeurReceptionMajObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.NomServeurMaj)]
        public string NomServeurMaj { get; set; }

        public bool EstNomServeurMajObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.TransfertPatchSetupPosteTravail)]
        public bool? TransfertPatchSetupPosteTravail { get; set; }

        public bool EstTransfertPatchSetupPosteTravailObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.ReceptionReleveBancaireOuvertureDossier)]
        public ReceptionReleveBancaireOuvertureDossier? ReceptionReleveBancaireOuvertureDossier { get; set; }

        public bool EstReceptionReleveBancaireOuvertureDossierObligatoire { get; set; }

        /// <summary>
        /// LieuSvg and NomServeurSvg form the save-location pair, and UpdatePrefSvg does not touch
        /// them.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.LieuSauvegarde)]
        public TypeServeur? LieuSvg { get; set; }

        public bool EstLieuSvgObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.NomServeurSauvegarde)]
        public string NomServeurSvg { get; set; }

        public bool EstNomServeurSvgObligatoire { get; set; }

        /// <summary>
        /// Start of the block that UpdatePrefSvg overwrites. It covers SvgDossiers through
        /// SvgSousRepertoire, except SvgSortieDossier, plus DestinatairesRapportBatch.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeDossiers)]
        public List<TypeDossier> SvgDossiers { get; set; }

        public bool EstSvgDossiersObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeDocumentsAssocies)]
        public bool? SvgDocumentsAssocies { get; set; }

        public bool EstSvgDocumentsAssociesObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeAvantClotureDossier)]
        public bool? SvgAvantClotureDossier { get; set; }

        public bool EstSvgAvantClotureDossierObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeAvantReceptionEchangePrestataire)]
        public bool? SvgAvantReceptionEchgPrest { get; set; }

        public bool EstSvgAvantReceptionEchgPrestObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeDossiersModifiesDepuisDerniereSauvegarde)]
        public bool? SvgDossiersModifiesDepuisDerniere { get; set; }

        public bool EstSvgDossiersModifiesDepuisDerniereObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeRepertoireLocal)]
        public string SvgRepertoireLocal { get; set; }

        public bool EstSvgRepertoireLocalObligatoire { get; set; }

        /// <summary>
        /// ConditionSvg has no counterpart in CO_PrefSvg, so UpdatePrefSvg leaves this pair as it
        /// was.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeSortieDossier)]
        public ConditionSvg? SvgSortieDossier { get; set; }

        public bool EstSvgSortieDossierObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SauvegardeSousRepertoire)]
        public TypeSousRepertoire? SvgSousRepertoire { get; set; }

        public bool EstSvgSousRepertoireObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.FichierGenereDansPostTravail)]
        public string RepertoireStockageFichiersGeneres { get; set; }

        public bool EstRepertoireStockageFichiersGeneresObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.TypeStockageFichierGenere)]
        public bool? GenererUnFichierParDossier { get; set; }

        public bool EstGenererUnFichierParDossierObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.SupprimerFichierGEDTransfOriginal)]
        public bool? SupprimerFichierGEDTransfOriginal { get; set; }

        public bool EstSupprimerFichierGEDTransfOriginalObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.AjouterCodeCollaborateur)]
        public bool? AjouterCodeCollaborateur { get; set; }

        public bool EstAjouterCodeCollaborateurObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.DestinatairesRapportBatch)]
        public string DestinatairesRapportBatch { get; set; }

        public bool EstDestinatairesRapportBatchObligatoire { get; set; }

        /// <summary>
        /// The send and receive locations are separate strings, and this class does not check
        /// either path.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.LocalisationApplicationEnvoi)]
        public string LocalisationApplicationSuiteEnvoi { get; set; }

        public bool EstLocalisationApplicationSuiteEnvoiObligatoire { get; set; }

        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.LocalisationApplicationReception)]
        public string LocalisationApplicationSuiteReception { get; set; }

        public bool EstLocalisationApplicationSuiteReceptionObligatoire { get; set; }

        /// <summary>
        /// Same ModeStockageCollab type as the header in ParametresStockageMiseAJourStream, but
        /// nullable here. Filling that non-nullable header from this value requires picking one for
        /// null.
        /// </summary>
        [PrefTransfertsPosteServeur(EnumIdentifiant = PrefTransfertsPosteServeur.TypeStockageCollaborateur)]
        public ModeStockageCollab? ModeStockageCollaborateur { get; set; }

        public bool EstModeStockageCollaborateurObligatoire { get; set; }

        /// <summary>
        /// Reprend les préférences de sauvegarde du poste dans les préférences de transfert.
        /// </summary>
        /// <param name="prefSvg">Préférences de sauvegarde du poste.</param>
        public void UpdatePrefSvg(CO_PrefSvg prefSvg)
        {
            // A null argument returns at once and leaves every save pair as it was; nothing is
            // reset.
            if (prefSvg == null)
            {
                return;
            }

            // The list reference is assigned, not copied. Both objects then share one
            // List<TypeDossier>, so adding or removing a type through either one shows in the
            // other.
            SvgDossiers = prefSvg.SvgDossiers;
            // Each value is copied together with its Est...Obligatoire flag. A value imposed in
            // the save preferences therefore stays imposed here, and a free one becomes free here.
            EstSvgDossiersObligatoire = prefSvg.EstSvgDossiersObligatoire;
            // Copies are unconditional, so a null in prefSvg replaces a set value. For example,
            // SvgDocumentsAssocies true here and null in prefSvg gives null after the call.
            SvgDocumentsAssocies = prefSvg.SvgDocumentsAssocies;
            EstSvgDocumentsAssociesObligatoire = prefSvg.EstSvgDocumentsAssociesObligatoire;
            SvgAvantClotureDossier = prefSvg.SvgAvantClotureDossier;
            EstSvgAvantClotureDossierObligatoire = prefSvg.EstSvgAvantClotureDossierObligatoire;
            SvgAvantReceptionEchgPrest = prefSvg.SvgAvantReceptionEchgPrest;
            EstSvgAvantReceptionEchgPrestObligatoire = prefSvg.EstSvgAvantReceptionEchgPrestObligatoire;
            SvgDossiersModifiesDepuisDerniere = prefSvg.SvgDossiersModifiesDepuisDerniere;
            EstSvgDossiersModifiesDepuisDerniereObligatoire = prefSvg.EstSvgDossiersModifiesDepuisDerniereObligatoire;
            SvgRepertoireLocal = prefSvg.SvgRepertoireLocal;
            EstSvgRepertoireLocalObligatoire = prefSvg.EstSvgRepertoireLocalObligatoire;
            SvgSousRepertoire = prefSvg.SvgSousRepertoire;
            EstSvgSousRepertoireObligatoire = prefSvg.EstSvgSousRepertoireObligatoire;
            // DestinatairesRapportBatch is the last pair copied. CO_PrefSvg's SvgSortieAppli,
            // ProposerSvgSortieAppli and RepertoireSvgSortieAppli pairs are ignored, and this
            // class's LieuSvg, NomServeurSvg and SvgSortieDossier are left alone.
            DestinatairesRapportBatch = prefSvg.DestinatairesRapportBatch;
            EstDestinatairesRapportBatchObligatoire = prefSvg.EstDestinatairesRapportBatchObligatoire;
        }
    }
}
