using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaire;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>Module de l'entité ParamFournisseur</summary>
    public class SaisieParamFournisseurReleveBancaireModule : UIItemModule<ParamFournisseurReleveBancaire, ParamFournisseurReleveBancaireView>
    {
        /// <summary>Propriété TesterConnexionCommand</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewCommandCodeDomGenerator", "12.22.0.0")]
        public global::Lanlavik.Windows.Input.ViewCommand TesterConnexionCommand
        {
            get
            {
                return this.GetValue<global::Lanlavik.Windows.Input.ViewCommand>(TesterConnexionCommandProperty);
            }
        }
        /// <summary>Propriété TitreFenetre</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewAccessorsCodeDomGenerator", "12.25.0.0")]
        public string TitreFenetre
        {
            get
            {
                return this.GetValue(TitreFenetreProperty);
            }
            set
            {
                this.SetValue(TitreFenetreProperty, value);
            }
        }
        /// <summary>Propriété VisibiliteNoAbonnement</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewAccessorsCodeDomGenerator", "12.25.0.0")]
        public System.Windows.Visibility VisibiliteNoAbonnement
        {
            get
            {
                return this.GetValue(VisibiliteNoAbonnementProperty);
            }
            set
            {
                this.SetValue(VisibiliteNoAbonnementProperty, value);
            }
        }
        /// <summary>Propriété VisibiliteDateIntegration</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewAccessorsCodeDomGenerator", "12.25.0.0")]
        public System.Windows.Visibility VisibiliteDateIntegration
        {
            get
            {
                return this.GetValue(VisibiliteDateIntegrationProperty);
            }
            set
            {
                this.SetValue(VisibiliteDateIntegrationProperty, value);
            }
        }
        /// <summary>Propriété TitreFenetreProperty</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewCodeDomGenerator", "12.35.0.0")]
        public static readonly ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewValueProperty<SaisieParamFournisseurReleveBancaireModule, string> TitreFenetreProperty;
        /// <summary>Propriété VisibiliteNoAbonnementProperty</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewCodeDomGenerator", "12.35.0.0")]
        public static readonly ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewValueProperty<SaisieParamFournisseurReleveBancaireModule, System.Windows.Visibility> VisibiliteNoAbonnementProperty;
        /// <summary>Propriété VisibiliteDateIntegrationProperty</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewCodeDomGenerator", "12.35.0.0")]
        public static readonly ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewValueProperty<SaisieParamFournisseurReleveBancaireModule, System.Windows.Visibility> VisibiliteDateIntegrationProperty;
        /// <summary>Propriété TesterConnexionCommandProperty</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.ViewCodeDomGenerator", "12.37.0.0")]
        public static readonly ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewCommandProperty<SaisieParamFournisseurReleveBancaireModule> TesterConnexionCommandProperty;
        /// <summary>Constructeur statique de SaisieParamFournisseurReleveBancaireModule</summary>
        static SaisieParamFournisseurReleveBancaireModule()
        {
            TitreFenetreProperty = new ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewValueProperty<SaisieParamFournisseurReleveBancaireModule, string>("TitreFenetre");
            VisibiliteNoAbonnementProperty = new ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewValueProperty<SaisieParamFournisseurReleveBancaireModule, System.Windows.Visibility>("VisibiliteNoAbonnement");
            VisibiliteDateIntegrationProperty = new ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewValueProperty<SaisieParamFournisseurReleveBancaireModule, System.Windows.Visibility>("VisibiliteDateIntegration");
            TesterConnexionCommandProperty = new ViewBase<ItemOfEntity<ParamFournisseurReleveBancaire>>.ViewCommandProperty<SaisieParamFournisseurReleveBancaireModule>("TesterConnexionCommand", TesterConnexionCommandProperty_Execute);
        }

        /// <summary>
        /// Test de connexion.
        /// </summary>
        private static void TesterConnexionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamFournisseurReleveBancaireModule> e)
        {
            if (e.EntityView.CheckBusinessResult(ParametrageAutomatiqueReleveBancaireRules.VerifierSaisieParamFournisseurValide(e.EntityView.CurrentItem.UpdatingEntity)))
            {
                ParamChargementReleveBancaireFrs paramChargement = new ParamChargementReleveBancaireFrs()
                {
                    TypeFournisseur = e.EntityView.CurrentItem.TypeFournisseur,
                    RepertoireATraiter = e.EntityView.CurrentItem.RepertoireATraiter,
                    EstTestConnexion = true,
                    EstUrlTestCedricom = ParametrageAutomatiqueReleveBancaireRules.DonnerEstUrlServeurTestCedricom(e.EntityView.CurrentItem.TypeFournisseur),
                    ListeLogin = ReleveBancaireRules.DupliquerParamReleveBancaireFrsLogin(e.EntityView.CurrentItem.UpdatingEntity.ListeLogin)
                };
                ReleveBancaireRules.ValoriserNoAbonnement(paramChargement.TypeFournisseur, paramChargement.ListeLogin);

                if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IReleveBancaireFournisseurService>.Instance.ChargerListeFichierReleveBancaireFrsEnLigne(paramChargement)))
                {
                    DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.TestConnexionSucces"));
                }
            }
        }

        /// <summary>
        /// Valorisation du paramètre
        /// </summary>
        /// <param name="param">paramètre</param>
        public void ValoriserParametre(ParamFournisseurReleveBancaire param)
        {
            this.VisibiliteNoAbonnement = Visibility.Collapsed;
            this.VisibiliteDateIntegration = Visibility.Collapsed;

            switch (param.TypeFournisseur)
            {
                case TypeFournisseurReleveBancaire.CedricomRelB:
                    this.VisibiliteNoAbonnement = Visibility.Visible;
                    this.VisibiliteDateIntegration = Visibility.Visible;
                    this.TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.TitreSycomore");
                    break;
                case TypeFournisseurReleveBancaire.CedricomRelL:
                    this.VisibiliteNoAbonnement = Visibility.Visible;
                    this.VisibiliteDateIntegration = Visibility.Visible;
                    this.TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.TitreSycomoreReleves");
                    break;
                case TypeFournisseurReleveBancaire.JeDeclareRelB:
                    this.VisibiliteDateIntegration = Visibility.Visible;
                    this.TitreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.TitreJeDeclare");
                    break;
                default:
                    break;
            }

            string repertoireDossierClient = new System.IO.DirectoryInfo(ClientContext.Current.DataBaseName).Parent.FullName;

            if (String.IsNullOrWhiteSpace(param.RepertoireATraiter))
                param.RepertoireATraiter = System.IO.Path.Combine(repertoireDossierClient, ParametrageAutomatiqueReleveBancaireRules.DonnerRepertoireEntreeDefaut(param.TypeFournisseur));

            if (String.IsNullOrWhiteSpace(param.RepertoireArchivage))
                param.RepertoireArchivage = System.IO.Path.Combine(repertoireDossierClient, ParametrageAutomatiqueReleveBancaireRules.DonnerRepertoireArchivageDefaut(param.TypeFournisseur));

            if (String.IsNullOrWhiteSpace(param.RepertoireEnErreur))
                param.RepertoireEnErreur = System.IO.Path.Combine(repertoireDossierClient, ParametrageAutomatiqueReleveBancaireRules.DonnerRepertoireEnErreurDefaut(param.TypeFournisseur));

            Manager.MoveCurrentTo(param);

            if (ParametrageAutomatiqueReleveBancaireRules.EstSaisieParamFournisseurValide(this.CurrentEntity))
                CurrentItem.BeginEdit();
         }
    }
}
