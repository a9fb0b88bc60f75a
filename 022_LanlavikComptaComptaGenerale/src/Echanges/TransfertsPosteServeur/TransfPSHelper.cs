using System;
using System.Collections.Generic;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using System.IO;
using Lanlavik.IO;
using System.Xml;
using System.Text.RegularExpressions;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Progiciel.ServiceModel;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
   public static class TransfPSHelper
   {
      #region Constructeurs

      #endregion

      #region Propriétés

      public static readonly string NomPosteWebTransfert = "WebTransfert";

      #endregion

      #region Méthodes

      /// <summary>
      /// Intégrer le fichier de paramétrage du web transfert issu de la maj.
      /// </summary>
      /// <param name="repertoireMaj">répertoire de la maj</param>
      /// <returns>Le résultat du traitement.</returns>
      public static BusinessResult IntegrerFichierParametrageWebTransfertDepuisMaj(string repertoireMaj)
      {
         BusinessResult brTraitement = new BusinessResult();

         // A null or missing directory yields a successful empty result without calling the
         // integrator.
         if (!string.IsNullOrEmpty(repertoireMaj) && Directory.Exists(repertoireMaj))
         {
            string transfPSParamPath = Path.Combine(repertoireMaj, TransfertPSRules.NomFichierParametrageWebTransfertP);
            // The first file name is preferred and the second is tried only when the first is
            // absent. When neither exists, the integrator still runs with a null path.
            if (!File.Exists(transfPSParamPath))
            {
               transfPSParamPath = Path.Combine(repertoireMaj, TransfertPSRules.NomFichierParametrageWebTransfertS);
               if (!File.Exists(transfPSParamPath))
               {
                  transfPSParamPath = null;
               }
            }
            IntegrateurFichierParametrageWebTransfert integrateur = new IntegrateurFichierParametrageWebTransfert(transfPSParamPath);
            brTraitement.Merge(integrateur.IntegrerFichierParametrage());
         }
         return brTraitement;
      }

      /// <summary>
      /// Intégrer le fichier de paramétrage issu de la maj.
      /// </summary>
      /// <param name="cheminMaj">Chemin de la maj.</param>
      public static void IntegrerFichierParametragePSDepuisMaj(string cheminMaj)
      {
         string fichierParamPS = TransfertPSRules.ObtenirCheminFichierParametragePresentDansMAJ(cheminMaj);

         if (!StringHelper.IsNullOrEmpty(fichierParamPS))
         {
            new IntegrateurFichierParametrageTransfertPS(fichierParamPS).IntegrerFichierParametrage();
         }
      }

      /// <summary>
      /// Obtient le nom du poste courant et le type de poste associé.
      /// </summary>
      /// <param name="typePoste">type de poste courant.</param>
      /// <returns>Retourne le nom du poste courant</returns>
      public static string ObtientParametrageNomPosteCourant(out TypePoste typePoste)
      {
         typePoste = TypePoste.Poste;

         string nomPosteMachine = System.Environment.MachineName;

         BusinessResult<CO_PrefTransfPS> brPreferencePoste = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(nomPosteMachine);

         // An empty string comes back when the preferences cannot be loaded or TypePoste is unset;
         // typePoste is then left as Poste. A Poste returns the machine name, while servers return
         // the name configured in the preferences.
         if (brPreferencePoste.IsSuccess == true && brPreferencePoste.Value != null)
         {
            if (brPreferencePoste.Value.TypePoste != null)
            {
               typePoste = brPreferencePoste.Value.TypePoste.Value;

               if (typePoste == TypePoste.Poste)
               {
                  return nomPosteMachine;
               }
               else
               {
                  return brPreferencePoste.Value.NomPoste;
               }
            }
         }

         return string.Empty;
      }

      /// <summary>
      /// Modifie le statut des dossier à copier/original
      /// </summary>
      /// <param name="codeCollaborateurCourant">le code du collaborateur courant.</param>
      /// <param name="listeDossier">la liste des dossiers à traiter.</param>
      /// <param name="statut">le statut à traiter</param>
      /// <param name="avancementTraitement">fenetrre d'avancement.</param>
      /// <returns>retourne un résultat du traitement avec les violations pour chaque dossier.</returns>
      public static BusinessResult<Dictionary<DossierEntreprise, BusinessResult>> ModifierStatutDossiers(string codeCollaborateurCourant, List<DossierEntreprise> listeDossier, TypeDossierTransfert statut, Wait avancementTraitement)
      {
         BusinessResult<Dictionary<DossierEntreprise, BusinessResult>> brRapportDossiers = new BusinessResult<Dictionary<DossierEntreprise, BusinessResult>>();
         string nomPoste = System.Environment.MachineName;
         BusinessResult<CO_PrefTransfPS> brPrefXTransPosteServeur = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(nomPoste);
         if (brPrefXTransPosteServeur.IsSuccess && brPrefXTransPosteServeur.Value != null)
         {
            brRapportDossiers = ModifierStatutDossiers(codeCollaborateurCourant, listeDossier, statut, brPrefXTransPosteServeur.Value, avancementTraitement);
         }
         else
         {
            brRapportDossiers.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurModificationStatutDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ParamTypePosteIncorrect");
         }
         return brRapportDossiers;
      }

      /// <summary>
      /// Met à jour le rapport de traitement de fin d'envoi de transfert.
      /// </summary>
      /// <param name="identifiantTransfert">identifiant transfert</param>
      /// <param name="brResultat">Résultat du traitement.</param>
      public static void MajRapportTraitementFinEnvoiTransfert(string identifiantTransfert, BusinessResult brResultat)
      {
         BusinessResult<RapportTransfertDossier> brRapport = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(identifiantTransfert);

         if (brRapport.IsSuccess && brRapport.Value != null)
         {
            brRapport.Value.DateFinRapport = DateTime.Now;

            if (brResultat.IsSuccess)
            {
               brRapport.Value.DateMajEmplacement = DateTime.Now;
               brRapport.Value.EtatTraitement = EtatTraitement.TermineAvecSucces;
               brRapport.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(brRapport.Value, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TraitementTermine", CultureInfo.CurrentUICulture));
            }
            else
            {
               brRapport.Value.EtatTraitement = EtatTraitement.TermineAvecEchec;
               // A failed result is expected to carry at least one violation; only the first
               // message is written to the report, and an empty violation list throws.
               brRapport.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(brRapport.Value, brResultat.Violations[0].Message);

            }

            ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(brRapport.Value);
         }
      }

      /// <summary>
      /// Met à jour le rapport de traitement de fin de réception de transfert.
      /// </summary>
      /// <param name="identifiantTransfert">identifiant transfert</param>
      /// <param name="typePoste">Type de poste.</param>
      /// <param name="brResultat">Résultat du traitement.</param>
      /// <returns>Rapport de traitement.</returns>
      public static RapportTransfertDossier MajRapportTraitementFinReceptionTransfert(string identifiantTransfert, TypePoste? typePoste, BusinessResult brResultat)
      {
         BusinessResult<RapportTransfertDossier> brRapport = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(identifiantTransfert);

         if (brRapport.IsSuccess && brRapport.Value != null)
         {
            brRapport.Value.DateFinRapport = DateTime.Now;

            if (brResultat.IsSuccess)
            {
               // A report with no state, or one already in EnErreurInteraction, keeps its state
               // and dates on success. Only DateFinRapport is updated, so an interaction error is
               // not overwritten as a success.
               if (brRapport.Value.EtatTraitement.HasValue && brRapport.Value.EtatTraitement != EtatTraitement.EnErreurInteraction)
               {
                  brRapport.Value.DateIntegration = DateTime.Now;
                  brRapport.Value.DateMajEmplacement = brRapport.Value.DateIntegration;
                  brRapport.Value.EtatTraitement = EtatTraitement.TermineAvecSucces;
                  brRapport.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(brRapport.Value, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TraitementTermine", CultureInfo.CurrentUICulture));
               }
            }
            else
            {
               if (brRapport.Value.EtatTraitement.HasValue && brRapport.Value.EtatTraitement != EtatTraitement.EnErreurInteraction)
               {
                  brRapport.Value.EtatTraitement = EtatTraitement.TermineAvecEchec;
               }

               // On failure the message is appended even when the state is preserved.
               brRapport.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(brRapport.Value, brResultat.Violations[0].Message);
            }

            ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(brRapport.Value);

            // The report is written locally and then copied to the central server, except when
            // this machine is the central server itself. A failure on the central copy is ignored.
            if (typePoste != null && typePoste.Value != TypePoste.ServeurCentral)
            {
               BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brServeurCentral = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);

               if (brServeurCentral.IsSuccess)
               {
                  brServeurCentral.Value.GetService<ITransfPSService>().MajHistoriqueTransfert(brRapport.Value);

               }
            }
         }

         // When loading the report fails, Value is returned as is, which can be null.
         return brRapport.Value;
      }

      /// <summary>
      /// Met à jour le rapport de traitement et la barre d'avancement.
      /// </summary>
      /// <param name="dossierCourant">Dossier en cours de traitement.</param>
      /// <param name="brTraitementCourant">Résultat du traitement courat.</param>
      /// <param name="brRapportDossiers">Résultat de tous les traitements pour tous les dossiers.</param>
      /// <param name="avancementTraitement">Fenetre d'attente.</param>
      /// <param name="cptDossier">Compteur de dossier courant.</param>
      /// <param name="nbDossier">Nombre total de dossiers à traiter.</param>
      private static void MajRapportTraitementPourDossierCourant(DossierEntreprise dossierCourant, BusinessResult brTraitementCourant,
                                                                 Dictionary<DossierEntreprise, BusinessResult> brRapportDossiers,
                                                                 Wait avancementTraitement, int cptDossier, int nbDossier)
      {
         string messageTraitement;

         if (brTraitementCourant.IsSuccess)
         {
            messageTraitement = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MsgOK");
         }
         else
         {
            // A failed result is expected to carry at least one violation, because its first
            // message is shown.
            messageTraitement = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MsgErreur", brTraitementCourant.Violations[0].Message);
         }

         avancementTraitement.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, dossierCourant.Code, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MsgTraitementDossier", dossierCourant.Code, messageTraitement));

         BusinessResult brDossierExiste;
         // Several results for the same folder are merged into the first stored instance instead
         // of replacing it.
         if (brRapportDossiers.TryGetValue(dossierCourant, out brDossierExiste))
         {
            brDossierExiste.Merge(brTraitementCourant);
         }
         else
         {
            brRapportDossiers.Add(dossierCourant, brTraitementCourant);
         }
      }

      /// <summary>
      /// Modifie le statut des dossier à copier/original
      /// </summary>
      /// <param name="codeCollaborateurCourant">le code du collaborateur courant.</param>
      /// <param name="listeDossier">la liste des dossiers à traiter.</param>
      /// <param name="statut">le statut à traiter</param>
      /// <param name="prefTransPS">Preferences transfert poste-serveur.</param>
      /// <param name="fenetreAttente">fenetrre d'avancement.</param>
      /// <returns>retourne un résultat du traitement avec les violations pour chaque dossier.</returns>
      private static BusinessResult<Dictionary<DossierEntreprise, BusinessResult>> ModifierStatutDossiers(string codeCollaborateurCourant, List<DossierEntreprise> listeDossier,
                                                                   TypeDossierTransfert statut, CO_PrefTransfPS prefTransPS, Wait fenetreAttente)
      {

         BusinessResult<Dictionary<DossierEntreprise, BusinessResult>> retour = new BusinessResult<Dictionary<DossierEntreprise, BusinessResult>>();
         retour.Value = new Dictionary<DossierEntreprise, BusinessResult>();

         int cptDossier = 0;

         fenetreAttente.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.ContactServeurCentral");

         BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brServeurCentral = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);

         foreach (DossierEntreprise dossierCourant in listeDossier)
         {
            cptDossier += 1;

            // Folders already in the requested state are skipped. The progress bar is not advanced
            // for them and cancellation is not checked.
            if (statut != dossierCourant.EtatDossierTransfPS)
            {
               // Failing to reach the central server stops the whole loop, except when the only
               // problem is an unset server address. In that case the status changes are made
               // locally only.
               if (!brServeurCentral.IsSuccess && !brServeurCentral.HasViolations(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAdresseServeurNonParametree))
               {
                  MajRapportTraitementPourDossierCourant(dossierCourant, brServeurCentral, retour.Value, fenetreAttente, cptDossier, listeDossier.Count);
                  // The connection failure is reported against the first folder that needed a
                  // change only; the folders after it get no entry in the result dictionary.
                  break;
               }

               bool estAdresseServeurRenseignee = !brServeurCentral.HasViolations(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAdresseServeurNonParametree);

               if (statut == TypeDossierTransfert.Copie)
               {
                  ModifierStatutDossierVersCopie(codeCollaborateurCourant, listeDossier.Count, prefTransPS, fenetreAttente, brServeurCentral.Value, retour, cptDossier, dossierCourant, estAdresseServeurRenseignee);
               }
               else
               {
                  if (estAdresseServeurRenseignee)
                  {
                     ModifierStatutDossierVersOriginal(codeCollaborateurCourant, listeDossier.Count, prefTransPS, fenetreAttente, brServeurCentral.Value, retour, cptDossier, dossierCourant);
                  }
                  else
                  {
                     BusinessResult brModifieEtatDossier = ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(dossierCourant.Code, TypeDossierTransfert.Original);
                     MajRapportTraitementPourDossierCourant(dossierCourant, brModifieEtatDossier, retour.Value, fenetreAttente, cptDossier, listeDossier.Count);
                  }
               }

               fenetreAttente.ProgressOne();

               // Cancellation is checked only after a folder has been fully processed, so the
               // current folder is never interrupted halfway.
               if (fenetreAttente.CheckCancel())
               {
                  break;
               }
            }
         }
         return retour;
      }

      /// <summary>
      /// Modifie le statut d'un dossier en mode copie.
      /// </summary>
      /// <param name="codeCollaborateurCourant">le code du collaborateur courant.</param>
      /// <param name="nbDossier">le nombre de dossier à traiter.</param>
      /// <param name="prefTransPS">Preferences transfert poste-serveur.</param>
      /// <param name="fenetreAttente">fenetrre d'avancement.</param>
      /// <param name="serveurCentralProvider">Service provider du serveur central.</param>
      /// <param name="brRapportDossiers">liste du résultat de traitement par dossier.</param>
      /// <param name="cptDossier">compteur du dossier en cours.</param>
      /// <param name="dossierCourant">dossier traité.</param>
      /// <param name="estAdresseServeurRenseignee">Vrai si l'addresse du serveur central est ok sinon faux.</param>
      private static void ModifierStatutDossierVersCopie(string codeCollaborateurCourant, int nbDossier, CO_PrefTransfPS prefTransPS, Wait fenetreAttente, ServiceProvider serveurCentralProvider, BusinessResult<Dictionary<DossierEntreprise, BusinessResult>> brRapportDossiers, int cptDossier, DossierEntreprise dossierCourant, bool estAdresseServeurRenseignee)
      {
         fenetreAttente.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, dossierCourant.Code, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.RechercheEmplacementDossier", dossierCourant.Code));
         if (!estAdresseServeurRenseignee)
         {
            BusinessResult brModifieEtatDossier = ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(dossierCourant.Code, TypeDossierTransfert.Copie);
            MajRapportTraitementPourDossierCourant(dossierCourant, brModifieEtatDossier, brRapportDossiers.Value, fenetreAttente, cptDossier, nbDossier);
            return;
         }

         ITransfPSService serveurCentralService = serveurCentralProvider.GetService<ITransfPSService>();
         BusinessResult<CaracteristiquesServeur> brFournirEmplacement = serveurCentralService.FournirEmplacementDossier(dossierCourant.Code, TypeEmplacement.DossierOriginal);

         if (!brFournirEmplacement.IsSuccess)
         {
            //on gère le cas ou le fournir ne trouve pas d'emplacement.
            MajRapportTraitementPourDossierCourant(dossierCourant, brFournirEmplacement, brRapportDossiers.Value, fenetreAttente, cptDossier, nbDossier);
            return;
         }

         if (brFournirEmplacement.Value == null || brFournirEmplacement.Value.ServeurTransfert == null)
         {
            brFournirEmplacement.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurModificationStatutDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EmplacementDossierIncoherent", dossierCourant.Code);
            MajRapportTraitementPourDossierCourant(dossierCourant, brFournirEmplacement, brRapportDossiers.Value, fenetreAttente, cptDossier, nbDossier);
            return;
         }

         // The local state is switched to Copie before the central location is updated. When the
         // location check below fails, the folder therefore stays Copie locally and only receives
         // a warning.
         BusinessResult brModifieEmplacement = ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(dossierCourant.Code, TypeDossierTransfert.Copie);
         MajRapportTraitementPourDossierCourant(dossierCourant, brModifieEmplacement, brRapportDossiers.Value, fenetreAttente, cptDossier, nbDossier);

         // For a Poste, the central location must name this machine. For a server, the location
         // must have no NomPoste and a NomServeur equal to the configured NomPoste. The comparison
         // uses the current culture and is case-sensitive.
         if ((prefTransPS.TypePoste == TypePoste.Poste && string.Compare(brFournirEmplacement.Value.NomPoste, System.Environment.MachineName, StringComparison.CurrentCulture) == 0) ||
            (prefTransPS.TypePoste != TypePoste.Poste && string.IsNullOrWhiteSpace(brFournirEmplacement.Value.NomPoste) &&
             string.Compare(brFournirEmplacement.Value.ServeurTransfert.NomServeur, prefTransPS.NomPoste, StringComparison.CurrentCulture) == 0))
         {
            // pour un poste, l'emplacement donné par le central peut-être le poste courant.
            // pour un serveur on commence par vérifier si l'emplacement donné par le central est le poste (la gestion de mode copie ne fait pas de la gestion de partage réseau).
            // si ce n'est pas le cas, on vérifie si nom du serveur du central correspond au nom du serveur en paramétrage du poste serveur. Si on n'a fait cette vérif, on ne mettrait pas à jour le non 
            // du serveur d'affectation.
            EmplacementDossier emplacementDossier = new EmplacementDossier()
            {
               CodeCollaborateur = (prefTransPS.TypePoste.Value == TypePoste.Poste) ? codeCollaborateurCourant : string.Empty,
               CodeDossier = dossierCourant.Code,
               NomPoste = (prefTransPS.TypePoste.Value == TypePoste.Poste) ? System.Environment.MachineName : string.Empty,
               NomServeur = brFournirEmplacement.Value.ServeurTransfert.NomServeur
            };

            BusinessResult brMajEmplacementDossier = serveurCentralService.MajEmplacementDossier(null, emplacementDossier);
            brModifieEmplacement.Merge(brMajEmplacementDossier);
            return;
         }


         // The warning is added to the same result object that
         // MajRapportTraitementPourDossierCourant has just stored in the dictionary. The merge
         // below is therefore skipped when both are the same instance, which the Equals test
         // detects.
         brModifieEmplacement.AddWarning(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurModificationStatutDossier,
                                       "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EmplacementDossierIncoherent", dossierCourant.Code);

         BusinessResult brRapportDossierExistant = null;

         brRapportDossiers.Value.TryGetValue(dossierCourant, out brRapportDossierExistant);

         if (brRapportDossierExistant != null && brRapportDossierExistant.HasViolations() && brRapportDossierExistant.Equals(brModifieEmplacement) == false)
         {
            //le code erreur précréé à une erreur
            //on ajoute les code erreur présent pour ne pas en perdre.
            brModifieEmplacement.Merge(brRapportDossierExistant);
            // This replaces a dictionary entry that already contains violations with the merged
            // result, so no earlier error code is lost.
            brRapportDossiers.Value[dossierCourant] = brModifieEmplacement;
         }
         else if (brRapportDossierExistant == null)
         {
            brRapportDossiers.Value.Add(dossierCourant, brModifieEmplacement);
         }
      }

      /// <summary>
      /// Modifie le statut d'un dossier en mode copie vers original.
      /// </summary>
      /// <param name="codeCollaborateurCourant">le code du collaborateur courant.</param>
      /// <param name="prefTransPS">Preferences transfert poste-serveur.</param>
      /// <param name="fenetreAttente">fenetrre d'avancement.</param>
      /// <param name="serveurCentralProvider">Service provider du serveur central.</param>
      /// <param name="br">liste du résultat de traitement par dossier.</param>
      /// <param name="cptDossier">compteur du dossier en cours.</param>
      /// <param name="dossierCourant">dossier traité.</param>
      private static void ModifierStatutDossierVersOriginal(string codeCollaborateurCourant, int nbDossier, CO_PrefTransfPS prefTransPS, Wait fenetreAttente,
         ServiceProvider serveurCentralProvider, BusinessResult<Dictionary<DossierEntreprise, BusinessResult>> br, int cptDossier, DossierEntreprise dossierCourant)
      {
         fenetreAttente.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, dossierCourant.Code, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.RechercheEmplacementDossier", dossierCourant.Code));
         string nomPoste = (prefTransPS.TypePoste == TypePoste.Poste) ? System.Environment.MachineName : string.Empty;
         string nomServeur = prefTransPS.NomPoste;
         ITransfPSService serveurCentralService = serveurCentralProvider.GetService<ITransfPSService>();
         BusinessResult<CaracteristiquesServeur> brFournirEmplacementServeur = serveurCentralService.FournirEmplacementDossier(dossierCourant.Code, TypeEmplacement.DossierOriginal);

         string messageNomsServeurDifferent = string.Empty;
         if (brFournirEmplacementServeur.IsSuccess && brFournirEmplacementServeur.Value != null && brFournirEmplacementServeur.Value.ServeurTransfert != null)
         {
            // The name mismatches detected here do not stop the switch to Original. They are only
            // attached as a warning after the local state has changed successfully.
            if (prefTransPS.TypePoste.Value == TypePoste.Poste && string.Compare(brFournirEmplacementServeur.Value.NomPoste, nomPoste, StringComparison.CurrentCulture) != 0)
            {
               messageNomsServeurDifferent = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.NomPosteDifferent", CultureInfo.CurrentCulture, brFournirEmplacementServeur.Value.NomPoste);
            }
            else if (prefTransPS.TypePoste.Value == TypePoste.Serveur)
            {
               if (!string.IsNullOrWhiteSpace(brFournirEmplacementServeur.Value.NomPoste) ||
                   brFournirEmplacementServeur.Value.ServeurTransfert.NomServeur.CompareTo(System.Environment.MachineName, StringComparison.OrdinalIgnoreCase) != 0)
               {
                  messageNomsServeurDifferent = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.NomServeurDifferent", CultureInfo.CurrentCulture, brFournirEmplacementServeur.Value.ServeurTransfert.NomServeur);
               }
            }
         }

         if (prefTransPS.TypePoste == TypePoste.Poste)
         {
            fenetreAttente.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, dossierCourant.Code, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.RechercheEmplacementDossier", dossierCourant.Code));
            // Only a Poste replaces the lookup result with the copy location, and a failure on
            // that lookup stops processing of this folder. For a server, the original-location
            // result from 428 is reused, and when that lookup failed the assignment block below is
            // skipped.
            brFournirEmplacementServeur = serveurCentralService.FournirEmplacementDossier(dossierCourant.Code, TypeEmplacement.DossierCopie);
            if (!brFournirEmplacementServeur.IsSuccess)
            {
               MajRapportTraitementPourDossierCourant(dossierCourant, brFournirEmplacementServeur, br.Value, fenetreAttente, cptDossier, nbDossier);
               return;
            }
         }

         if (brFournirEmplacementServeur.IsSuccess)
         {
            if (brFournirEmplacementServeur.Value == null || brFournirEmplacementServeur.Value.ServeurTransfert == null)
            {
               brFournirEmplacementServeur.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurModificationStatutDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EmplacementDossierIncoherent", dossierCourant.Code);
               MajRapportTraitementPourDossierCourant(dossierCourant, brFournirEmplacementServeur, br.Value, fenetreAttente, cptDossier, nbDossier);
               return;
            }

            BusinessResult<DossierTransfert> brDossierTransfert = ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossierTransfert(dossierCourant.Code);
            if (!brDossierTransfert.IsSuccess)
            {
               MajRapportTraitementPourDossierCourant(dossierCourant, brDossierTransfert, br.Value, fenetreAttente, cptDossier, nbDossier);
               return;
            }

            // A folder with no transfer record yet gets a new record keyed on its code, so the
            // assigned server can still be saved.
            DossierTransfert dossierTransfert = brDossierTransfert.Value ?? new DossierTransfert() { CodeDossier = dossierCourant.Code };

            // Value and ServeurTransfert have been checked above for this lookup.
            nomServeur = brFournirEmplacementServeur.Value.ServeurTransfert.NomServeur;
            dossierTransfert.NomServeurAffectation = nomServeur;

            BusinessResult brEnregistrerDossier = ServiceProviderHelper<ITransfPSService>.Instance.EnregistrerDossierTransfert(dossierTransfert);
            if (!brEnregistrerDossier.IsSuccess)
            {
               MajRapportTraitementPourDossierCourant(dossierCourant, brEnregistrerDossier, br.Value, fenetreAttente, cptDossier, nbDossier);
               return;
            }

            BusinessResult<bool> brModifierServeur = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.ModifierServeurTransfert(brFournirEmplacementServeur.Value.ServeurTransfert);
            if (!brModifierServeur.IsSuccess)
            {
               MajRapportTraitementPourDossierCourant(dossierCourant, brModifierServeur, br.Value, fenetreAttente, cptDossier, nbDossier);
               return;
            }
         }

         fenetreAttente.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, dossierCourant.Code, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MajEmplacementDossier", dossierCourant.Code));
         EmplacementDossier emplacementDossier = new EmplacementDossier()
         {
            CodeCollaborateur = codeCollaborateurCourant,
            CodeDossier = dossierCourant.Code,
            NomPoste = nomPoste,
            NomServeur = nomServeur
         };

         // The central location is written before the local state changes to Original. If the
         // write fails, the folder stays in its previous state.
         BusinessResult brMajEmplacementDossier = serveurCentralProvider.GetService<ITransfPSService>().MajEmplacementDossier(null, emplacementDossier);
         if (!brMajEmplacementDossier.IsSuccess)
         {
            MajRapportTraitementPourDossierCourant(dossierCourant, brMajEmplacementDossier, br.Value, fenetreAttente, cptDossier, nbDossier);
            return;
         }

         BusinessResult brModifieEtatDossier = ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(dossierCourant.Code, TypeDossierTransfert.Original);

         // The name-mismatch warning is attached only when the state change succeeded, so a
         // failure message is never masked by a warning.
         if (brModifieEtatDossier.IsSuccess && !string.IsNullOrEmpty(messageNomsServeurDifferent))
         {
            brModifieEtatDossier.AddWarning(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurModificationStatutDossier, messageNomsServeurDifferent);
         }

         MajRapportTraitementPourDossierCourant(dossierCourant, brModifieEtatDossier, br.Value, fenetreAttente, cptDossier, nbDossier);
      }


      /// <summary>
      /// Corriger les incohérence liées rapport de traitement de transfert.
      /// </summary>
      /// <param name="rapportPourMiseAJourEmplacement">Rapport pour mise à jour pour l'emplacement du dossier.</param>
      /// <param name="rapportPourIntegrationDossier">Rapport pour intégration du dossier.</param>
      /// <param name="codeColla">Le code collaborateur courant.</param>
      /// <param name="avancementTraitement">Fenetre d'attente.</param>
      public static BusinessResult CorrigeAnomaliesTransfertPS(RapportTransfertDossier rapportPourMiseAJourEmplacement, RapportTransfertDossier rapportPourIntegrationDossier, string codeColla, Wait avancementTraitement)
      {
         BusinessResult br = new BusinessResult();

         if (rapportPourMiseAJourEmplacement != null)
         {
            EmplacementDossier emplacementUnDossier = new EmplacementDossier();
            emplacementUnDossier.CodeDossier = rapportPourMiseAJourEmplacement.CodeDossier;
            emplacementUnDossier.CodeCollaborateur = codeColla;

            if (rapportPourMiseAJourEmplacement.ProcedureTransfert == ProcedureTransfert.WebTransfert)
            {
               // The exact, case-sensitive name WebTransfert marks the web transfer as the
               // destination station. Any other destination name is recorded as a server.
               if (string.Equals(rapportPourMiseAJourEmplacement.NomPosteDestination, TransfPSHelper.NomPosteWebTransfert))
               {
                  emplacementUnDossier.NomPoste = NomPosteWebTransfert;
                  emplacementUnDossier.NomServeur = string.Empty;
               }
               else
               {
                  emplacementUnDossier.NomPoste = string.Empty;
                  emplacementUnDossier.NomServeur = rapportPourMiseAJourEmplacement.NomPosteDestination;
               }
            }

            if (rapportPourMiseAJourEmplacement.ProcedureTransfert == ProcedureTransfert.PosteServeur)
            {
               TypePoste typePosteCourant;
               BusinessResult<string> brParamPosteCourant = ServiceProviderHelper<ITransfPSService>.Instance.ObtientNomEtTypePosteCourant(out typePosteCourant);

               if (!brParamPosteCourant.IsSuccess)
               {
                  br.Merge(brParamPosteCourant);
                  return br;
               }

               // For a Poste, the origin is the server and the destination is this station. For a
               // server, the destination is recorded as the server.
               if (typePosteCourant == TypePoste.Poste)
               {
                  emplacementUnDossier.NomServeur = rapportPourMiseAJourEmplacement.NomPosteOrigine;
                  emplacementUnDossier.NomPoste = rapportPourMiseAJourEmplacement.NomPosteDestination;
               }
               else
               {
                  emplacementUnDossier.NomServeur = rapportPourMiseAJourEmplacement.NomPosteDestination;
                  emplacementUnDossier.NomPoste = string.Empty;
               }
            }

            avancementTraitement.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MajEmplacementDossier", rapportPourMiseAJourEmplacement.CodeDossier);

            BusinessResult<ServiceProvider> brServeurCentral = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);
            // When the central server cannot be reached, the central update is skipped silently
            // and the local history is still updated.
            if (brServeurCentral.IsSuccess)
            {
               ITransfPSService serveurCentral = brServeurCentral.Value.GetService<ITransfPSService>();
               BusinessResult brMajEmplacementDossier = serveurCentral.MajEmplacementDossier(rapportPourMiseAJourEmplacement.IdTransfert, emplacementUnDossier);
               if (!brMajEmplacementDossier.IsSuccess)
               {
                  br.Merge(brMajEmplacementDossier);
                  return br;
               }

               BusinessResult<RapportTransfertDossier> brRapportTransfert = serveurCentral.ChargeRapportDeTraitement(rapportPourMiseAJourEmplacement.IdTransfert);
               if (brRapportTransfert.IsSuccess && brRapportTransfert.Value != null)
               {
                  // Report entries are separated by ';' and each new entry is appended to the
                  // existing text.
                  brRapportTransfert.Value.Rapport = brRapportTransfert.Value.Rapport + ";"
                     + ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MajEmplacementDossierCentral", CultureInfo.CurrentCulture, DateTime.Now.ToString("g", CultureInfo.CurrentCulture));
                  serveurCentral.MajHistoriqueTransfert(brRapportTransfert.Value);
               }
            }

            rapportPourMiseAJourEmplacement.DateMajEmplacement = DateTime.Now;
            ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapportPourMiseAJourEmplacement);

            BusinessResult<InformationDossierBase> infoDossier = ServiceProviderHelper<ITransfPSService>.Instance.ChargerInformationDossierBase(rapportPourMiseAJourEmplacement.CodeDossier, false);
            if (!infoDossier.IsSuccess || infoDossier.Value == null)
            {
               // Value is tested before IsSuccess, so a failure that has no value is reported as
               // "folder not found" rather than with the service's own error.
               if (infoDossier.Value == null)
               {
                  br.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.DossierIntrouvable", rapportPourMiseAJourEmplacement.CodeDossier);
               }
               else
               {
                  br.Merge(infoDossier);
               }
               return br;
            }

            // After a web transfer, a folder that is still Original is switched to Copie and the
            // switch is logged in the report before the report is marked as done.
            if (infoDossier.Value.EtatDossier == TypeDossierTransfert.Original &&
                rapportPourMiseAJourEmplacement.ProcedureTransfert == ProcedureTransfert.WebTransfert)
            {
               // dans le cas de webtransfert on doit transformer le dossier original en dossier copie - gestion de 'mode partage lecture écriture',
               // par défaut le dossier reste original. 

               BusinessResult brModifieEtatDossier = ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(rapportPourMiseAJourEmplacement.CodeDossier, TypeDossierTransfert.Copie);

               if (!brModifieEtatDossier.IsSuccess)
               {
                  br.Merge(brModifieEtatDossier);
                  return br;
               }
               rapportPourMiseAJourEmplacement.Rapport = rapportPourMiseAJourEmplacement.Rapport + ";" + ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.PassageDossierACopie", CultureInfo.CurrentCulture, DateTime.Now.ToString("g", CultureInfo.CurrentCulture), rapportPourMiseAJourEmplacement.CodeDossier);
               ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapportPourMiseAJourEmplacement);
            }

            // The report is saved up to three times. Intermediate failures return early and leave
            // EtatTraitement unchanged, so the report can be processed again later.
            rapportPourMiseAJourEmplacement.EtatTraitement = EtatTraitement.TermineAvecSucces;
            ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapportPourMiseAJourEmplacement);
         }

         if (rapportPourIntegrationDossier != null)
         {
            // An integration report cannot be corrected here. It always produces an error, even
            // after a successful location update.
            br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurIntegrationDossierEntreeImpossible", rapportPourIntegrationDossier.CodeDossier);
         }

         return br;
      }

      /// <summary>
      /// Met à jour le nom de serveur d'affectation pour un dossier passé en paramètre. 
      /// </summary>
      /// <param name="service">Service de transfert.</param>
      /// <param name="codeDossier">Code dossier concerné.</param>
      /// <param name="nomServeur">Nom du serveur.</param>
      /// <returns>Résultat du traitement.</returns>
      private static BusinessResult<string> MajNomServeurAffectation(ITransfPSService service, string codeDossier, string nomServeur)
      {
         BusinessResult<string> br = new BusinessResult<string>();
         BusinessResult<DossierTransfert> brChargerDossier = service.ChargerDossierTransfert(codeDossier);

         if (!brChargerDossier.IsSuccess)
         {
            br.Merge(brChargerDossier);
            // The first violation message is also exposed as the string value so that callers can
            // display it directly.
            br.Value = brChargerDossier.Violations[0].Message;
         }
         else
         {
            DossierTransfert dossierTransfert = brChargerDossier.Value ?? new DossierTransfert() { CodeDossier = codeDossier };

            dossierTransfert.NomServeurAffectation = nomServeur;

            BusinessResult brMajDossier = service.EnregistrerDossierTransfert(dossierTransfert);
            if (!brMajDossier.IsSuccess)
            {
               br.Merge(brMajDossier);
               br.Value = brMajDossier.Violations[0].Message;
            }
         }
         return br;
      }

      /// <summary>
      /// Met à jour le nom de serveur d'affectation pour la liste de dossier passée en paramètre. 
      /// </summary>
      /// <param name="service">Service de transfert.</param>
      /// <param name="nomServeur">Nom du serveur.</param>
      /// <param name="listeCodeDossier">Liste des codes dossiers concernés.</param>
      /// <returns>Résultat du traitement.</returns>
      private static BusinessResult<string> MajNomServeurAffectationPourListeDossier(ITransfPSService service, string nomServeur, List<string> listeCodeDossier)
      {
         BusinessResult<string> br = new BusinessResult<string>();

         BusinessResult<List<DossierTransfert>> brChargerDossier = service.ChargerListeDossierTransfert(listeCodeDossier);

         if (!brChargerDossier.IsSuccess)
         {
            br.Merge(brChargerDossier);
            br.Value = brChargerDossier.Violations[0].Message;
         }
         else
         {
            List<DossierTransfert> listeDossierTransfert = brChargerDossier.Value;
            foreach (DossierTransfert dossier in listeDossierTransfert)
            {
               dossier.NomServeurAffectation = nomServeur;
            }

            BusinessResult brMajDossier = service.EnregistrerListeDossierTransfert(listeDossierTransfert);
            if (!brMajDossier.IsSuccess)
            {
               br.Merge(brMajDossier);
               br.Value = brMajDossier.Violations[0].Message;
            }
         }
         return br;
      }

      /// <summary>
      /// Initialiser l'emplacement du dossier concerné.
      /// </summary>
      /// <param name="codeCollaborateurCourant">Code du collaborateur courant</param>
      /// <param name="nomPosteCourant">Nom du poste courant.</param>
      /// <param name="typePosteCourant">Type de poste courant.</param>
      /// <param name="codeDossier">Code du dossier.</param>
      /// <param name="demandeModeResolutionConflit">Délégué permettant de savoir s'il faudra demander à l'utilisateur le mode de gestion à appliquer.</param>
      /// <param name="avancementTraitement">Fenetre d'attente.</param>
      /// <param name="cptDossier">Compteur du dossier en cours.</param>
      /// <param name="nbDossier">Nombre total de dossier à traiter.</param>
      /// <param name="brServeurCentral">Résultat obtention transfertpsservice serveur central.</param>
      /// <param name="listeCodeDossierOk">liste des codes dossiers dont l'emplacement a été initialisée.</param>
      /// <returns>Résultat du traitement.</returns>
      public static BusinessResult<string> InitialiserEmplacementDossier(string codeCollaborateurCourant, string nomPosteCourant, TypePoste typePosteCourant, string codeDossier,
         IDemandeModeResolutionConflit demandeModeResolutionConflit, Wait avancementTraitement, int cptDossier, int nbDossier,
         BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brServeurCentral, List<string> listeCodeDossierOk)
      {
         BusinessResult<string> br = new BusinessResult<string>();

         // When the central server cannot be reached, the first violation message is returned as
         // the text value, and no folder is recorded in listeCodeDossierOk.
         if (!brServeurCentral.IsSuccess)
         {
            br.Merge(brServeurCentral);
            br.Value = brServeurCentral.Violations[0].Message;
            return br;
         }

         ITransfPSService serviceCentral = brServeurCentral.Value.GetService<ITransfPSService>();

         // A Poste records itself as NomPoste together with the collaborator code. A server
         // records itself as NomServeur, with the collaborator and NomPoste left empty.
         EmplacementDossier emplacement = new EmplacementDossier()
         {
            CodeCollaborateur = (typePosteCourant == TypePoste.Poste) ? codeCollaborateurCourant : string.Empty,
            CodeDossier = codeDossier,
            NomPoste = (typePosteCourant == TypePoste.Poste) ? nomPosteCourant : string.Empty,
            NomServeur = (typePosteCourant != TypePoste.Poste) ? nomPosteCourant : string.Empty,
         };

         if (avancementTraitement != null)
         {
            avancementTraitement.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, codeDossier, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.RechercheEmplacementDossier", codeDossier));
         }

         BusinessResult<CaracteristiquesServeur> brFournirEmplacement = serviceCentral.FournirEmplacementDossier(codeDossier, TypeEmplacement.DossierOriginal);

         if (!brFournirEmplacement.IsSuccess)
         {
            // Only the "no location found" error kind is treated as a folder without a location
            // that can be initialised. Any other failure from the central server is returned to
            // the caller unchanged.
            if (brFournirEmplacement.Violations[0].ErrorKind == COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurFournirEmplacementDossier)
            {
               if (typePosteCourant == TypePoste.Poste)
               {
                  // A Poste retries with the copy location so that it can take the server name of
                  // the server holding the folder. If that retry fails, the location is still
                  // written with an empty NomServeur.
                  brFournirEmplacement = serviceCentral.FournirEmplacementDossier(codeDossier, TypeEmplacement.DossierCopie);
                  if (brFournirEmplacement.IsSuccess && brFournirEmplacement.Value != null && brFournirEmplacement.Value.ServeurTransfert != null)
                  {
                     //on récupère le nom du serveur où se trouve l'emplacement du dossier (si le dossier est bien présent sur le nom du serveur, on peut bien le copié en local
                     //pour le poste)
                     emplacement.NomServeur = brFournirEmplacement.Value.ServeurTransfert.NomServeur;
                  }
               }

               // Si on est ici. C'est que le dossier est en copie. Il n'est pas encore affecté à un emplacement.
               // Dans ce cas, on le met à jour avec le poste dont l'utilisateur est connecté et le serveur dont l'utilisateur à environ.
               if (avancementTraitement != null)
               {
                  avancementTraitement.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, codeDossier, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MajEmplacementDossier", codeDossier));
               }
               
               BusinessResult brMajEmplacementDossier = serviceCentral.MajEmplacementDossier(null, emplacement);
               if (brMajEmplacementDossier.IsSuccess)
               {
                  br.Value = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.EmplacementMAJ", CultureInfo.CurrentCulture);

                  //Pour les dossiers en copie, il peut arriver que le dossier ne soit pas affecté à un serveur (cf. doublon envoi)
                  brFournirEmplacement = serviceCentral.FournirEmplacementDossier(codeDossier, TypeEmplacement.DossierOriginal);
                  if (brFournirEmplacement.IsSuccess && brFournirEmplacement.Value != null && brFournirEmplacement.Value.ServeurTransfert != null)
                  {
                     BusinessResult<string> brNomServeurAffecte = MajNomServeurAffectation(serviceCentral, codeDossier, brFournirEmplacement.Value.ServeurTransfert.NomServeur);
                     br.Merge(brNomServeurAffecte);
                     br.Value = brNomServeurAffecte.Value;
                  }
               }
               else
               {
                  br.Value = brMajEmplacementDossier.Violations[0].Message;
                  return br;
               }
            }
            else
            {
               br.Merge(brFournirEmplacement);
               br.Value = brFournirEmplacement.Violations[0].Message;
               return br;
            }
         }

         // brFournirEmplacement can be the result of the re-read at 777. In that case the
         // coherence check runs against the location that has just been written.
         if (brFournirEmplacement.IsSuccess && brFournirEmplacement.Value != null && brFournirEmplacement.Value.ServeurTransfert != null)
         {
            listeCodeDossierOk.Add(codeDossier);
            // br may already carry the violations merged at 779. In that case the conflict check
            // is skipped for this folder, although the folder is still counted as OK.
            if (br.IsSuccess)
            {
               //On vérifie la cohérence entre le poste/serveur de l'emplacement par raport aux information du poste/serveur courant.
               if (VerifierCoherenceEmplacement(typePosteCourant, nomPosteCourant, brFournirEmplacement) == false)
               {
                  br.Value = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.EmplacementCorrect", CultureInfo.CurrentCulture);
               }
               else
               {
                  //On gère le cas d'incohérence.
                  BusinessResult<string> brGestionConflit = GestionConflitInitialisationEmplacement(demandeModeResolutionConflit, brFournirEmplacement.Value, nomPosteCourant, typePosteCourant,
                     codeDossier, avancementTraitement, cptDossier, nbDossier, serviceCentral, emplacement);

                  br.Merge(brGestionConflit);
                  br.Value = brGestionConflit.Value;
               }
            }
         }

         //A la fin du traitement on met à jour le serveur d'affectation pour les dossiers dont l'emplacement à été initialisé juste auparavant.
         if (cptDossier == nbDossier)
         {
            BusinessResult<CaracteristiquesServeur> brEmplacementFinal = brFournirEmplacement;
            if ((brEmplacementFinal.Value == null || brEmplacementFinal.Value.ServeurTransfert == null) && listeCodeDossierOk.Count > 0)
            {
               brEmplacementFinal = serviceCentral.FournirEmplacementDossier(listeCodeDossierOk[listeCodeDossierOk.Count - 1], TypeEmplacement.DossierOriginal);
            }
            if (brEmplacementFinal.Value != null && brEmplacementFinal.Value.ServeurTransfert != null)
            {
               BusinessResult<string> brNomServeurAffecte = MajNomServeurAffectationPourListeDossier(serviceCentral, brEmplacementFinal.Value.ServeurTransfert.NomServeur, listeCodeDossierOk);
               br.Merge(brNomServeurAffecte);
               br.Value = brNomServeurAffecte.Value;
            }
            listeCodeDossierOk.Clear();
         }

         return br;
      }

      /// <summary>
      /// Verifier que l'emplacement du dossier soit cohérent avec le poste/serveur courant.
      /// </summary>
      /// <param name="typePosteCourant">Type de poste.</param>
      /// <param name="nomPosteCourant">Nom du poste courant.</param>
      /// <param name="brCaract">Caractéristique du serveur.</param>
      /// <returns>Vrai si incohérent sinon faux.</returns>
      private static bool VerifierCoherenceEmplacement(TypePoste typePosteCourant, string nomPosteCourant, BusinessResult<CaracteristiquesServeur> brCaract)
      {
         // Returns true when the location is INCOHERENT, false when it matches the current
         // machine. The nested conditions reduce to this. For a Poste, the location is coherent
         // only when its NomPoste equals the current name (trimmed, case-insensitive). For a
         // server, the location is coherent only when NomPoste is empty and NomServeur equals the
         // current name.
         if (typePosteCourant != TypePoste.Poste || !string.IsNullOrEmpty(brCaract.Value.NomPoste))
         {
            // NomPoste is not null here for a Poste because the previous test required it to be
            // non-empty. For a server, the left operand short-circuits before NomPoste is
            // dereferenced.
            if (typePosteCourant != TypePoste.Poste || string.Equals(nomPosteCourant, brCaract.Value.NomPoste.Trim(), StringComparison.OrdinalIgnoreCase))
            {
               // For a server, ServeurTransfert.NomServeur must be non-null, otherwise Trim
               // throws.
               if (typePosteCourant == TypePoste.Poste || !string.IsNullOrEmpty(brCaract.Value.ServeurTransfert.NomServeur.Trim()))
               {
                  if (typePosteCourant == TypePoste.Poste || string.IsNullOrEmpty(brCaract.Value.NomPoste))
                  {
                     // This is reached for a Poste only when the names already matched, so the
                     // expression yields false (coherent). For a server, it yields true only when
                     // the server names differ.
                     return typePosteCourant != TypePoste.Poste && !string.Equals(nomPosteCourant, brCaract.Value.ServeurTransfert.NomServeur.Trim(), StringComparison.OrdinalIgnoreCase);
                  }
               }
            }
         }

         return true;
      }

      /// <summary>
      /// Gérer les cas de conflit lors de l=initialisation de l'emplacement du dossier concernée.
      /// </summary>
      /// <param name="demandeModeResolutionConflit">Délégué permettant de savoir s'il faudra demander le mode de gestion à appliquer à l'utilisateur.</param>
      /// <param name="caracteristiqueServeur">Caractéristiques du serveur.</param>
      /// <param name="nomPosteCourant">Nom du poste courant.</param>
      /// <param name="typePosteCourant">Type de poste courant.</param>
      /// <param name="codeDossier">Code du dossier.</param>
      /// <param name="avancementTraitement">Fenetre d'attente.</param>
      /// <param name="cptDossier">Compteur de dossier.</param>
      /// <param name="nbDossier">Nombre de dossier.</param>
      /// <param name="serviceCentral">Service du serveur central.</param>
      /// <param name="emplacementDossier">Information emplacement du dossier.</param>
      /// <returns>Résultat du traitement</returns>
      private static BusinessResult<string> GestionConflitInitialisationEmplacement(IDemandeModeResolutionConflit demandeModeResolutionConflit, CaracteristiquesServeur caracteristiqueServeur,
         string nomPosteCourant, TypePoste typePosteCourant, string codeDossier, Wait avancementTraitement, int cptDossier, int nbDossier, ITransfPSService serviceCentral, EmplacementDossier emplacementDossier)
      {
         BusinessResult<string> br = new BusinessResult<string>();
         // Without a delegate, a conflict defaults to overwriting the location on the central
         // server with the current machine.
         ModeResolutionConflit modeResolution = ModeResolutionConflit.MajCentral;
         if (demandeModeResolutionConflit != null)
         {
            modeResolution = demandeModeResolutionConflit.DemandeModeResolutionConflit(caracteristiqueServeur, nomPosteCourant, typePosteCourant);
         }

         switch (modeResolution)
         {
            case ModeResolutionConflit.PasserCopie:
               BusinessResult brModifierDossierCopie = ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(codeDossier, TypeDossierTransfert.Copie);
               if (!brModifierDossierCopie.IsSuccess)
               {
                  br.Merge(brModifierDossierCopie);
                  br.Value = brModifierDossierCopie.Violations[0].Message;

                  return br;
               }
               br.Value = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.ConflitPassageCopie", CultureInfo.CurrentCulture);
               break;
            case ModeResolutionConflit.MajCentral:

               if (avancementTraitement != null)
               {
                  avancementTraitement.Status = FormaterMessageFenetreAvancement(cptDossier, nbDossier, codeDossier, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.MajEmplacementDossier", codeDossier));
               }
               BusinessResult brMajEmplacementDossier = serviceCentral.MajEmplacementDossier(null, emplacementDossier);
               if (brMajEmplacementDossier.IsSuccess)
               {
                  br.Value = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.EmplacementMAJ", CultureInfo.CurrentCulture);
               }
               else
               {
                  br.Value = brMajEmplacementDossier.Violations[0].Message;
               }
               break;
            case ModeResolutionConflit.PasserOK:
               br.Value = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.ConflitAucuneAction", CultureInfo.CurrentCulture);
               break;
            case ModeResolutionConflit.Abandonner:
               // Abandonner only adds an error; the caller decides whether the remaining folders
               // stop. An unhandled enum value falls through and leaves br successful with a null
               // Value.
               br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.AnnulationTraitementInitEmplacementDossier,
                  "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AnnulationTraitementEmplDoss");
               break;
         }

         return br;
      }

      /// <summary>
      /// Formater le message de la fenêtre d'avancement.
      /// </summary>
      /// <param name="cptDossier">Compteur de dossier.</param>
      /// <param name="nbDossier">Nombre de dossier lel.</param>
      /// <param name="CodeDossier">Code du dossier concerné.</param>
      /// <param name="MessageAvancement">Message peronnalisé.</param>
      public static string FormaterMessageFenetreAvancement(int cptDossier, int nbDossier, string CodeDossier, string MessageAvancement)
      {
         return FormaterMessageFenetreAvancement(cptDossier, nbDossier, CodeDossier, MessageAvancement, false);
      }

      public static string FormaterMessageFenetreAvancement(int cptDossier, int nbDossier, string CodeDossier, string MessageAvancement, bool demandeAbandon)
      {
         // The output has three lines (progress count, folder code, current step) and a fourth
         // abandon-request line when demandeAbandon is true. For example, cptDossier 3 and
         // nbDossier 10 are passed to the resource format "AvancementGlobal".
         string messageAvancementGlobal = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementGlobal"), cptDossier, nbDossier);
         string messageAvancementDossier = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementDossier"), CodeDossier);
         string messageAvandementTraitement = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementTraitementEnCours"), MessageAvancement);

         if (demandeAbandon)
         {
            string demandeAbandonParUtilisateur = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.DemandeAbandon");
            return messageAvancementGlobal + Environment.NewLine + messageAvancementDossier + Environment.NewLine + messageAvandementTraitement + Environment.NewLine + demandeAbandonParUtilisateur;
         }

         return messageAvancementGlobal + Environment.NewLine + messageAvancementDossier + Environment.NewLine + messageAvandementTraitement;
      }

      /// <summary>
      /// Réaliser une vérification sur l'initialisation du supplentum des emplacements des dossiers.
      /// </summary>
      /// <returns>Résultat du traitement retournant un booléen qui indique si l'initialisation doit être prise en compte. Si le résultat du traitement est false,
      /// alors on ne lancera pas l'initialisation pour gagner du temps lors d'un accés à un dossier.</returns>
      public static BusinessResult<bool> VerifierInitEmplacementDossier()
      {
         BusinessResult<bool> br = new BusinessResult<bool>();
         br.Value = true;

         // Charger les paramètres en local des transferts poste-serveur lié à le l'initialisation du supplétum des emplacements des dossiers.
         BusinessResult<TransfPSParam> brChargerParamTransfPS = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.ChargerParamTransfPS(System.Environment.MachineName);

         br.Merge(brChargerParamTransfPS);

         if (br.IsSuccess == true)
         {
            // Les paramètres transfert poste-serveur en local existent et l'initialisation n'est pas marquée comme à refaire (TransfPSParam.InitDossierOk différent de False).
            if (brChargerParamTransfPS.Value != null && brChargerParamTransfPS.Value.InitDossierOk != false)
            {
               // On n'a pas besoin de vérifier si l'initialisation des emplacement des dossiers est à faire.
            }
            else
            {
               // On recherche les dossiers locaux des entreprises tenues sur Tortalia.
               FiltreTransfPSDossier FiltreToutDigiPilot = new FiltreTransfPSDossier();
               FiltreToutDigiPilot.UniquementEntreprisesTenuesSurTortalia = true;

               BusinessResult<List<InformationDossierLocal>> brObtenirListInformationDossierLocal = ServiceProviderHelper<ITransfPSService>.Instance.ObtenirListeInformationDossierLocal(FiltreToutDigiPilot);
               br.Merge(brObtenirListInformationDossierLocal);

               if (br.IsSuccess == true && brObtenirListInformationDossierLocal.Value != null)
               {
                  if (brObtenirListInformationDossierLocal.Value.IsEmpty() == true)
                  {
                     // Il n'y a aucun dossier éligible pour faire l'initialisation de l'emplacements des dossiers. 
                     // On retourne vrai et on met a jour le paramétrage des transferts P-S (TransfPSParam.InitDossierOk=True).
                     if (brChargerParamTransfPS.Value == null)
                     {
                        // A missing parameter record is created for this machine so that the
                        // "done" flag can be persisted.
                        brChargerParamTransfPS.Value = new TransfPSParam() { NomPoste = System.Environment.MachineName };
                     }

                     brChargerParamTransfPS.Value.InitDossierOk = true;

                     BusinessResult brEnregistrerParamTransfPS = ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.EnregistrerParamTransfPS(brChargerParamTransfPS.Value);
                     br.Merge(brEnregistrerParamTransfPS);
                  }
                  else
                  {
                     // Il y a des dossiers pour l'initialisation des emplacements des dossiers.
                     // On retourne faux pour lancer le traitement et on ne met pas à jour le paramétrage transfert P-S.
                     br.Value = false;
                  }
               }
            }
         }
         return br;
      }

      /// <summary>
      /// Retourner l'addresse réseau en dur dans les fichiers d'addressing transPS à partir du préfixe des fichiers d'addressing transPS
      /// </summary>
      /// <param name="configFilePrefix">Prefixe des fichiers (Ex: WebTransfer.AppliWeb2Tiers).</param>
      /// <returns>Addresse réseau</returns>
      public static string GetAddressReseauConfigurationTransPS(string configFilePrefix)
      {
         // The file is looked up next to the running assembly as
         // "<prefix>.ServiceModel.Setup.Config". For example, the prefix
         // "WebTransfer.AppliWeb2Tiers" gives
         // "WebTransfer.AppliWeb2Tiers.ServiceModel.Setup.Config".
         string path = PathUtils.GetCurrentAssemblyPath();
         string post = ".ServiceModel.Setup.Config";
         string configFileName = Path.Combine(path, configFilePrefix + post);
         //Si le fichier n'existe pas on retourne vide 
         if (File.Exists(configFileName) == false)
         {
            // A missing file is not an error here; callers receive an empty address and must treat
            // it as "not configured".
            return string.Empty;
         }

         XmlDocument doc = LoadXmlConfigFile(configFileName);
         XmlNodeList listeClientConfiguration = doc.DocumentElement.SelectNodes(".//clientConfiguration");

         if (listeClientConfiguration != null)
         {
            foreach (XmlNode clientConfiguration in listeClientConfiguration)
            {
               // Si ce n'est pas un client central on passe au suivant.
               if ((ConfigurationType)Enum.Parse(typeof(ConfigurationType), clientConfiguration.Attributes["configurationType"].Value) != ConfigurationType.Standalone
                  || string.Equals(clientConfiguration.Attributes["ref"].Value, "ConfigClienteTransfPS", StringComparison.OrdinalIgnoreCase) == false)
               {
                  continue;
               }

               // on retourne l'addresse réseau présente dans les fichiers du web transfert
               XmlNode deploymentGroupsNode = clientConfiguration.SelectSingleNode(".//deploymentGroups");
               if (deploymentGroupsNode != null)
               {
                  // The first matching client that has a non-empty defaultMachineAddress wins. An
                  // empty attribute moves on to the next clientConfiguration instead of returning
                  // empty.
                  string addressReseau = deploymentGroupsNode.Attributes["defaultMachineAddress"].Value;
                  if (string.IsNullOrEmpty(addressReseau) == false)
                  {
                     return addressReseau;
                  }
               }
            }
         }

         return string.Empty;
      }

      private static XmlDocument LoadXmlConfigFile(string pathFileConfig)
      {
         const RegexOptions rgOptions = RegexOptions.IgnoreCase | RegexOptions.Multiline;
         XmlDocument xmlDoc = new XmlDocument();
         xmlDoc.Load(pathFileConfig);
         //Remplacer 'xmlns=' et 'xmlns:xml' par '' 
         xmlDoc.LoadXml(Regex.Replace(xmlDoc.OuterXml, @"(xmlns:?[^=]*=[""][^""]*[""])", "", rgOptions, Constants.RegexDefaultMatchTimeout));
         XmlNodeList nodes = xmlDoc.SelectNodes("//comment()");
         //Suppr les commentaires
         foreach (XmlNode node in nodes)
         {
            // Comments are removed after the reload so that the XPath queries that follow only
            // ever see element nodes. The node list is built before the loop, so removing nodes
            // while iterating does not skip any.
            node.ParentNode.RemoveChild(node);
         }

         return xmlDoc;
      }

      #endregion
   }
}
