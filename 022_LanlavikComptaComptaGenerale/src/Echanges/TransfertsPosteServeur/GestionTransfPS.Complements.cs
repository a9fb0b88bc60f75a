/*
 * Gathers the GestionTransfPS helpers that both sending and receiving use. They choose the service
 * provider at the other end of a transfer and generate the secondary licence on a server. They
 * integrate a received package, or drop it into the automatic integration directory, and copy
 * packages to and from a server's shared directory. They also check the web transfer once per
 * instance and build, for each known server, the folders it holds and their state. Each method
 * collects the errors of the helpers it calls into one BusinessResult, and turns the four handled
 * file-system exception kinds into traced business errors instead of throwing. Besides reading
 * CodeDossierCourant, _parametreAction, _identifiantTransfert and PrefTransfPS, they write
 * TaillePaquetDossierCourant, _webTransfertUtilisable and the folder lists held on each
 * CaracteristiquesServeur.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Data;
using Lanlavik.Data.Package;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Services de transfert, licences, intégration directe, répertoires partagés (NAS) et listes de
    /// dossiers des serveurs, communs aux procédures d'envoi et de réception.
    /// </summary>
    public partial class GestionTransfPS : GestionTransfertBase
    {
        #region Fournisseur de service

        /// <summary>
        /// Détermine le fournisseur de service de l'autre extrémité du transfert : le destinataire pour
        /// un envoi, la source pour une réception.
        /// </summary>
        /// <param name="procedureTransfert">Procédure de transfert en cours.</param>
        /// <param name="libelleDossier">Libellé du dossier courant.</param>
        private BusinessResult<ServiceProvider> RecupererFournisseurService(ProcedureTransfert procedureTransfert, string libelleDossier)
        {
            // Every procedure other than Envoi takes the source branch, and libelleDossier is used
            // only for a send.
            return procedureTransfert == ProcedureTransfert.Envoi
                ? DeterminerServiceDestinataire(libelleDossier)
                : DeterminerServiceSource();
        }

        #endregion

        #region Licence secondaire

        /// <summary>
        /// Sur un serveur, génère la licence secondaire (comptabilité et gestion interne) dans le
        /// répertoire des mises à jour, d'où les postes la reçoivent et l'intègrent.
        /// </summary>
        private BusinessResult GenererLicenceSecondaire()
        {
            var resultat = new BusinessResult();
            // Only a station typed Serveur or Server generates the licence. Missing preferences, a
            // missing type or any other type return the result with nothing added.
            if (PrefTransfPS != null && PrefTransfPS.TypePoste.HasValue
                && (PrefTransfPS.TypePoste.Value == TypePoste.Serveur || PrefTransfPS.TypePoste.Value == TypePoste.Server))
            {
                string repertoire = ApplicationHelper.CheminRepertoireMaj;
                try
                {
                    // CreateDirectory does nothing when the directory already exists, so a
                    // repeated run does not fail here. Errors reported by the licence generation
                    // are merged, not thrown.
                    Directory.CreateDirectory(repertoire);
                    resultat.Merge(LicenceHelperClient.GenereLicenceSecondaire(repertoire));
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException || ex is NotSupportedException)
                {
                    // Only these four exception kinds become a business error carrying the
                    // directory and message. Any other exception leaves the method.
                    Trace.Write(ex);
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurCreationRepertoire,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurCreationRepertoire", repertoire, ex.Message);
                }
            }
            return resultat;
        }

        #endregion

        #region Intégration du dossier reçu

        /// <summary>
        /// Intègre le dossier reçu quand l'intégration directe est demandée ; sinon le paquet est déposé
        /// dans le répertoire d'intégration automatique.
        /// </summary>
        /// <param name="rapport">Rapport du transfert.</param>
        /// <param name="cheminPaquetARecevoir">Chemin du paquet reçu.</param>
        /// <param name="integrationDirecteManuel">Intégration directe demandée.</param>
        /// <param name="utiliseWebTransfert">Le paquet a été reçu par le web-transfert.</param>
        /// <param name="modifieEtatDossierEnCopie">Le dossier reçu est l'original d'un transfert actualisé : il passe en copie.</param>
        private BusinessResult IntegrationDirectDossier(RapportTransfertDossier rapport, string cheminPaquetARecevoir, bool integrationDirecteManuel,
            bool utiliseWebTransfert, bool modifieEtatDossierEnCopie)
        {
            var resultat = new BusinessResult();
            // A missing package returns at once with no error, so nothing is copied, integrated or
            // recorded in the history.
            if (!File.Exists(cheminPaquetARecevoir))
            {
                return resultat;
            }

            // Without direct integration the package is only copied, named after the folder code
            // plus the package extension. The copy overwrites an earlier package for the same
            // folder, and the history and folder state are left untouched.
            if (!integrationDirecteManuel)
            {
                string repertoireIntegration = ServiceProviderHelper<ITransfPSService>.Instance.ObtientRepertoireLocalDeSauvegarde(true);
                try
                {
                    Directory.CreateDirectory(repertoireIntegration);
                    string cheminIntegration = Path.Combine(repertoireIntegration, CodeDossierCourant + TransfertPSRules.ExtensionPaquetTransfert);
                    File.Copy(cheminPaquetARecevoir, cheminIntegration, true);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException || ex is NotSupportedException)
                {
                    Trace.Write(ex);
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurStockageDonnees,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert", CodeDossierCourant, ex.Message);
                }
                return resultat;
            }

            // The tracking is updated before the integration starts, so it is recorded even when
            // the integration then fails.
            MaJSuiviTraitementIntegrationSuiteReception();

            // The transfer type comes from the action parameters. For a web-transfer reception,
            // the state recorded for this folder in DossiersEtNrWebTransfert takes its place.
            TypeDossierTransfert typeTransfert = _parametreAction.TypeTransfert;
            var parametreReception = _parametreAction as TransfPSParametreReception;
            if (utiliseWebTransfert && parametreReception != null && parametreReception.DossiersEtNrWebTransfert.ContainsKey(CodeDossierCourant))
            {
                typeTransfert = parametreReception.DossiersEtNrWebTransfert[CodeDossierCourant].etatDossierWebTransfert;
            }

            // Seul un paquet préparé par le service source porte l'identifiant de ce transfert.
            BusinessResult<Guid> integration = PaquetTransfPSHelper.IntegreDossierDepuisTransfert(ClientContext.Current.DomainId, CodeDossierCourant, typeTransfert,
                _serviceProviderSource != null ? _identifiantTransfert : Guid.Empty, cheminPaquetARecevoir);
            // The integration result is merged whatever its outcome, so its errors reach the
            // caller.
            resultat.Merge(integration);

            // The integration date and history are written only after a successful integration.
            if (integration.IsSuccess)
            {
                rapport.DateIntegration = DateTime.Now;
                resultat.Merge(ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapport));

                // The switch to Copie depends only on the integration's success, so it still runs
                // when the history update has failed.
                if (modifieEtatDossierEnCopie)
                {
                    resultat.Merge(ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(CodeDossierCourant, TypeDossierTransfert.Copie));
                }
            }
            return resultat;
        }

        #endregion

        #region Répertoires partagés (NAS)

        /// <summary>
        /// Vérifie que le répertoire de stockage des dossiers du serveur est accessible.
        /// </summary>
        private BusinessResult VerifierExistenceRepertoireNAS(ServeurTransfert serveur)
        {
            var resultat = new BusinessResult();
            // A null server, an empty path and a missing directory all give the same error. With a
            // null server the name and path are reported as empty strings.
            if (serveur == null || string.IsNullOrEmpty(serveur.RepertoireSauvegardeDossier) || !Directory.Exists(serveur.RepertoireSauvegardeDossier))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRepertoireSauvegardeServeur,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurAccesRepertoireStockageServeur",
                    serveur == null ? string.Empty : serveur.NomServeur, serveur == null ? string.Empty : serveur.RepertoireSauvegardeDossier);
            }
            return resultat;
        }

        /// <summary>
        /// Copie un paquet de transfert entre le poste et le répertoire partagé d'un serveur. Hors envoi de
        /// l'original, un original déjà déposé n'est pas remplacé.
        /// </summary>
        /// <param name="infoFichierCible">Fichier cible.</param>
        /// <param name="infoFichierSource">Fichier source.</param>
        /// <param name="nomServeur">Nom du serveur.</param>
        /// <param name="estTransfertOriginal">Le paquet copié est l'original du dossier.</param>
        private BusinessResult TransfertFichierServeurNAS(FileInfo infoFichierCible, FileInfo infoFichierSource, string nomServeur, bool estTransfertOriginal = false)
        {
            var resultat = new BusinessResult();
            // The error names the source directory, so the message points to where the package was
            // expected.
            if (!infoFichierSource.Exists)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDossierNonTrouveNAS", CodeDossierCourant, infoFichierSource.DirectoryName);
                return resultat;
            }

            // An existing target is checked only outside an original send. If its metadata cannot
            // be read, the check is skipped and the copy overwrites the target.
            if (!estTransfertOriginal && infoFichierCible.Exists)
            {
                BusinessResult<ContainerRootDescription> description = PaquetTransfPSHelper.ObtentionFichierMetaDonnees(infoFichierCible.FullName);
                if (description.IsSuccess && PaquetTransfPSHelper.ChargeTypeTransfertDossier(description.Value).Value == TypeDossierTransfert.Original)
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.TransfertDossierOriginalImpossible,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurOriginalPresentNAS", CodeDossierCourant, nomServeur);
                    return resultat;
                }
            }

            try
            {
                // The copy overwrites the target. The size is set only after the copy succeeds, so
                // a failed copy keeps the previous value, which the send loop resets to zero for
                // each folder.
                infoFichierSource.CopyTo(infoFichierCible.FullName, true);
                TaillePaquetDossierCourant = infoFichierSource.Length;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException || ex is NotSupportedException)
            {
                // Unlike the other handlers in this file, this one traces at Error level.
                Trace.Write(ex, TraceLevel.Error);
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert", CodeDossierCourant, ex.Message);
            }
            return resultat;
        }

        #endregion

        #region Web-transfert

        /// <summary>
        /// Vérifie que le web-transfert paramétré répond et reconnaît l'entreprise ; mémorise qu'il est utilisable.
        /// </summary>
        private BusinessResult VerifieEstWebTransfertUtilisable()
        {
            var resultat = new BusinessResult();
            // Once the check has succeeded, later calls return at once without contacting the web
            // transfer again. A failed check leaves the flag false, so the next call tries again.
            if (!_webTransfertUtilisable)
            {
                resultat.Merge(ChargerPreferenceTransfert(ModeTransf.WebTransfert));
                if (resultat.IsSuccess)
                {
                    BusinessResult<bool> connexion = WebTransfertHelper.VerifieConnexion();
                    resultat.Merge(connexion);
                    // Usable means both that the call succeeded and that it returned true.
                    _webTransfertUtilisable = connexion.IsSuccess && connexion.Value;
                    // The specific error is added only when nothing else failed, so a failed
                    // connection call is not reported twice.
                    if (resultat.IsSuccess && !_webTransfertUtilisable)
                    {
                        resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert,
                            "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.WebTransfertNonUtilisable");
                    }
                }
            }
            return resultat;
        }

        #endregion

        #region Listes de dossiers des serveurs

        /// <summary>
        /// Charge les serveurs de transfert connus du serveur central (seulement le serveur source s'il est demandé).
        /// </summary>
        private BusinessResult<Dictionary<string, CaracteristiquesServeur>> ChargerListeServeur(TransfPSParametreReception parametresReception)
        {
            BusinessResult<Dictionary<string, CaracteristiquesServeur>> resultat = ServeurDataProvider.ChargerListeServeurTransfert();
            // An empty source server name keeps every server. Otherwise only the entry whose key
            // matches the name, ignoring case, is kept.
            if (resultat.IsSuccess && resultat.Value != null && !string.IsNullOrEmpty(parametresReception.NomServeurSource))
            {
                // ToDictionary builds the new dictionary with the default comparer, so later
                // lookups on it are case-sensitive.
                resultat.Value = resultat.Value
                    .Where(serveur => string.Equals(serveur.Key, parametresReception.NomServeurSource, StringComparison.OrdinalIgnoreCase))
                    .ToDictionary(serveur => serveur.Key, serveur => serveur.Value);
            }
            return resultat;
        }

        /// <summary>
        /// Renseigne, pour chaque serveur autre que le poste courant, les dossiers qu'il détient et leur état
        /// (restreints aux dossiers demandés s'il y en a).
        /// </summary>
        private BusinessResult ObtenirListeDossierDepuisListeServeur(TransfPSParametreReception parametresReception, Dictionary<string, CaracteristiquesServeur> listeServeur)
        {
            var resultat = new BusinessResult();
            // A null CodesDossiers list becomes an empty set, which means no restriction. Codes
            // are compared ignoring case.
            var dossiersDemandes = new HashSet<string>(parametresReception.CodesDossiers ?? new List<string>(), StringComparer.OrdinalIgnoreCase);

            foreach (KeyValuePair<string, CaracteristiquesServeur> serveur in listeServeur)
            {
                // Entries without characteristics or without a transfer server are skipped, as is
                // the current station, matched by name ignoring case.
                if (serveur.Value == null || serveur.Value.ServeurTransfert == null || string.Equals(serveur.Key, PrefTransfPS.NomPoste, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                BusinessResult<Dictionary<string, TypeDossierTransfert>> dossiers = ObtenirListeDossierDepuisServeur(serveur.Value.ServeurTransfert, parametresReception);
                // One server's errors are merged but do not stop the loop. That server simply ends
                // up with an empty list.
                resultat.Merge(dossiers);

                // The list is rebuilt on every call, so folders found by an earlier call do not
                // remain.
                serveur.Value.CodesDossiersAvecEtat = new Dictionary<string, TypeDossierTransfert>(StringComparer.OrdinalIgnoreCase);
                if (dossiers.IsSuccess && dossiers.Value != null)
                {
                    foreach (KeyValuePair<string, TypeDossierTransfert> dossier in dossiers.Value)
                    {
                        // For example, with "A" requested and a server holding "A" and "B", only
                        // "A" is kept. With nothing requested, both are kept.
                        if (dossiersDemandes.Count == 0 || dossiersDemandes.Contains(dossier.Key))
                        {
                            serveur.Value.CodesDossiersAvecEtat[dossier.Key] = dossier.Value;
                        }
                    }
                }
                // CodesDossier is a separate list taken from the keys. It does not follow later
                // changes to the dictionary.
                serveur.Value.CodesDossier = serveur.Value.CodesDossiersAvecEtat.Keys.ToList();
            }
            return resultat;
        }

        /// <summary>
        /// Dossiers détenus par un serveur accessible par service, avec leur état : seulement ceux modifiés
        /// depuis leur dernière réception (à la différence de mise à jour près) quand le filtre le demande.
        /// </summary>
        /// <param name="serveur">Le serveur.</param>
        /// <param name="dossiersVises">Filtre des dossiers visés.</param>
        /// <param name="differenceMaJ">Écart minimal, en secondes, entre modification et dernière réception.</param>
        private BusinessResult<Dictionary<string, TypeDossierTransfert>> ObtenirListeDossierDepuisServiceServeur(ServeurTransfert serveur, FiltreDossiersVises dossiersVises, long differenceMaJ)
        {
            // Value starts as an empty dictionary, so every early return still hands the caller a
            // usable, empty list.
            var resultat = new BusinessResult<Dictionary<string, TypeDossierTransfert>> { Value = new Dictionary<string, TypeDossierTransfert>(StringComparer.OrdinalIgnoreCase) };

            BusinessResult<ServiceProvider> fournisseur = TransfPSServiceProxy.ObtientServiceProviderTransfertAutreServeur(ClientContext.Current, serveur);
            resultat.Merge(fournisseur);
            // A successful call that returns no provider is turned into an error, so the service
            // lookup below never gets a null provider.
            if (resultat.IsSuccess && fournisseur.Value == null)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
            }
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            BusinessResult<ITransfPSService> service = ServeurDataProvider.ObtenirService<ITransfPSService>(fournisseur.Value);
            resultat.Merge(service);
            if (!resultat.IsSuccess || service.Value == null)
            {
                return resultat;
            }

            BusinessResult<Dictionary<string, InformationDossierBase>> informations = service.Value.ChargerInformationsTousDossiersBase();
            resultat.Merge(informations);
            // A server reporting no folders returns the empty list without error.
            if (!resultat.IsSuccess || informations.Value == null || informations.Value.Count == 0)
            {
                return resultat;
            }

            // The filter applies only when the flag is set and true. Null or false keeps every
            // folder.
            bool seulementModifies = dossiersVises != null && dossiersVises.DossiersModifiesSuiteDernierTransfert.HasValue && dossiersVises.DossiersModifiesSuiteDernierTransfert.Value;
            var dernieresReceptions = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
            if (seulementModifies)
            {
                // The last receptions come from ServiceProviderHelper, not from the server's
                // service obtained above. Folders with no reception date stay out of the map and
                // are therefore always kept.
                BusinessResult<List<DossierTransfert>> dossiersTransfert = ServiceProviderHelper<ITransfPSService>.Instance.ChargerListeDossierTransfert(informations.Value.Keys.ToList());
                resultat.Merge(dossiersTransfert);
                if (dossiersTransfert.IsSuccess && dossiersTransfert.Value != null)
                {
                    foreach (DossierTransfert dossierTransfert in dossiersTransfert.Value.Where(d => d != null && d.DateDerniereReception.HasValue))
                    {
                        dernieresReceptions[dossierTransfert.CodeDossier] = dossierTransfert.DateDerniereReception.Value;
                    }
                }
            }

            foreach (KeyValuePair<string, InformationDossierBase> information in informations.Value)
            {
                DateTime derniereReception;
                // A folder is dropped only when its modification date is no more than
                // differenceMaJ seconds after the last reception. With 60, a change 30 s after
                // reception is dropped and a change 120 s after is kept. A modification before the
                // reception gives a negative gap and is dropped too.
                if (seulementModifies && information.Value.DateDerniereModif.HasValue && dernieresReceptions.TryGetValue(information.Key, out derniereReception)
                    && (information.Value.DateDerniereModif.Value - derniereReception).TotalSeconds <= differenceMaJ)
                {
                    continue;
                }
                // A kept folder takes the state reported by the server.
                resultat.Value[information.Key] = information.Value.EtatDossier;
            }
            return resultat;
        }

        /// <summary>
        /// Dossiers déposés dans le répertoire partagé d'un serveur, avec le type du transfert de leur paquet.
        /// </summary>
        private BusinessResult<Dictionary<string, TypeDossierTransfert>> ObtenirListeDossierDepuisRepertoireServeur(ServeurTransfert serveur)
        {
            var resultat = new BusinessResult<Dictionary<string, TypeDossierTransfert>> { Value = new Dictionary<string, TypeDossierTransfert>(StringComparer.OrdinalIgnoreCase) };
            // When the directory is not accessible, the empty list is returned together with the
            // error.
            resultat.Merge(VerifierExistenceRepertoireNAS(serveur));
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            // Only files with the package extension, ignoring case, are considered. Each package
            // path is rebuilt from the folder code and that extension.
            foreach (string codeDossier in SauvegardeHelper.ObtenirListeDossierDepuisRepertoireSauvegarde(serveur.RepertoireSauvegardeDossier,
                fichier => fichier.Extension.Equals(TransfertPSRules.ExtensionPaquetTransfert, StringComparison.OrdinalIgnoreCase)))
            {
                BusinessResult<ContainerRootDescription> description = PaquetTransfPSHelper.ObtentionFichierMetaDonnees(
                    Path.Combine(serveur.RepertoireSauvegardeDossier, codeDossier + TransfertPSRules.ExtensionPaquetTransfert));
                resultat.Merge(description);
                // A package whose metadata or type cannot be read adds an error and is left out of
                // the list, and the loop goes on with the other packages.
                if (description.IsSuccess)
                {
                    BusinessResult<TypeDossierTransfert> typeTransfert = PaquetTransfPSHelper.ChargeTypeTransfertDossier(description.Value);
                    resultat.Merge(typeTransfert);
                    if (typeTransfert.IsSuccess)
                    {
                        resultat.Value[codeDossier] = typeTransfert.Value;
                    }
                }
            }
            return resultat;
        }

        #endregion
    }
}
