/*
 * Reads command-line flags through CommandLineHelper and CommandLineParameters to tell callers how
 * the application was started. DonneTypeActionDemandee maps the parsed action type onto
 * TypeActionLigneCommande. EstFusionComptaGC reads a single boolean flag.
 * EstLancementAutomatiqueViaLigneCommande says whether any of the known automation flags was
 * given. The methods keep no state, so they can be called in any order and as often as needed.
 */
namespace Lanlavik.Compta.Common.Configurations
{
   using Lanlavik.Data;
   using Lanlavik.Progiciel.Configuration;
   using static CstLigneCommandeTechnique;
   using static CstLigneCommandeTraitementLot;
   using static CstLigneCommandeFonctionnalite;
   public static class LigneCommandeHelper
   {

      /// <summary>
      /// L'action demandée par la ligne de commande si elle existe, TypeActionLigneCommande.Rien sinon
      /// </summary>
      /// <returns></returns>
      public static TypeActionLigneCommande DonneTypeActionDemandee()
      {
         // The raw Action.Type string from the parsed parameters is converted by EnumHelper. That
         // conversion decides the fallback when the action is absent or unknown.
         return EnumHelper.GetValueOfEnum<TypeActionLigneCommande>(CommandLineParameters.Default.Action.Type);
      }


      public static bool EstFusionComptaGC(Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnement)
      {
         // The result depends only on the FUSIONCOMPTAGC boolean flag, which defaults to false
         // when absent. The modeFonctionnement argument does not enter the computation.
         return CommandLineHelper.GetBooleanFlag(FUSIONCOMPTAGC, false);
      }

      public static bool EstLancementAutomatiqueViaLigneCommande()
      {
         // Value flags count as present as soon as CommandLineHelper returns a non-null value,
         // even an empty one. For example, "P" given with any value makes the whole method return
         // true.
         var indicateurP = CommandLineHelper.GetValueFlag("P") != null;
         var indicateurS = CommandLineHelper.GetValueFlag("S") != null;
         var indicateurW = CommandLineHelper.GetValueFlag("W") != null;
         var indicateurM = CommandLineHelper.GetValueFlag("M") != null;
         var indicateurC = CommandLineHelper.GetValueFlag("C") != null;
         var indicateurIPDatasetLabel = CommandLineHelper.GetValueFlag("IP.Authentication.DatasetLabel") != null;
         var indicateurIPDataBaseName = CommandLineHelper.GetValueFlag("IP.Authentication.DataBaseName") != null;
         var indicateurIPLogin = CommandLineHelper.GetValueFlag("IP.Authentication.Login") != null;
         var indicateurIPDomainId = CommandLineHelper.GetValueFlag("IP.Authentication.DomainId") != null;
         var indicateurIPDomainName = CommandLineHelper.GetValueFlag("IP.Authentication.DomainName") != null;
         var indicateurIPPassword = CommandLineHelper.GetValueFlag("IP.Authentication.Password") != null;
         var indicateurIPActionType = CommandLineHelper.GetValueFlag("IP.Action.Type") != null;
         var indicateurCODossierPetitIp = CommandLineHelper.GetValueFlag("CO.Entree.Dossier") != null;
         var indicateurCOMotDePassePetitIp = CommandLineHelper.GetValueFlag("CO.Entree.Mdp") != null;
         var indicateurCoBatchTache = CommandLineHelper.GetValueFlag("CO.BATCH.TACHE") != null;
         var indicateurCoBatchGroupeTacheFichier = CommandLineHelper.GetValueFlag("CO.BATCH.GROUPETACHE.FICHIER") != null;
         var indicateurCOGroupeTacheTache = CommandLineHelper.GetValueFlag("CO.BATCH.GROUPETACHE.TACHE") != null;
         var indicateurCOMoulinetteAuto = CommandLineHelper.GetValueFlag("CO.BATCH.MOULINETTEAUTO") != null;
         // From here the flags are boolean and read with a default of false. Such a flag counts
         // only when it is set to true, not merely when it is present.
         var indicateurCOSauvegardeAuto = CommandLineHelper.GetBooleanFlag("CO.BATCH.SAUVEGARDEAUTO", false);
         var indicateurForceUpdate = CommandLineHelper.GetBooleanFlag("ForceUpdate", false);
         var indicateurQuitAuto = CommandLineHelper.GetBooleanFlag(QUITAUTO, false);
         var indicateurAdminCompta = CommandLineHelper.GetBooleanFlag(ADMINCOMPTA, false);
         var indicateurRetourGc = CommandLineHelper.GetBooleanFlag(RETOURGC, false);
         var indicateurAuto = CommandLineHelper.GetBooleanFlag(AUTO, false);
         var indicateurTestsAutomatises = CommandLineHelper.GetBooleanFlag(TESTSAUTOMATISES, false);
         var indicateurProfileChrono = CommandLineHelper.GetBooleanFlag(PROFILECHRONO, false);
         var indicateurFusionComptaGC = CommandLineHelper.GetBooleanFlag(FUSIONCOMPTAGC, false);
         var indicateurGestionBase = CommandLineHelper.GetBooleanFlag(GESTIONBASE, false);
         // These three flags are tested for presence like the value flags above, but their names
         // come from the imported constant classes.
         var indicateurBatchSauve = CommandLineHelper.GetValueFlag(SAUVEGARDEAUTOMATIQUE) != null;
         var indicateurBatchStat = CommandLineHelper.GetValueFlag(STAT) != null;
         var indicateurLoadTest = CommandLineHelper.GetValueFlag(LOADTEST) != null;
         // Every flag is read before this OR is evaluated, so the order of the terms does not
         // change the outcome. The method returns true if at least one flag qualifies, and false
         // when none of the listed flags was given. Adding a new automation flag means reading it
         // above and adding it to this expression.
         return indicateurP || indicateurS || indicateurW || indicateurM
                           || indicateurC || indicateurIPDatasetLabel || indicateurIPDataBaseName
                           || indicateurIPLogin || indicateurIPDomainId || indicateurIPDomainName || indicateurIPPassword
                           || indicateurIPActionType || indicateurCODossierPetitIp || indicateurCOMotDePassePetitIp
                           || indicateurCoBatchTache || indicateurCoBatchGroupeTacheFichier || indicateurCOGroupeTacheTache
                           || indicateurCOMoulinetteAuto || indicateurCOSauvegardeAuto
                           || indicateurForceUpdate || indicateurQuitAuto
                           || indicateurAdminCompta || indicateurRetourGc || indicateurAuto
                           || indicateurTestsAutomatises || indicateurProfileChrono
                           || indicateurFusionComptaGC || indicateurGestionBase
                           || indicateurBatchSauve || indicateurBatchStat || indicateurLoadTest;
      }
   }
}
