/*
 * Works out, for the current folder of a transfer, where a package is read from on reception and
 * where it is sent on export, and then sends it. DeterminerServiceSource and
 * DeterminerServiceDestinataire store the chosen server in _machineSource or _machineDestination,
 * or fill _downloadInfos or _uploadInfos for WebTransfert. Each returns a ServiceProvider only
 * when the server is reached over the network. EnvoiPaquetTransfert reads _machineDestination,
 * _uploadInfos and _serviceProviderDestination to pick one of three ways to send: the transfer
 * service, WebTransfert, or a shared directory. Errors build up in BusinessResult objects through
 * Merge and AddError, and each later step is guarded by IsSuccess.
 */
using System;
using System.IO;
using System.Resources;
using System.Xml.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur {
  public partial class GestionTransfPS : GestionTransfertBase {

    /// <summary>
    /// Progress handler for the reception stream. It ignores any event whose ParamsOfEvents is not
    /// a ContexteMoniteurTransfPS, because it needs the folder index and the shared global progress
    /// value.
    /// </summary>
    private void MoniteurFluxReceptionProgressWrite(object sender, WriteEventArgs e) {
      ContexteMoniteurTransfPS context = e.ParamsOfEvents as ContexteMoniteurTransfPS;
      if (context == null) { return; }

      // Calcul de l'avancée globale en tenant compte du décalage dû
      // au moniteur principal et de la quote-part de chance de cet écouteur
      Double avanceeGlobale = (context.IndexDossierCourant + (e.Rate * 0.33) + 0.33) * 100;
      context.AvanceeGlobale = avanceeGlobale;
      // Writes the new value into the shared context, then refreshes the monitor display.
      MajMoniteur();
    }


    /// <summary>
    /// Détermine quelle est le service de transfert à utiliser pour la source du transfert.
    /// En cas de WebTransfert, le service retourné par la méthode sera null.
    /// </summary>
    /// <returns>Le ServiceProvider déterminé.</returns>
    private BusinessResult<ServiceProvider> DeterminerServiceSource() {
      // A null Value on success means there is no ServiceProvider to use: the source is
      // WebTransfert or a directory in Fichier mode.
      BusinessResult<ServiceProvider> result = new BusinessResult<ServiceProvider>();
      result.Value = null;
      // Cleared first so that every failing path below leaves _machineSource null.
      _machineSource = null;

      // Mise à jour du suivi du traitement
      MaJSuiviTraitementRechercheSource();

      // The caller must have put a TransfPSParametreReception in _parametreAction. With any other
      // type, the cast gives null and the next access to paramReception throws.
      TransfPSParametreReception paramReception = _parametreAction as TransfPSParametreReception;

      // Recherche du service de téléchargement
      #region Recherche du service de téléchargement

      BusinessResult<ServeurTransfert> caracteristiquesServeur = null;

      // With WebTransfert, no source machine is resolved. Only the download request for the
      // current folder is prepared.
      if (paramReception.UtiliseWebTransfert) {
        result.Merge(VerifieEstWebTransfertUtilisable());
        if (result.IsSuccess) {
          // _downloadInfos is kept across folders. Nr is reset to 0 so that a folder with no entry
          // in DossiersEtNrWebTransfert does not reuse the previous folder's file identifier.
          if (_downloadInfos == null) {
            _downloadInfos = new External.WebTransfertService.TDownloadInfos();
          }
          _downloadInfos.Nr = 0;
          if (paramReception.DossiersEtNrWebTransfert.ContainsKey(CodeDossierCourant)) {
            _downloadInfos.Nr = paramReception.DossiersEtNrWebTransfert[CodeDossierCourant].IdentifiantFichierTransfert;
          }
          // Records this machine and the collaborator as the receiver of the download.
          _downloadInfos.PosteReceveur = Environment.MachineName;
          _downloadInfos.Receveur = _parametreAction.CodeCollaborateur;
        }
      }
      else if (string.IsNullOrEmpty(paramReception.NomServeurSource)) {
        if (ServeurDataProvider.ServicesCentral == null) {
          _machineSource = null;
          result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                          "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
        }
        else {
          // Asks only for a location of type Serveur. Its NomPoste tells whether the folder is
          // currently on a workstation.
          BusinessResult<CaracteristiquesServeur> dossierTransfertDetenteur = ServeurDataProvider.ServicesCentral.FournirEmplacementDossier(CodeDossierCourant, TypeEmplacement.Serveur);

          if (!dossierTransfertDetenteur.IsSuccess) {
            _machineSource = null;
            result.Merge(dossierTransfertDetenteur);
          }
          else {
            if (result.IsSuccess &&
                (dossierTransfertDetenteur.Value == null ||
                 dossierTransfertDetenteur.Value.ServeurTransfert == null)) {
              _machineSource = null;
              result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDetenteur,
                              "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServicesDetenteur",
                              CodeDossierCourant);
            }
            // Si le dossier est sur un poste
            else if (result.IsSuccess && !string.IsNullOrEmpty(dossierTransfertDetenteur.Value.NomPoste) && _parametreAction.TypeTransfert == TypeDossierTransfert.Complet) {
              _machineSource = null;
              result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination,
                              "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionDossierDejaDetenu",
                              CodeDossierCourant, dossierTransfertDetenteur.Value.NomPoste);
            }
            // Si le dossier est possédé par un autre serveur
            else if (dossierTransfertDetenteur.Value.ServeurTransfert.ModeTransfertAgence == ModeTransfertAgence.Reseau &&
                     string.IsNullOrEmpty(dossierTransfertDetenteur.Value.ServeurTransfert.Url)) {
              caracteristiquesServeur = ServeurDataProvider.ServicesCentral.FournirCaracteristiquesServeurCentral();

              if (caracteristiquesServeur.IsSuccess && caracteristiquesServeur.Value != null) {
                caracteristiquesServeur.Value.Url = PrefTransfPS.UrlAccesServeurCentral;
                caracteristiquesServeur.Value.EtiquetteBdd = PrefTransfPS.EtiquetteBDDCentral;
                _machineSource = caracteristiquesServeur.Value;
              }
              else {
                _machineSource = null;
                result.Merge(caracteristiquesServeur);
                // Covers a call that succeeded but returned a null value. Without this error,
                // _machineSource would stay null on a successful result.
                if (result.IsSuccess) {
                  result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDetenteur,
                                  "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServicesDetenteur",
                                  CodeDossierCourant);
                }
              }
            }
            // Si le dossier est déjà détenu par un autre serveur
            else {
              // The holder's ServeurTransfert is used as it is. It is wrapped in a new result only
              // to fill caracteristiquesServeur.
              caracteristiquesServeur = new BusinessResult<ServeurTransfert>();
              caracteristiquesServeur.Value = dossierTransfertDetenteur.Value.ServeurTransfert;
              _machineSource = caracteristiquesServeur.Value;
            }
          }
        }
      }
      else {
        // A named source server is loaded in the Import context.
        caracteristiquesServeur = ServeurDataProvider.ChargeCaracteristiquesServeur(paramReception.NomServeurSource, ContexteTypeServeur.Import);

        if (!caracteristiquesServeur.IsSuccess) {
          _machineSource = null;
          result.Merge(caracteristiquesServeur);
        }
        else {
          // A server can only be used if it can be reached in its mode: Reseau needs a Url and
          // Fichier needs RepertoireSauvegardeDossier. For example, a Fichier server with an empty
          // directory fails here.
          if (result.IsSuccess && (caracteristiquesServeur.Value == null ||
                                   (caracteristiquesServeur.Value.ModeTransfertAgence == ModeTransfertAgence.Reseau && string.IsNullOrEmpty(caracteristiquesServeur.Value.Url)) ||
                                   (caracteristiquesServeur.Value.ModeTransfertAgence == ModeTransfertAgence.Fichier && string.IsNullOrEmpty(caracteristiquesServeur.Value.RepertoireSauvegardeDossier)))) {
            _machineSource = null;
            result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination,
                            "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDestinataire",
                            CodeDossierCourant);
          }
          else {
            _machineSource = caracteristiquesServeur.Value;
          }
        }
      }
      #endregion
      #region Connexion au 'ServiceProvider' de la source

      // Création du ServiceProvider de transfert sur le serveur source - Si ce n'est pas un poste, ou un WebTransfert
      if (result.IsSuccess && !paramReception.UtiliseWebTransfert &&
          _machineSource.ModeTransfertAgence == ModeTransfertAgence.Reseau) {
        // Opens a transfer ServiceProvider on the source machine using the current client context.
        BusinessResult<ServiceProvider> serviceSource = TransfPSServiceProxy.ObtientServiceProviderTransfertAutreServeur(ClientContext.Current, _machineSource);

        if (!serviceSource.IsSuccess) {
          result.Merge(serviceSource);
        }
        else if (serviceSource.Value == null) {
          result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDetenteur,
                          "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServicesDetenteur",
                          CodeDossierCourant);
        }
        else {
          // On ne fait rien, si c'est le serveur central qui détient le dossier, ça correspond au cas où il est 
          // disponible sur un poste. La gestion de cette situation ayant été faite antérieurement dans ce result.IsSuccess
          if (string.IsNullOrEmpty(paramReception.NomServeurSource)) {
            // Queries the location again, separately from the earlier lookup. If this query fails,
            // the update is skipped and the result is not affected.
            BusinessResult<CaracteristiquesServeur> dossierTransfert = ServeurDataProvider.ServicesCentral.FournirEmplacementDossier(CodeDossierCourant, TypeEmplacement.Serveur);

            if (dossierTransfert.IsSuccess && dossierTransfert.Value != null && dossierTransfert.Value.ServeurTransfert != null) {
              // NomServeur takes the transfer server's Url, not its name.
              EmplacementDossier emplacement = new EmplacementDossier() {
                CodeCollaborateur = _parametreAction.CodeCollaborateur,
                CodeDossier = CodeDossierCourant,
                NomPoste = dossierTransfert.Value.NomPoste,
                NomServeur = dossierTransfert.Value.ServeurTransfert.Url
              };

              // Package n'accepte pas null comme NomPoste
              if (string.IsNullOrEmpty(emplacement.NomPoste)) {
                emplacement.NomPoste = string.Empty;
              }

              // Mise à jour de l'emplacement du dossier sur le serveur central pour l'ouverture futur du dossier
              ServiceProviderHelper<ITransfPSService>.Instance.MajEmplacementDossier(_identifiantTransfert.ToString("D"), emplacement);
            }

            // MAJ de l'emplacement du dossier de transfert sur le serveur central
            BusinessResult<DossierTransfert> infos = ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossierTransfert(CodeDossierCourant);
            if (infos.IsSuccess && infos.Value != null) {
              infos.Value.NomServeurAffectation = _machineSource.NomServeur;
              ServiceProviderHelper<ITransfPSService>.Instance.EnregistrerDossierTransfert(infos.Value);
            }
          }
        }
        if (result.IsSuccess) {
          // The provider is handed back only if no error was added along the way.
          result.Value = serviceSource.Value;
        }
      }
      else {
        // WebTransfert, a Fichier-mode source and failures all end here with a null Value.
        result.Value = null;
      }

      #endregion

      return result;
    }

    /// <summary>
    /// Détermine quelle est le service de transfert à utiliser pour la destination du transfert.
    /// L'envoi du paquet est directement fait dans la méthode, pour les cas suivants:
    /// - Web Transfert
    /// - Envoi en comptabilité
    /// - Envoi vers un répertoire
    /// </summary>
    /// <returns>Le service pour lequel on veut streamer le document.</returns>
    private BusinessResult<ServiceProvider> DeterminerServiceDestinataire(string libelleDossier) {
      // A null Value on success means the package is not streamed to a service: it goes to
      // WebTransfert or to a directory.
      BusinessResult<ServiceProvider> result = new BusinessResult<ServiceProvider>();
      result.Value = null;
      _machineDestination = null;

      // The caller must have put a TransfPSParametreEnvoi in _parametreAction. Otherwise the next
      // line throws.
      TransfPSParametreEnvoi parametreEnvoi = _parametreAction as TransfPSParametreEnvoi;

      // Vérification de plateforme centrale si on n'envoie pas par WebTransfert
      if (parametreEnvoi.DestinationTransfert != DestinationTransfert.WebTransfert &&
          ServeurDataProvider.ServicesCentral == null) {
        result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
      }
      else {
        // The first switch only resolves and checks _machineDestination or _uploadInfos. The
        // second switch, after it, builds the ServiceProvider.
        switch (parametreEnvoi.DestinationTransfert) {
          case DestinationTransfert.EnComptabilite: {
              // Sending to accounting goes to the server the folder is attached to.
              MaJRechercheServeurRattachementTraitementEnvoi();

              BusinessResult<CaracteristiquesServeur> serveurExport = ServeurDataProvider.ChargeCaracteristiquesServeurRattachement(CodeDossierCourant);

              result.Merge(serveurExport);

              if (result.IsSuccess) {
                // The same reachability rule as on reception: Reseau needs a Url and Fichier needs
                // a backup directory. A missing server or ServeurTransfert also fails.
                if (serveurExport.Value == null || serveurExport.Value.ServeurTransfert == null ||
                    (serveurExport.Value.ServeurTransfert.ModeTransfertAgence == ModeTransfertAgence.Reseau && string.IsNullOrEmpty(serveurExport.Value.ServeurTransfert.Url)) ||
                    (serveurExport.Value.ServeurTransfert.ModeTransfertAgence == ModeTransfertAgence.Fichier && string.IsNullOrEmpty(serveurExport.Value.ServeurTransfert.RepertoireSauvegardeDossier))) {
                  result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination,
                                  "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDestinataire",
                                  CodeDossierCourant);
                }
              }
              // Unlike on reception, a DossierTransfert is created for the folder if the central
              // platform has none, so the assigned server is always recorded here.
              if (result.IsSuccess) {
                _machineDestination = serveurExport.Value.ServeurTransfert;
                // MAJ de l'emplacement du dossier de transfert sur le serveur central
                BusinessResult<DossierTransfert> infos = ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossierTransfert(CodeDossierCourant);
                if (infos.IsSuccess) {
                  if (infos.Value == null) { infos.Value = new DossierTransfert() { CodeDossier = CodeDossierCourant }; }
                  infos.Value.NomServeurAffectation = _machineDestination.NomServeur;
                  ServiceProviderHelper<ITransfPSService>.Instance.EnregistrerDossierTransfert(infos.Value);
                }
              }
              break;
            }
          case DestinationTransfert.AutreServeur: {

              // The server named by the user is loaded in the Import context and checked against
              // the same reachability rule.
              BusinessResult<ServeurTransfert> caracteristiquesServeur = ServeurDataProvider.ChargeCaracteristiquesServeur(parametreEnvoi.NomServeurAutre, ContexteTypeServeur.Import);
              result.Merge(caracteristiquesServeur);

              if (result.IsSuccess) {
                if (caracteristiquesServeur.Value == null ||
                    (caracteristiquesServeur.Value.ModeTransfertAgence == ModeTransfertAgence.Reseau && string.IsNullOrEmpty(caracteristiquesServeur.Value.Url)) ||
                    (caracteristiquesServeur.Value.ModeTransfertAgence == ModeTransfertAgence.Fichier && string.IsNullOrEmpty(caracteristiquesServeur.Value.RepertoireSauvegardeDossier))) {
                  result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination,
                                  "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDestinataire",
                                  CodeDossierCourant);
                }
              }

              if (result.IsSuccess && caracteristiquesServeur != null) {
                _machineDestination = caracteristiquesServeur.Value;
              }
              break;
            }
          // No machine is resolved for WebTransfert. Only the upload description is filled, and
          // EnvoiPaquetTransfert uses it later.
          case DestinationTransfert.WebTransfert: {
              result.Value = null;
              result.Merge(VerifieEstWebTransfertUtilisable());

              if (result.IsSuccess) {
                // _uploadInfos is kept across folders, and every field is overwritten for the
                // current one.
                if (_uploadInfos == null) {
                  _uploadInfos = new External.WebTransfertService.TInfosEnvoi();
                }

                _uploadInfos.Dossier = CodeDossierCourant;
                // A null label is sent as an empty string.
                _uploadInfos.LibDossier = string.IsNullOrEmpty(libelleDossier) ? string.Empty : libelleDossier;
                _uploadInfos.Envoyeur = _parametreAction.CodeCollaborateur;
                _uploadInfos.LibEnvoyeur = "Collab :" + _parametreAction.CodeCollaborateur;
                _uploadInfos.Destinataire = parametreEnvoi.NomDestinataireWebTransfert;
                _uploadInfos.LibDestinataire = "Destinataire :" + parametreEnvoi.NomDestinataireWebTransfert;
                // The transfer type and the recipient type are converted to the codes the
                // WebTransfert service expects.
                _uploadInfos.EtatEnvoi = WebTransfertRules.ConvertionVersEtatEnvoiReception(_parametreAction.TypeTransfert);
                _uploadInfos.TypeDest = WebTransfertRules.ConvertionVersTypeDestinaire(parametreEnvoi.TypeDestinataireWebTransfert);
              }
              break;
            }
          // Any other destination goes to the central server.
          default: {
              BusinessResult<ServeurTransfert> caracteristiquesSource = ServeurDataProvider.ChargeCaracteristiquesServeurCentral();
              result.Merge(caracteristiquesSource);

              // Si le dossier est utilisé dans l'agence
              if (result.IsSuccess && caracteristiquesSource.Value != null &&
                  caracteristiquesSource.Value.ModeTransfertAgence != ModeTransfertAgence.Reseau) {
                // A central server that isn't in Reseau mode is switched to Reseau using the
                // central URL and database label from the preferences. Both must be non-blank.
                // Otherwise the error is raised with an empty folder argument.
                if (PrefTransfPS != null && !string.IsNullOrWhiteSpace(PrefTransfPS.UrlAccesServeurCentral) && !string.IsNullOrWhiteSpace(PrefTransfPS.EtiquetteBDDCentral)) {
                  caracteristiquesSource.Value.Url = PrefTransfPS.UrlAccesServeurCentral;
                  caracteristiquesSource.Value.EtiquetteBdd = PrefTransfPS.EtiquetteBDDCentral;
                  caracteristiquesSource.Value.ModeTransfertAgence = ModeTransfertAgence.Reseau;
                  _machineDestination = caracteristiquesSource.Value;
                }
                else {
                  result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination,
                                  "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDestinataire",
                                  string.Empty);
                }
              }
              else if (result.IsSuccess && caracteristiquesSource.Value == null) {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDestinataire",
                                CodeDossierCourant);
              }
              else if (result.IsSuccess && caracteristiquesSource != null) {
                // A central server already in Reseau mode is used unchanged.
                _machineDestination = caracteristiquesSource.Value;
              }
              break;
            }
        }

        // Only reached with a destination that is resolved and valid.
        if (result.IsSuccess) {
          switch (parametreEnvoi.DestinationTransfert) {
            case DestinationTransfert.EnComptabilite:
            case DestinationTransfert.AutreServeur: {
                // In Fichier mode no provider is opened. EnvoiPaquetTransfert then copies the
                // package into the directory.
                if (_machineDestination.ModeTransfertAgence == ModeTransfertAgence.Reseau) {
                  BusinessResult<ServiceProvider> serviceDestinataire = TransfPSServiceProxy.ObtientServiceProviderTransfertAutreServeur(ClientContext.Current, _machineDestination);
                  result.Merge(serviceDestinataire);

                  if (result.IsSuccess && serviceDestinataire.Value == null) {
                    result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination,
                                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServicesDestinataire",
                                    CodeDossierCourant);
                  }
                  else if (result.IsSuccess && parametreEnvoi.DestinationTransfert == DestinationTransfert.EnComptabilite) {
                    BusinessResult<CaracteristiquesServeur> dossierTransfert = ServeurDataProvider.ServicesCentral.FournirEmplacementDossier(CodeDossierCourant, TypeEmplacement.Serveur);

                    if (dossierTransfert.IsSuccess && dossierTransfert.Value != null && dossierTransfert.Value.ServeurTransfert != null) {
                      EmplacementDossier emplacement = new EmplacementDossier() {
                        CodeCollaborateur = _parametreAction.CodeCollaborateur,
                        CodeDossier = CodeDossierCourant,
                        NomPoste = dossierTransfert.Value.NomPoste,
                        NomServeur = dossierTransfert.Value.ServeurTransfert.Url
                      };

                      // Package n'accepte pas null comme NomPoste
                      if (string.IsNullOrEmpty(emplacement.NomPoste)) {
                        emplacement.NomPoste = string.Empty;
                      }

                      // Mise à jour de l'emplacement du dossier sur le serveur central
                      ServiceProviderHelper<ITransfPSService>.Instance.MajEmplacementDossier(_identifiantTransfert.ToString("D"), emplacement);
                    }
                  }

                  if (result.IsSuccess) {
                    result.Value = serviceDestinataire.Value;
                  }
                }
                else {
                  result.Value = null;
                }
                break;
              }
            // WebTransfert returns a null Value, and the upload is done from _uploadInfos.
            case DestinationTransfert.WebTransfert:
              break;
            default: {
                // Central destinations in Reseau mode reuse the existing central ServiceProvider
                // instead of opening a new one.
                if (_machineDestination.ModeTransfertAgence == ModeTransfertAgence.Reseau) {
                  result.Value = ServeurDataProvider.ServiceProviderCentral;
                }
                else {
                  result.Value = null;
                }
                break;
              }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Effectue la copie sur le serveur de destination soit par le service de transfert , soit à partir du dossier partagé
    /// </summary>
    /// <param name="cheminPaquetCree">Chemin complet du paquet transfert dossier crée</param>
    /// <param name="rapport">Rapport du transfert à compléter</param>
    /// <param name="cheminSvgNativeExploite">Chemin du svg natif exploité</param>
    /// <returns>Résultat de l'opération</returns>
    private BusinessResult EnvoiPaquetTransfert(string cheminPaquetCree, RapportTransfertDossier rapport, string cheminSvgNativeExploite) {
      BusinessResult result = new BusinessResult();

      // Determine si l'on envoi vers le web
      bool envoiWeb = ((_parametreAction != null) && ((_parametreAction as TransfPSParametreEnvoi) is TransfPSParametreEnvoi) &&
                       (_parametreAction as TransfPSParametreEnvoi).DestinationTransfert == DestinationTransfert.WebTransfert);

      // Reset for each package. The streaming path sets it after the file is closed.
      TaillePaquetDossierCourant = 0;

      // Si on a pas de url et que l'on n'envoi pas sur le web, le dossier a été acheminé vers un dossier partagé
      if (!envoiWeb && _serviceProviderDestination != null && _machineDestination != null && _machineDestination.ModeTransfertAgence == ModeTransfertAgence.Reseau) {
        result.Merge(EnvoiDossierParService(rapport, cheminPaquetCree));
      }
      else if (envoiWeb && _webTransfertUtilisable && _uploadInfos != null) {
        result.Merge(EnvoiDossierParWebTransfert(cheminPaquetCree));
      }
      else if (_machineDestination != null && _machineDestination.ModeTransfertAgence == ModeTransfertAgence.Fichier) {
        result.Merge(EnvoiDossierParRepertoire(rapport, _machineDestination, cheminPaquetCree));
      }
      else {
        result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurAccesDestinationTransfertInconnu");
      }

      // Local files are deleted only after a successful send, so a failed send keeps the package
      // for a retry.
      if (result.IsSuccess) {
        // Suppression du paquet d'export crée pour l'échange
        TransfertPSRules.SupprimerFichier(cheminPaquetCree);
        //on supprime le svg natif uniquement 
        if (!PrefTransfPS.TypePoste.HasValue || (PrefTransfPS.TypePoste.HasValue && PrefTransfPS.TypePoste.Value == TypePosteTransfertDossierDEE.Reseau)) {
          if (_parametreAction.TypeTransfert == TypeDossierTransfert.Complet && !string.IsNullOrEmpty(cheminSvgNativeExploite) &&
              File.Exists(cheminSvgNativeExploite)) {
            TransfertPSRules.SupprimerFichier(cheminSvgNativeExploite);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Envoi le dossier par le service de transfert
    /// </summary>
    /// <param name="rapport">Rapport à compléter</param>
    /// <param name="cheminPaquetCree">Chemin complet du paquet crée</param>
    /// <returns>Résultat de l'opération</returns>
    private BusinessResult EnvoiDossierParService(RapportTransfertDossier rapport, string cheminPaquetCree) {
      BusinessResult result = new BusinessResult();
      bool integrationDirect = false;

      // All three contracts come from the same destination provider, and any missing one stops the
      // send before streaming.
      ITransfPSService serviceDestination = _serviceProviderDestination.GetService<ITransfPSService>();
      ITransfPSOneWayService serviceDestinationOneWay = _serviceProviderDestination.GetService<ITransfPSOneWayService>();
      ITransfPSStreamingService serviceDestinationStreaming = _serviceProviderDestination.GetService<ITransfPSStreamingService>();

      // The finally block releases the streaming service even when an exception leaves this
      // method.
      try {

        if (serviceDestination == null || serviceDestinationOneWay == null || serviceDestinationStreaming == null) {
          result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                          "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
        }
        else {
          if (result.IsSuccess) {
            // Streams the package. The returned flag says whether the destination wants the data
            // integrated directly.
            BusinessResult<bool> resultEnvoi = EnvoiDossierParService(serviceDestinationStreaming, rapport, cheminPaquetCree);

            result.Merge(resultEnvoi);

            if (resultEnvoi.IsSuccess) {
              integrationDirect = resultEnvoi.Value;

              if (result.IsSuccess) {
                // A work request is sent only when the report has a sending mode.
                if (rapport.ModeEnvoi != null) {
                  result.Merge(EnvoiDemandeTravauxService(serviceDestinationStreaming, rapport));
                }
              }
            }
          }

          // Intégration des données dans la base de données en cours d'exploitation
          if (result.IsSuccess && integrationDirect) {
            BusinessResult integrationResult = IntegrationDossier(serviceDestination, serviceDestinationOneWay, rapport);
            result.Merge(integrationResult);
          }

          // Changement de l'état de la demande des travaux en fonction de l'état du dossier
          if (result.IsSuccess) {
            // The work request's state is updated from the folder's state after every successful
            // send, integrated or not.
            result.Merge(ChangementEtatDemandeTravaux(rapport));
          }
        }

        return result;

      }
      finally {
        ServiceStreamingHelper.LibererServiceStreaming(serviceDestinationStreaming);
      }
    }

    /// <summary>
    /// Envoi le dossier par transfert streaming
    /// </summary>
    /// <param name="serviceDestinationStreaming">Service streaming</param>
    /// <param name="rapport">Rapport à compléter</param>
    /// <param name="cheminPaquetCree">chemin complet du paquet crée</param>
    /// <returns>Résultat de l'opération</returns>
    private BusinessResult<bool> EnvoiDossierParService(ITransfPSStreamingService serviceDestinationStreaming, RapportTransfertDossier rapport, string cheminPaquetCree) {
      BusinessResult<bool> result = new BusinessResult<bool>();
      result.Value = false;

      // Création des paramètres
      ParametresEnvoiDossierStream parametres = new ParametresEnvoiDossierStream() {
        RapportTransfertDossier = rapport,
        DateFichier = DateTime.Now
      };

      // A caught exception is kept here and turned into a business error in finally, after the
      // file has been closed.
      SystemException exception = null;
      FileStream fichierPaquetTransfert = null;

      try {
        // Opened read-only. A missing file raises FileNotFoundException, which is caught as an
        // IOException below.
        fichierPaquetTransfert = new FileStream(cheminPaquetCree, FileMode.Open, FileAccess.Read);

        RetourEnvoiDossierStream retour;

        //Si le moniteur existe on vas les chargé au stream
        if (_contexte != null) {
          MonitoredStream ms = new MonitoredStream(fichierPaquetTransfert, fichierPaquetTransfert.Length);
          /* Comment prendre plus ou moins de temps : modifier MinRateProgress :
           * variation min pour notifier l'événement ProgressRead (0->100), 
           e.g. 10 notifie quand variation >= 10%
           */
          ms.MinRateProgress = 10;
          ms.ProgressRead += new EventHandler<ReadEventArgs>(MoniteurFluxEnvoyeProgressRead);
          ms.ParamsForEvents = _contexte;

          parametres.InStream = ms;

          retour = serviceDestinationStreaming.EnvoiDossier(parametres);
        }
        else {
          parametres.InStream = fichierPaquetTransfert;

          retour = serviceDestinationStreaming.EnvoiDossier(parametres);
        }

        result.Merge(retour.Br);
        // Tells the caller whether direct integration must follow.
        if (retour != null) {
          result.Value = retour.IntegrationDirecte;
        }
      }
      catch (System.IO.IOException ex) {
        exception = ex;
      }
      catch (System.UnauthorizedAccessException ex) {
        exception = ex;
      }
      catch (System.Security.SecurityException ex) {
        exception = ex;
      }
      catch (System.NotSupportedException ex) {
        exception = ex;
      }
      finally {
        if (fichierPaquetTransfert != null) {
          //Récupération de la taille du paquet
          TaillePaquetDossierCourant = fichierPaquetTransfert.Length;

          fichierPaquetTransfert.Dispose();
        }

        if (exception != null) {
          // Ajoute la trace du problème
          Trace.Write(exception, TraceLevel.Verbose, ExceptionUserImpact.Silent);

          result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert,
                          "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert",
                          CodeDossierCourant, exception.Message);
        }
      }

      return result;
    }
  }
}
