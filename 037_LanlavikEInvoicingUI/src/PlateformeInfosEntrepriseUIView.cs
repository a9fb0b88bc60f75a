#region Usings
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Contracts;
using Lanlavik.EInvoicing.Contracts.Cecurity;
using Lanlavik.EInvoicing.Entities.Cecurity;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.EInvoicing.Entities.Plateforme;
using Lanlavik.EInvoicing.Rules.Cecurity;
using Lanlavik.EInvoicing.UI.GestionAbonnements;
using Lanlavik.EInvoicing.UIEntities;
using Lanlavik.Net;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
#endregion

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>
    /// The entity view class for the <see cref="PlateformeInfosEntrepriseUI"/> entity.
    /// </summary>
    public class PlateformeInfosEntrepriseUIView : EntityViewBase<PlateformeInfosEntrepriseUI>
    {
        #region Private Members
        private IPlateformeInfosEntrepriseRessources _plateformeInfosEntrepriseRessources = new PlateformeInfosEntrepriseRessources();
        private ITraitementInternePlateformeInfosEntreprise _traitementInternePlateformeInfosEntreprise;

        #endregion

        #region Constructor

        static PlateformeInfosEntrepriseUIView()
        {
            PlateformeInfosEntrepriseUIViewInstance.Validated += PlateformeInfosEntrepriseUIViewInstance_Validated;
            PlateformeInfosEntrepriseUIViewInstance.Initialized += PlateformeInfosEntrepriseUIViewInstance_Initialized;
        }

        public PlateformeInfosEntrepriseUIView()
            : base()
        {
            PlateformeInfosView.AvecSynchronisationAutomatiqueProperty.Changed += AvecSynchronisationAutomatiqueProperty_Changed;
            PlateformeInfosView.AvecSynchronisationAutomatiqueProperty.Changing += AvecSynchronisationAutomatiqueProperty_Changing;
            PlateformeInfosEntrepriseView.PlateformeIdProperty.Changing += PlateformeIdProperty_Changing;
            PlateformeInfosEntrepriseView.PlateformeIdProperty.Changed += PlateformeIdProperty_Changed;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Etat du contexte Invoicing : si on a activé l'avec synchro automatique, si on désactive ce paramètre ou si rien n'a été activé 
        /// </summary>
        public EtatContexteInvoicing EtatContexteInvoicing { get; set; }
        
        public IPlateformeInfosEntrepriseRessources PlateformeInfosEntrepriseRessources
        {
            get
            {
                return _plateformeInfosEntrepriseRessources;
            }
            set
            {
                Requires.NotNull(value, "value");
                _plateformeInfosEntrepriseRessources = value;
            }
        }

        public ITraitementInternePlateformeInfosEntreprise TraitementInternePlateformeInfosEntreprise
        {
            get
            {
                return _traitementInternePlateformeInfosEntreprise;
            }
            set
            {
                Requires.NotNull(value, "value");
                _traitementInternePlateformeInfosEntreprise = value;
            }
        }

        /// <summary>
        /// Indique qu'un abonnement mail est créé
        /// </summary>
        [DependOn("PlateformeInfosEntreprise.PlateformeId")]
        [DependOn("PlateformeInfosEntreprise.Achat.Id")]
        [DependOn("PlateformeInfosEntreprise.Vente.Id")]
        public bool AbonnementsCrees
        {
            // On admer qu'il y a des infpplentpdonnées et que PlateformeInfosEntreprise n'est pas null, uniquement car le premier passage de la méthode
            // a lieu avant le CurrentManager.Load
            get => PlateformeInfosEntreprise != null &&
                PlateformeInfosEntreprise.PlateformeId switch
                {
                    Plateforme.EFacture =>
                         !GuidHelper.IsNullOrEmpty(PlateformeInfosEntreprise.Achat?.Id) && !GuidHelper.IsNullOrEmpty(PlateformeInfosEntreprise.Vente?.Id),

                    Plateforme.InvoiceSync => false,
                    Plateforme.TeleVerseur => false,
                    _ => false
                }
                ;
        }

        #endregion

        #region Methodes

        private void PlateformeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, Plateforme> e)
        {
            if (e.CurrentValue.EstInconnuOuNonReference())
            {
                if (e.EntityView.Achat?.AvecSynchronisationAutomatique == true)
                {
                    EtatContexteInvoicing = EtatContexteInvoicing.ASupprimer;
                }
                
                // On remet les valeurs à null dans EntityView. On n'appelle pas directement les rules car ils sont interne à l'assembly IP du coup pas accessible ici
                e.EntityView.Achat?.SetValues(new PlateformeInfos(), true);
                e.EntityView.Vente?.SetValues(new PlateformeInfos(), true);
                EstASupprimer = true;
            }
        }

        private void PlateformeIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, Plateforme> e)
        {
            if (e.ProposedValue == Plateforme.EFacture)
            {
                if (this.EstModuleEfactureActif == false)
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.ModuleEFactureAbsent"));
                    e.CancelValue = true;
                }
            }
        }

        static void PlateformeInfosEntrepriseUIViewInstance_Validated(object sender, EntityInstancePropertyValidatedEventArgs<PlateformeInfosEntrepriseUI, PlateformeInfosEntrepriseUIView> e)
        {
            if (e.EntityView.IsModifying && e.EntityView.EtatContexteInvoicing == EtatContexteInvoicing.ACreer)
            {
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.ConfirmationDemande")) == MessageBoxResult.OK)
                {
                    if (e.EntityView.EstVersionFAH.GetValueOrDefault())
                    {
                        e.EntityView.CheckBusinessResult(CreationUtilisateurTechniqueInvoiceSync());
                    }
                }
                else
                {
                    e.EntityView.PlateformeInfosEntreprise.Achat.AvecSynchronisationAutomatique = false;
                }
            }
        }

        static void PlateformeInfosEntrepriseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<PlateformeInfosEntrepriseUI, PlateformeInfosEntrepriseUIView> e)
        {
            e.EntityView.EtatContexteInvoicing = EtatContexteInvoicing.NonModifie;
        }

        private void AvecSynchronisationAutomatiqueProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PlateformeInfos, PlateformeInfosView, bool?> e)
        {
            if (e.ProposedValue.GetValueOrDefault())
            {
                Wait.ShowWaitStatus();

                var resultatInvoiceSync = PlateformeInfosEntrepriseUIRules.VerificationPreRequisInvoiceSync(Siret, EstPFDActive, PlateformeInfosEntreprise.Achat.Id);

                if (!resultatInvoiceSync.IsSuccess)
                {
                    e.CancelValue = true;
                    e.Handled = true;
                    DialogBox.Warning($"{ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.ActivationRecupAutoImpossible")}\r\n{resultatInvoiceSync.GetAllViolationMessages()}".TrimEnd());
                }
            }
        }

        private void AvecSynchronisationAutomatiqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PlateformeInfos, PlateformeInfosView, bool?> e
)
        {
            if (e.CurrentValue != null)
            {
                EtatContexteInvoicing = e.CurrentValue.GetValueOrDefault() ? EtatContexteInvoicing.ACreer : EtatContexteInvoicing.ASupprimer;
            }
            else
            {
                EtatContexteInvoicing = EtatContexteInvoicing.NonModifie;
            }
        }

        private static BusinessResult CreationUtilisateurTechniqueInvoiceSync()
        {
            BusinessResult resultat = new BusinessResult();

            var resultatUtilisateurs = ServiceProviderHelper<IUtilisateursService>.Instance.LireListeUtilisateurTechnique();
            resultat.Merge(resultatUtilisateurs);

            // Création de l'utilisateur technique uniquement s'il n'existe pas déja
            if (resultatUtilisateurs.IsSuccessAndNotNull && !UtilisateurRules.UtilisateurExiste(resultatUtilisateurs.Value, "InvoiceSync"))
            {
                var utilisateur = PlateformeInfosEntrepriseUIRules.CreationUtilisateurTechniqueInvoiceSync();
                resultat.Merge(ServiceProviderHelper<IUtilisateursService>.Instance.EnregistrerUtilisateurTechniqueInvoiceSync(utilisateur));
            }
            
            return resultat;
        }

        #endregion

        #region Commands

        public static readonly ViewCommandProperty<PlateformeInfosEntrepriseUIView> GererEfactureCommandProperty = new ViewCommandProperty<PlateformeInfosEntrepriseUIView>(
            "GererEfactureCommand",
            GererEfactureCommandProperty_Execute,
            GererEfactureCommandProperty_CanExecute);

        [DependOn(nameof(AbonnementsCrees))]
        public ViewCommand GererEfactureCommand
        {
            get
            {
                return (ViewCommand)GetValue(GererEfactureCommandProperty);
            }
        }

        private static void GererEfactureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<PlateformeInfosEntrepriseUIView> e)
        {
            e.CanExecute = !e.EntityView.AbonnementsCrees;
        }

        private static void GererEfactureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<PlateformeInfosEntrepriseUIView> e)
        {
            if (e.EntityView.PlateformeInfosEntreprise.PlateformeId == Plateforme.EFacture
                && !e.EntityView.AbonnementsCrees)
            {
                var application = e.EntityView.DonnerApplication(ClientContext.Current.RadicalApplication);

                var parametresUtilisateur = new ParamCreationUtilisateurs { CreeUtilisateurCourant = true, CreeUtilisateurEntreprise = false };

                if (application == Lanlavik.CFGIP.Common.Application.CalreLix)
                {
                    using (ChoixCreationUtilisateursEFactureForm formDialogCreationUser = new ChoixCreationUtilisateursEFactureForm())
                    {
                        if (formDialogCreationUser.OuvrirSelectionUtilisateurs(out parametresUtilisateur) == DialogResult.Cancel)
                            return;
                    }
                }

                if (e.EntityView.TraitementInternePlateformeInfosEntreprise != null)
                {
                    var resultatTraitement = e.EntityView.TraitementInternePlateformeInfosEntreprise.ExecuterAvantCreationCompteEFacture();
                    if (!e.EntityView.CheckBusinessResult(resultatTraitement) || !resultatTraitement.Value)
                    {
                        return;
                    }
                }

                var sablierChargement = new Wait
                {
                    Status = ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.MessageSablierCreationCompteEfactureChargement")
                };

                sablierChargement.Start(WaitDialogMode.Jauge, WaitOptions.None, string.Empty);
                try
                {
                    e.EntityView.CheckBusinessResult(e.EntityView.RecupererUtilisateursEtCreerCompteEFacture(parametresUtilisateur));
                }
                finally
                {
                    sablierChargement.Stop();
                }
            }
        }

        private Lanlavik.CFGIP.Common.Application DonnerApplication(string radicalApplication)
        {
            var application = Lanlavik.CFGIP.Common.Application.Tortalia;

            if (radicalApplication == "GI")
            {
                application = Lanlavik.CFGIP.Common.Application.CalreLix;
            }

            return application;
        }

        private BusinessResult EffectuerControlesPrealables(ParamCreationUtilisateurs parametresUtilisateur, Entreprise entreprise)
        {
            BusinessResult resultat = new BusinessResult();

            if (!InternetConnection.CheckInternetConnection(true))
            {
                resultat.AddError(BusinessErrorKindsCFGIP.ErreurWebService, "CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InternetIndisponible");
            }

            if (parametresUtilisateur.CreeUtilisateurCourant)
            {
                resultat.Merge(new PlateformeInfosEntrepriseUIRules(PlateformeInfosEntrepriseRessources).VerifierInfosUtilisateur(ClientContext.Current.AuthenticatedUser));
            }

            if (parametresUtilisateur.CreeUtilisateurEntreprise)
            {
                resultat.Merge(PlateformeInfosEntrepriseUIRules.VerifierInfosEntreprisePourCompteEfacture(entreprise));
            }

            resultat.Merge(PlateformeInfosEntrepriseUIRules.VerifierSiretEntreprise(Siret));

            return resultat;
        }

        private BusinessResult RecupererUtilisateursEtCreerCompteEFacture(ParamCreationUtilisateurs paramCreationUtilisateurs)
        {
            BusinessResult resultat = new BusinessResult();

            var resultatLireEntreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(PlateformeInfosEntreprise.EntrepriseId);
            resultat.Merge(resultatLireEntreprise);

            if (resultat.IsSuccess)
            {
                resultat.Merge(EffectuerControlesPrealables(paramCreationUtilisateurs, resultatLireEntreprise.Value));

                if (resultat.IsSuccess)
                {
                    var users = new List<User>();

                    if (paramCreationUtilisateurs.CreeUtilisateurCourant)
                    {
                        users.Add(ClientContext.Current.AuthenticatedUser);
                    }

                    if (paramCreationUtilisateurs.CreeUtilisateurEntreprise && !String.Equals(ClientContext.Current.AuthenticatedUser.Email, resultatLireEntreprise.Value.Coordonnees.Email, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var resultatCategorieJuridique = ServiceProviderHelper<IParametresTiersService>.Instance.LireCategorieJuridique(resultatLireEntreprise.Value.Description.CategorieJuridique);
                        resultat.Merge(resultatCategorieJuridique);

                        if (resultat.IsSuccess)
                        {
                            User utilisateurentreprise = new User { FirstName = resultatCategorieJuridique.Value.LibelleCourt, LastName = resultatLireEntreprise.Value.Description.Denomination, Email = resultatLireEntreprise.Value.Coordonnees.Email };
                            users.Add(utilisateurentreprise);
                        }
                    }

                    resultat.Merge(CreerCompteEFacture(users));
                }
            }

            return resultat;
        }

        private BusinessResult CreerCompteEFacture(List<User> users)
        {
            BusinessResult resultat = new BusinessResult();

            var resultatCompteCecurity = ServiceProviderHelper<ICecurityCreationCompteService>.Instance.CreationCompteCecurity(users, Siret, PlateformeInfosEntreprise.EntrepriseId);
            resultat.Merge(resultatCompteCecurity);

            if (resultat.IsSuccess && resultatCompteCecurity.Value != null)
            {
                foreach (AbonnementAvecType abonnement in resultatCompteCecurity.Value.abonnements)
                {
                    AjouterAbonnementDansPlateformeInfosEntreprise(abonnement.AbonnementId, abonnement.SubscriptionType);
                }

                var resultatEnregistrer = ServiceProviderHelper<IPlateformeInfosEntrepriseService>.Instance.Enregistrer(this.PlateformeInfosEntreprise.Entity);
                resultat.Merge(resultatEnregistrer);

                if (resultat.IsSuccess)
                {
                    DialogBox.ShowInformation(MessageActivationCompte(resultatCompteCecurity.Value.EstUtilisateurCecurityActifAvantCreation));                    
                }
            }

            return resultat;
        }

        private string MessageActivationCompte(Dictionary<string, bool> utilisateurs)
        {
            var messages = new List<string>();

            var utilisateursActifs = utilisateurs.Where(u => u.Value).Select(t => t.Key).ToList();
            if (utilisateursActifs.Any())
            {
                messages.Add(ApplicationResources.Instance.GetString("EInvoicing.PlateformeInfoentpUiMessage.UserActif", string.Join(", ", utilisateursActifs.ToArray())));
            }

            var utilisateursInactifs = utilisateurs.Where(u => !u.Value).Select(t => t.Key).ToList();
            if (utilisateursInactifs.Any())
            {
                messages.Add(ApplicationResources.Instance.GetString("EInvoicing.PlateformeInfoentpUiMessage.MailActivationEnvoi", string.Join(", ", utilisateursInactifs.ToArray())));
            }

            return string.Join(Environment.NewLine, messages);
        }

        private void AjouterAbonnementDansPlateformeInfosEntreprise(Guid abonnementCecurityId, string subscriptionType)
        {
            // Création d'un id courant
            var plateformeInfos = new PlateformeInfos()
            {
                Id = Guid.NewGuid(),
                IdentifiantConnexion = abonnementCecurityId.ToString()
            };

            if (string.Equals(SubscriptionsRules.InboundInvoiceType, subscriptionType))
            {
                this.PlateformeInfosEntreprise.SetValueWithoutEdit(PlateformeInfosEntrepriseView.AchatProperty, plateformeInfos);
            }
            else if (string.Equals(SubscriptionsRules.OutboundInvoiceType, subscriptionType))
            {
                this.PlateformeInfosEntreprise.SetValueWithoutEdit(PlateformeInfosEntrepriseView.VenteProperty, plateformeInfos);
            }
        }

        public static readonly ViewCommandProperty<PlateformeInfosEntrepriseUIView> GererCompteEFactureCommandProperty = new ViewCommandProperty<PlateformeInfosEntrepriseUIView>(
            "GererCompteEFactureCommand",
            GererCompteEFactureCommandProperty_Execute,
            GererCompteEFactureCommandProperty_CanExecute
            );

        [DependOn(nameof(AbonnementsCrees))]
        public ViewCommand GererCompteEFactureCommand
        {
            get
            {
                return (ViewCommand)GetValue(GererCompteEFactureCommandProperty);
            }
        }

        private static void GererCompteEFactureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<PlateformeInfosEntrepriseUIView> e)
        {
            e.CanExecute = e.EntityView.AbonnementsCrees;
        }

        private static void GererCompteEFactureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<PlateformeInfosEntrepriseUIView> e)
        {
            if (!InternetConnection.CheckInternetConnection(true))
            {
                e.EntityView.CheckBusinessError(BusinessErrorKindsCFGIP.ErreurWebService, "CFGIP.General.Parametres.Tiers.SaisieFacturationElectroniqueControl.InternetIndisponible");
                return;
            }

            using (GererUtilisateursAbonnementCecurityForm formDialogConfiguration = new GererUtilisateursAbonnementCecurityForm())
            {
                formDialogConfiguration.ShowDialog(e.EntityView.Siret, e.EntityView.PlateformeInfosEntreprise.Achat.IdentifiantConnexion, e.EntityView.PlateformeInfosEntreprise.Vente.IdentifiantConnexion);
            }

        }

        #endregion

        #region Generated
        #region PlateformeInfosEntrepriseUIViewInstance


        /// <summary>
        /// Gets the PlateformeInfosEntrepriseUI instance property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView> PlateformeInfosEntrepriseUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView>();
        #endregion

        #region PlateformeInfosEntreprise


        /// <summary>
        /// Gets the PlateformeInfosEntreprise property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseView> PlateformeInfosEntrepriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseView>(
            "PlateformeInfosEntreprise"
            );

        /// <summary>
        /// Gets the value of the PlateformeInfosEntreprise field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseView PlateformeInfosEntreprise
        {
            get
            {
                return (Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseView)base.GetValue(PlateformeInfosEntrepriseProperty);
            }
        }
        #endregion

        #region Siret


        /// <summary>
        /// Gets the Siret property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, string> SiretProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, string>(
            "Siret"
            );

        /// <summary>
        /// Gets the value of the Siret field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Siret
        {
            get
            {
                return (string)base.GetValue<string>(SiretProperty);
            }
            set
            {
                base.SetValue<string>(SiretProperty, value);
            }
        }
        #endregion

        #region EstPFDActive


        /// <summary>
        /// Gets the EstPFDActive property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>> EstPFDActiveProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>>(
            "EstPFDActive"
            );

        /// <summary>
        /// Gets the value of the EstPFDActive field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> EstPFDActive
        {
            get
            {
                return (System.Nullable<bool>)base.GetValue<System.Nullable<bool>>(EstPFDActiveProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstPFDActiveProperty, value);
            }
        }
        #endregion

        #region DoitAfficherInvoiceSync


        /// <summary>
        /// Gets the DoitAfficherInvoiceSync property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>> DoitAfficherInvoiceSyncProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>>(
            "DoitAfficherInvoiceSync"
            );

        /// <summary>
        /// Gets the value of the DoitAfficherInvoiceSync field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> DoitAfficherInvoiceSync
        {
            get
            {
                return (System.Nullable<bool>)base.GetValue<System.Nullable<bool>>(DoitAfficherInvoiceSyncProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(DoitAfficherInvoiceSyncProperty, value);
            }
        }
        #endregion

        #region EstDossierLieElreNex


        /// <summary>
        /// Gets the EstDossierLieElreNex property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>> EstDossierLieElreNexProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>>(
            "EstDossierLieElreNex"
            );

        /// <summary>
        /// Gets the value of the EstDossierLieElreNex field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> EstDossierLieElreNex
        {
            get
            {
                return (System.Nullable<bool>)base.GetValue<System.Nullable<bool>>(EstDossierLieElreNexProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstDossierLieElreNexProperty, value);
            }
        }
        #endregion

        #region EstModuleEfactureActif


        /// <summary>
        /// Gets the EstModuleEfactureActif property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>> EstModuleEfactureActifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>>(
            "EstModuleEfactureActif"
            );

        /// <summary>
        /// Gets the value of the EstModuleEfactureActif field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> EstModuleEfactureActif
        {
            get
            {
                return (System.Nullable<bool>)base.GetValue<System.Nullable<bool>>(EstModuleEfactureActifProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstModuleEfactureActifProperty, value);
            }
        }
        #endregion

        #region EstASupprimer


        /// <summary>
        /// Gets the EstASupprimer property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>> EstASupprimerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>>(
            "EstASupprimer"
            );

        /// <summary>
        /// Gets the value of the EstASupprimer field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> EstASupprimer
        {
            get
            {
                return (System.Nullable<bool>)base.GetValue<System.Nullable<bool>>(EstASupprimerProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstASupprimerProperty, value);
            }
        }
        #endregion

        #region EstVersionFAH


        /// <summary>
        /// Gets the EstVersionFAH property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>> EstVersionFAHProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.EInvoicing.UIEntities.PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView, System.Nullable<bool>>(
            "EstVersionFAH"
            );

        /// <summary>
        /// Gets the value of the EstVersionFAH field, or the default value if the property descriptor is not registered.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> EstVersionFAH
        {
            get
            {
                return (System.Nullable<bool>)base.GetValue<System.Nullable<bool>>(EstVersionFAHProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(EstVersionFAHProperty, value);
            }
        }
        #endregion
        #endregion
    }
}
