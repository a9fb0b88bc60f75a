/*
 * Gathers the state of the dossier initialisation assistant into ContexteAssistantInitDossierFah,
 * which holds two mode values, three flags and one reference to each small info class defined
 * here. Each info class groups the values for one concern: company identity, billing requests,
 * token, name and legal form, activity, exercise dates, import checks and a temporary code. The
 * nested references start null, so code must create an info object before setting its fields.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH
{
    public class CodeTemporairePFIInfo
    {
        public string CodeTemporairePFI { get; set; }
    }

    public class ControleDossierImportInfo
    {
        /// <summary>
        /// EstVolumetrieDepassee and its Visibility are separate properties; nothing here keeps the
        /// bool and the visibility consistent.
        /// </summary>
        public System.Windows.Visibility VisibiliteMessageFichierIntrouvable { get; set; }
        public bool EstVolumetrieDepassee { get; set; }
        public System.Windows.Visibility VisibiliteEstVolumetrieDepassee { get; set; }
    }

    public class EntrepriseSirenInfo
    {
        public EntrepriseSiren EntrepriseSiren { get; set; }
        public TypeFonctionnaliteEntreprise TypeFonctionnaliteEntreprise { get; set; }
    }

    public class FacturationInfo
    {
        public bool EstDemandeFacturationCO { get; set; }
        public bool EstDemandeFacturationGC { get; set; }
        /// <summary>
        /// Nullable, so null, true and false are three distinct answers, and an unset value differs
        /// from a refusal.
        /// </summary>
        public bool? EstFacturationAccepte { get; set; }
    }

    public class ActiviteEntrepriseInfo
    {
        public CFGIP.General.Parametres.Tiers.TypeDossier? TypeDossier { get; set; }
        public string CategorieRevenu { get; set; }
    }

    public class ContexteAssistantInitDossierFah
    {
        public ModeInitialisationDossierFah ModeInitialisation { get; set; }
        public ModeInitialisationNouveauClientDossierFah ModeInitialisationNouveauClient { get; set; }
        public bool EstTortaliaLive { get; set; }
        public bool EstCOAuxiliaire { get; set; }
        public bool EstGCAuxiliaire { get; set; }
        public EntrepriseSirenInfo EntrepriseSirenInfo { get; set; }
        public FacturationInfo FacturationInfo { get; set; }
        public TokenInfo TokenInfo { get; set; }
        public NomEntrepriseInfo NomEntrepriseInfo { get; set; }
        public ActiviteEntrepriseInfo ActiviteEntrepriseInfo { get; set; }
        public ExerciceInfo ExerciceInfo { get; set; }
        public ControleDossierImportInfo ControleDossierImportInfo { get; set; }
        public CodeTemporairePFIInfo CodeTemporairePFIInfo { get; set; }

    }

    public class NomEntrepriseInfo
    {
        public string CodeDossier { get; set; }
        public string Libelle { get; set; }
        public string CodeFormeJuridique { get; set; }
        public string LibelleCourtFormeJuridique { get; set; }
    }

    public class ExerciceInfo
    {
        /// <summary>
        /// Both dates are nullable and nothing here checks that the start precedes the end.
        /// </summary>
        public DateTime? DateDebutExercice { get; set; }
        public DateTime? DateFinExercice { get; set; }
    }
    public class TokenInfo
    {
        public string TokenPFI { get; set; }
        public string LibelleDossier { get; set; }
    }
    
}
