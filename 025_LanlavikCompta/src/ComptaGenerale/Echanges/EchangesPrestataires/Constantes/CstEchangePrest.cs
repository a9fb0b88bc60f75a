/*
 * Gathers the values shared by the provider exchange code: text keys, file and directory names,
 * extensions, search masks, name templates for string.Format and version strings. Every member is
 * static readonly rather than const, so its value lives in this type and is read at run time.
 * Callers therefore see a changed value without being recompiled, but none of these can serve as a
 * switch case label or an attribute argument.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes
{
  public static class CstEchangePrest
  {
    public static readonly int NIVEAUCRITIQUE = 1;

    public static readonly string NomFichierSynchro = "FICHIERSYNCHROCOLLA";

    public static readonly string SousRepertoireReceptionSynchro = "INTEGRATION";

    /// <summary>
    /// From here on, most keys hold text that repeats their own name in mixed case. Any comparison
    /// sees only the text, so a field can be renamed freely, but changing a value changes every
    /// comparison made with it.
    /// </summary>
    public static readonly string ENTITE = "Entite";
    public static readonly string ESTAJOUT = "EstAjout";
    public static readonly string NONMODIFIABLE = "NonModifiable";
    public static readonly string TYPEMODIFICATION = "TypeModification";
    public static readonly string IDENTIFIANTPERIODE = "IdentifiantPeriode";
    public static readonly string IdentifiantEntite = "IdentifiantEntite";     // lignes du fichier synchro
    public static readonly string IdentifiantExercice = "IdentifiantExercice";     // lignes du fichier synchro

    public static readonly string DEJATRAITEE = "DejaTraitee";
    public static readonly string LISTEMVTAJOUT = "ListeMvtAjout";
    public static readonly string LISTEMVTMODIF = "ListeMvtModif";
    public static readonly string LISTEMVTSUPPR = "ListeMvtSuppr";
    public static readonly string CPTPERIOVISASUPPR = "CptPerioVisaSuppr";
    public static readonly string ERREURCRITIQUE = "ErreurCritique";

    public static readonly string LISTERAPPROAJOUT = "ListeRapproAjout";
    public static readonly string LISTERAPPROMODIF = "ListeRapproModif";

    public static readonly string LISTELIBAUTOAJOUT = "ListeLibAutoAjout";
    public static readonly string LISTELIBAUTOMODIF = "ListeLibAutoModif";

    public static readonly string ESTLIGNEPOINTI = "EstLignePointi";
    public static readonly string ESTLIGNEAFFLET = "EstLigneAffLet";

    public static readonly string LISTEDECLTVAFORMULAIRE = "ListeDeclTvaFormulaire";

    public static readonly string LISTEDECLTVATIERSMVT = "ListeDeclTvaTiersMvt";

    public static readonly string LISTEDECLTVATIERS = "ListeDeclTvaTiers";

    public static readonly string DECLEXISTANTE = "DeclExistante";

    /// <summary>
    /// Value and name differ here: the text is DateReference, so searching stored data for DTREF
    /// finds nothing.
    /// </summary>
    public static readonly string DTREF = "DateReference";

    public static readonly string CAISSE = "Caisse";

    public static readonly string COFFRE = "Coffre";

    public static readonly string AJOUTRELEVE = "AjoutReleve";

    /// <summary>
    /// The text OperationRBEcriture differs from the field name.
    /// </summary>
    public static readonly string LIENOPERATIONRELEVEBANCAIREECRITURE = "OperationRBEcriture";

    public static readonly string DICONOUVEAULIEN = "DicoNouveauLien";

    public static readonly string LISTELIENASUPPRIMER = "ListeLienASupprimer";

    // Conteneur description
    public static readonly string ConteneurDescription = "ConteneurDescription";

    public static readonly string FichierDataTransfer = "DataTransfer.ifs";

    /// <summary>
    /// Same base name as FichierDataTransfer, but the extension is lower case, unlike extensionWWZ,
    /// so an ordinal, case-sensitive comparison of the two extensions does not match.
    /// </summary>
    public static readonly string FichierWWZTravail = "DataTransfer.wwz"; // fichier second de travail ExtractionWWZ

    public static readonly string extensionWWZ = ".WWZ";

    public static readonly string extensionWWDZ = ".WWDZ";

    public static readonly string extensionBELLATRO = ".BELLATRO";

    public static readonly string extensionECR = ".ECR";

    /// <summary>
    /// Template for string.Format: the argument D01 gives D01-ONLINE.ECR, which ends in the same
    /// text as extensionECR.
    /// </summary>
    public static readonly string NomFichierECRPourTravaux = "{0}-ONLINE.ECR";

    public static readonly string FichierRejetTemp = "REJET_TEMP";

    public static readonly string FichierRejet = "REJET";

    public static readonly string RepertoireRejet = "RejetsECR";

    public static readonly string RepertoireDocAssocie = "DocAssocie";

    // Répertoire pour le zip des rejets ECR
    public static readonly string RepertoireRejetZip = "ZipRejet";							

    /// <summary>
    /// Takes two placeholders, a name and then an extension: string.Format with D01 and .ECR gives
    /// D01-Rejet.ECR, where the infix is the text of AjoutRejet.
    /// </summary>
    public static readonly string NomFichierRejetClient = "{0}-Rejet{1}";

    public static readonly string AjoutRejet = "-Rejet";

    /// <summary>
    /// Has no infix and only joins its two arguments, so D01 and .ECR give D01.ECR.
    /// </summary>
    public static readonly string NomFichierRejetClientExistant = "{0}{1}";

    public static readonly string NomFichierRejetClientDemat = "{0}-Demat-Rejet{1}";

    /// <summary>
    /// Its extension matches extensionBELLATRO but is written out rather than composed, so changing
    /// one leaves the other as it was.
    /// </summary>
    public static readonly string FichierCOFTW = "COFTW.BELLATRO";

    public static readonly string FichierTransfertServiceDistant = "DataTransfer.tds";

    /// <summary>
    /// The cotransw names share one base and differ only by extension. The -pj and -ana forms
    /// extend another extension, so a wildcard such as cotransw.empr* matches three of these names.
    /// </summary>
    public static readonly string FichierEmprunt = "cotransw.empr"; // Format pour les emprunts

    public static readonly string FichierEmpruntPieceJointe = "cotransw.empr-pj"; // Format pour les emprunts

    public static readonly string FichierEmpruntAna = "cotransw.empr-ana"; // Format pour les emprunts analytiques

    public static readonly string FichierContrat = "cotransw.cta"; // Format pour les Contrats et PJ

    public static readonly string FichierContratPieceJointe = "cotransw.cta-pj"; // Format pour les Contrats et PJ

    public static readonly string FichierImmos = "cotransw.imi"; // Format pour les immo

    public static readonly string FichierImmosCo = "cotransw.imc"; // Format pour les immo

    public static readonly string FichierGED = "cotransw.ged"; // Format pour GED

    public static readonly string FichierStock = "cotransw.stk"; // Format pour les Stocks

    public static readonly string FichierBRAMERIOTVA = "Bramerio.tva"; // Format pour les Erreurs Tva

    public static readonly string FichierStockTerre = "cotransw.kat"; // Format pour le stock terre

    // Fichier généré pour la consolidation d'un dossier
    public static readonly string FichierConsolidationDossier = "{0}-CONSOLID.ECR";

    public static readonly string FichierConsolidationDossierSansArgument = "CONSOLID.ECR";

    /// <summary>
    /// The masks start with a separator, not a wildcard. Used alone as a file search pattern,
    /// -*.ECR matches only names that begin with a hyphen. The separator alone sets MasqueECR apart
    /// from MasqueECRPourYooz, and MasqueDEX apart from MasqueDEXConciliator.
    /// </summary>
    public static readonly string MasqueECR = "-*.ECR";

    public static readonly string MasqueECRPourYooz = "_*.ECR";

    public static readonly string MasqueWWZ = "-*.WWZ";

    public static readonly string MasqueWWDZ = "-*.WWDZ";

    public static readonly string MasqueDDI = "-*.DDI";

    public static readonly string MasqueRPB = "-*.RPB";

    public static readonly string MasqueDEX = "_*.DEX";  // _ pour filtrer les fichiers DEX à l'envoi de CC5 dans le répertoire Integration

    public static readonly string MasqueDEXConciliator = "-*.DEX";

    public static readonly string ExtensionDDI = ".DDI";

    public static readonly string ExtensionRPB = ".RPB";

    public static readonly string ExtensionBAN = ".BAN";

    public static readonly string ExtensionDEX = ".DEX";

    public static readonly string ExtensionSVG = ".SVG";

    public static readonly string ExtensionZIP = ".ZIP";

    /// <summary>
    /// Holds the same text as VersionEchange but is a separate field, so updating one does not
    /// update the other.
    /// </summary>
    public static readonly string NumeroCompatibilite = "13.00.000";

    public static readonly string NumeroCompatibiliteCOFTW = "02.00.000";

    public static readonly string VersionEchange = "13.00.000";

    public static readonly string VersionFichier = "1.00.004";

    public static readonly int OrdreLibelleAutomatiqueSaisie = 99999;

    public static readonly string VersionMini = "13.09.027"; // Version mini en 13.09

    public static readonly string TraitementExo1 = "_EXO1";

    public static readonly string TraitementExo2 = "_EXO2";

    /// <summary>
    /// Common prefix of TraitementExo1 and TraitementExo2, so a StartsWith test on it matches both
    /// suffixes.
    /// </summary>
    public static readonly string TraitementExoN = "_EXO";

    public static readonly string VersionGenerationCompatible = "13.10.056";

    /// <summary>
    /// Distinct from SousRepertoireReceptionSynchro, whose text is INTEGRATION, despite the close
    /// names.
    /// </summary>
    public static readonly string RepertoireReceptionSynchro = "ReceptionSynchro";

    public static readonly string NomFichierEtalonAMouliner = "AMouliner.txt";
  }
}
