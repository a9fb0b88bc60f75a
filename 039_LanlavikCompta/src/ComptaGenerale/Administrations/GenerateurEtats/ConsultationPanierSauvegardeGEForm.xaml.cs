/*
 * Shows a Yes/No dialog for saving a basket of states and forms, and on Yes runs an exchange that
 * saves them to a file through a remote service. The constructor builds the form and its module.
 * AfficherFenetreSauvegardePanier first collects the authorized domains flagged as forms and
 * primes the module with the basket. After confirmation it turns the module's CurrentItem into a
 * DefinitionEchangeParametrageGE and starts an extractor, which gets the service method from
 * Extracteur_AddServiceDistant. Module.CurrentItem is the state shared across these steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Progiciel.ServiceModel;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Formulaire des panier relatifs aux "sauvegardes dans GE".
    /// </summary>
    public partial class ConsultationPanierSauvegardeGEForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Propriétés

        /// <summary>
        /// Module associé au formulaire.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Generated.")]
        public ConsultationPanierSauvegardeGEModule Module
        {
            // The double cast through object is checked only at run time, so an InternalModule of
            // another type throws InvalidCastException here. Before InitializeModule has run,
            // InternalModule is unassigned and this returns null.
            get { return (ConsultationPanierSauvegardeGEModule)(object)(this.InternalModule); }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur du formulaire.
        /// </summary>
        public ConsultationPanierSauvegardeGEForm()
        {
            // InitializeComponent runs before the module is created, so anything the markup
            // triggers during it cannot rely on Module yet.
            InitializeComponent();
            this.InitializeModule();
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            // The module comes from the factory rather than a constructor call, and it becomes the
            // value that the Module property casts.
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationPanierSauvegardeGEModule>();
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Affiche la fenêtre de saisie de sauvegarde et retourne l'entité saisie
        /// </summary>        
        /// <param name="panierASauvegarder">contient la liste des états et des formes devant être sauvegardée</param>
        /// <returns> le panier sauvegardée</returns>
        public PanierSvgGE AfficherFenetreSauvegardePanier(PanierSvgGE panierASauvegarder)
        {
            //Instanciation de la liste de domaine dans laquelle on mettra les code domaine des domaines auto renseignés en formes
            var listedomaineSaisieForme = new System.Collections.Generic.List<int>();

            //chargement de la liste de tous les perimetres autorisés
            var resultListeDomaineSelectionForme = ServiceProviderHelper<IPerimetreService>.Instance.ChargementListeDomaineAutorise();

            //on n'ajoute que les domaine renseignés dans le perimetre de type formes
            if (Module.CheckBusinessResult(resultListeDomaineSelectionForme) && !resultListeDomaineSelectionForme.Value.IsNullOrEmpty())
            {
                // Only domains flagged as forms that also have an identifier are kept. For
                // example, domains (form, id 12), (form, null id) and (not form, id 7) give the
                // list [12]. If the service result fails the check or is empty, the list stays
                // empty.
                foreach (DomaineAutoriseParametrage perimetreAutorisationFormes in resultListeDomaineSelectionForme.Value)
                {
                    if (perimetreAutorisationFormes.EstFormeEtat && perimetreAutorisationFormes.DomaineAutoriseId != null)
                    {
                        listedomaineSaisieForme.Add((int)(perimetreAutorisationFormes.DomaineAutoriseId));
                    }
                }
            }

            // The second argument is true only when at least one form domain was collected. The
            // module is primed before ShowDialog so the dialog opens on this basket.
            Module.InitialiserModule(panierASauvegarder, !listedomaineSaisieForme.IsNullOrEmpty());
            // Any answer other than Yes skips the whole save and falls through to return null.
            if (ShowDialog(DialogHostButton.YesNo) == Lanlavik.Windows.DialogResult.Yes)
            {
                //1/définie le repertoire de sauvegarde par défaut si l'utilisateur n'a rien saisi
                DiffusionUIRules.DefinirCheminRepertoireDeSauvegardeParDefaut(Module.CurrentItem.Repertoire);

                //2/construction du fichier d'échange pour la sauvegarde des états et formes
                DefinitionEchangeParametrageGE passageParametreDiffusionPanierGE = new DefinitionEchangeParametrageGE();
                {
                    // The braces after the constructor call are a plain statement block, not an
                    // object initializer; they only group the assignments that fill the exchange
                    // definition.
                    passageParametreDiffusionPanierGE.CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login;
                    // In what follows, the state and form identifier lists are set to null, not to
                    // an empty list, when the basket holds none. The ownership target domain falls
                    // back to 0 when it is null. The authorized domains are the form-flagged list
                    // gathered before the dialog.
                    passageParametreDiffusionPanierGE.IdentifiantEchange = EchangesRules.IdentifiantEchangeSauvegardeGE;


                    //Construisage de la liste des identifiant les états à sauvegarder
                    passageParametreDiffusionPanierGE.ListeIdentifiantEtat = Module.CurrentItem.ListeEtatForme.ListeEtat.IsNullOrEmpty() ? null : (Module.CurrentItem.ListeEtatForme.ListeEtat).Select(e =>
                                                                                                                                                                new IdentifiantEtat
                                                                                                                                                                {
                                                                                                                                                                    PerimetreId = e.PerimetreId,
                                                                                                                                                                    TypeEtat = e.TypeEtat,
                                                                                                                                                                    Code = e.Code
                                                                                                                                                                }).ToList();

                    //Construisage de la liste des identifiant les formes à sauvegarder
                    passageParametreDiffusionPanierGE.ListeIdentifiantForme = Module.CurrentItem.ListeEtatForme.ListeForme.IsNullOrEmpty() ? null : (Module.CurrentItem.ListeEtatForme.ListeForme).Select(e =>
                                                                                                                                                                new IdentifiantForme
                                                                                                                                                                {
                                                                                                                                                                    PerimetreId = e.PerimetreId,
                                                                                                                                                                    TypeForme = e.TypeForme,
                                                                                                                                                                    Code = e.Code
                                                                                                                                                                }).ToList();

                    //Construisage de la liste des fichiers à exporter
                    passageParametreDiffusionPanierGE.FichiersPackage = new System.Collections.Generic.List<string>() { EchangesRules.NomFichierXMLEtats, EchangesRules.NomFichierXMLFormes };
                    // The status list starts empty and is filled by the four checks below. They
                    // always add in the same order: EnCours, EnProduction, EnTest, Archivee.
                    passageParametreDiffusionPanierGE.ListeStatutVersion = new System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>();

                    //Construisage des droits d'export pour le transfert de propriété et la remontée vers les domaines autorisés
                    passageParametreDiffusionPanierGE.ParametrageDroits = new ParametrageDroitsEchangeBasique
                    {
                        EstTransfertPropriete = Module.CurrentItem.EstTransfertPropriete,
                        DomaineCibleTransfertPropriete = Module.CurrentItem.DomaineTransfertPropriete is null ? 0 : Module.CurrentItem.DomaineTransfertPropriete.Value,
                        EstRemonteePourDomainesAutorises = Module.CurrentItem.EstRemonterDomainesAutorises,
                        DomainesAutorises = listedomaineSaisieForme,
                        DomaineSourceEchange = ClientContext.Current.DomainId

                    };

                    //Construisage du chemin vers le fichier d'échange
                    passageParametreDiffusionPanierGE.CheminFichierEchange = System.IO.Path.Combine(Module.CurrentItem.Repertoire, Module.CurrentItem.NomFichier);

                    //Titre  de l'exit (traILE)
                    passageParametreDiffusionPanierGE.TitreRapport = "Sauvegarde des Etats et Formes";

                    //Type de l'exit (traILE)
                    passageParametreDiffusionPanierGE.TypeRapport = EnumTreatmentType.SauvegardeEtatForme;

                    // The "is true" pattern treats a null flag as false, so only an explicit true
                    // enables links. The same holds for the modification list below.
                    passageParametreDiffusionPanierGE.AvecLiens = Module.CurrentItem.EstEtatAvecLiens is true;

                    passageParametreDiffusionPanierGE.AvecListeModifications = Module.CurrentItem.EstSauvegardeAvecModifications is true;

                    // For example, if only the current and test versions are ticked, the list
                    // becomes [EnCours, EnTest].
                    if (Module.CurrentItem.EstVersionEnCoursSauvegardee)
                    {
                        passageParametreDiffusionPanierGE.ListeStatutVersion.Add(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion.EnCours);
                    }

                    if (Module.CurrentItem.EstVersionEnProductionSauvegardee)
                    {
                        passageParametreDiffusionPanierGE.ListeStatutVersion.Add(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion.EnProduction);
                    }

                    if (Module.CurrentItem.EstVersionEnTestSauvegardee)
                    {
                        passageParametreDiffusionPanierGE.ListeStatutVersion.Add(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion.EnTest);
                    }

                    if (Module.CurrentItem.EstVersionArchiveeSauvegardee)
                    {
                        passageParametreDiffusionPanierGE.ListeStatutVersion.Add(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion.Archivee);
                    }

                    // CurrentItem's status list is replaced only when at least one status was
                    // ticked. With none ticked, it keeps its earlier content, while the exchange
                    // definition carries an empty list.
                    if (passageParametreDiffusionPanierGE.ListeStatutVersion.HasElement())
                    {
                        // Clearing before AddRange keeps the item's list an exact copy of the new
                        // selection, without duplicates from earlier content.
                        Module.CurrentItem.ListeStatutVersion.Clear();
                        Module.CurrentItem.ListeStatutVersion.AddRange(passageParametreDiffusionPanierGE.ListeStatutVersion);
                    }

                    // The same Guid goes to both the notification report and the extractor, so
                    // both refer to this one save run.
                    Guid guid = Guid.NewGuid();
                    var notificationApplicationUIEchangeBasique = new RapportNotificationUIEchangeBasique<NotificationEchangeBasique>(guid, passageParametreDiffusionPanierGE);
                    // The extractor is typed on the GE definition, the basic notification and the
                    // basic return parameter, and it receives the report it will notify through.
                    var messageLogSansEchange = EchangeBasiqueHelper.CreerExtracteur<DefinitionEchangeParametrageGE, NotificationEchangeBasique, ParametreRetourEchangeBasique>(guid, notificationApplicationUIEchangeBasique, passageParametreDiffusionPanierGE);
                    // The handler is attached before LancerTraitement starts processing, so it is
                    // already in place for this run.
                    messageLogSansEchange.AddServiceDistant += Extracteur_AddServiceDistant;
                    messageLogSansEchange.LancerTraitement();

                    // The outcome is checked through the module's CheckBusinessResult, but the
                    // method still returns the entity below whatever that check finds.
                    Module.CheckBusinessResult(messageLogSansEchange.Notifiable.BusinessResult);
                }

                // The result is the module's UpdatingEntity, reached only on a Yes answer.
                return Module.CurrentItem.UpdatingEntity;
            }
            // A null result tells the caller the dialog was not confirmed and nothing was saved.
            return null;
        }

        /// <summary>
        /// Donne le service distant de sauvegarde du paramétrage du générateur d'états.
        /// </summary>
        private static Func<ContexteEchangeBasique<FournisseurSupportSQLEchangeBasique, FournisseurSupportFichierEchangeBasique, DefinitionEchangeParametrageGE>, Guid, BusinessResult<ParametreRetourEchangeBasique>> Extracteur_AddServiceDistant()
        {
            // This returns the service method as a delegate without calling it. The caller invokes
            // it later with the exchange context and the run's Guid.
            return ServiceProviderHelper<IEchangesParametrageGEService>.Instance.SauvegarderEchangesParametrageGE;
        }

        #endregion
    }
}
