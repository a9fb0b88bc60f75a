#region Usings
using System;
using System.CodeDom.Compiler;
using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using IW = Lanlavik.Windows;
using IWC = Lanlavik.Windows.Controls;
using IWData = Lanlavik.Windows.Data;
using IP = Lanlavik.Progiciel;
using CO = Lanlavik.Compta.ComptaGenerale;
using CFGIP = Lanlavik.CFGIP;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	/// <summary>
	/// ProgTravailDomaineView.
	/// </summary>
	public class ProgTravailDomaineView : EntityViewBase<ProgTravailDomaine>
	{   
        //Statiques
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTravailDomaine, ProgTravailDomaineView> ProgTravailDomaineViewInstance = new EntityInstanceProperty<ProgTravailDomaine, ProgTravailDomaineView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Nullable<int>> ActivationDomaineIdProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Nullable<int>>("ActivationDomaineId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Nullable<bool>> EstActifSurDomaineProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Nullable<bool>>("EstActifSurDomaine");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Nullable<int>> ProgTravailDomaineIdProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Nullable<int>>("ProgTravailDomaineId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Guid> ProgTravailIdProperty = new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, Guid>("ProgTravailId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ProgTravailDomaine, ProgTravailDomaineView, VersionProgTravail, VersionProgTravailView> ListeVersionProperty = new EntityListProperty<ProgTravailDomaine, ProgTravailDomaineView, VersionProgTravail, VersionProgTravailView>("ListeVersion");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ProgTravailDomaine, ProgTravailDomaineView, InfosProgTravail, InfosProgTravailView> InfosProperty = new EntityReferenceProperty<ProgTravailDomaine, ProgTravailDomaineView, InfosProgTravail, InfosProgTravailView>("Infos");

        //Proprietes Valeurs
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> ActivationDomaineId
        {
            get { return GetValue<Nullable<int>>(ActivationDomaineIdProperty); }
            set { SetValue<Nullable<int>>(ActivationDomaineIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstActifSurDomaine
        {
            get { return GetValue<Nullable<bool>>(EstActifSurDomaineProperty); }
            set { SetValue<Nullable<bool>>(EstActifSurDomaineProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> ProgTravailDomaineId
        {
            get { return GetValue<Nullable<int>>(ProgTravailDomaineIdProperty); }
            set { SetValue<Nullable<int>>(ProgTravailDomaineIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ProgTravailId
        {
            get { return GetValue<Guid>(ProgTravailIdProperty); }
            set { SetValue<Guid>(ProgTravailIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionProgTravailView> ListeVersion { get { return GetValue<ListView<VersionProgTravailView>>(ListeVersionProperty);} }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfosProgTravailView Infos { get { return GetValue<InfosProgTravailView>(InfosProperty);} }
        
        #region Constructeur-destructeur
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public ProgTravailDomaineView()
            : base()
        {
            ProgTravailDomaineViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ProgTravailDomaine, ProgTravailDomaineView>>(ProgTravailDomaineViewInstance_Validating);
            EstActifSurDomaineProperty.Changed += EstActifSurDomaineProperty_Changed;
        }

        /// <summary>
        /// Evenement lors du changement dans le champ acitif sur le domaine courant 
        /// </summary>
        /// <param name="sender">Expediteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void EstActifSurDomaineProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProgTravailDomaine, ProgTravailDomaineView, Nullable<bool>> e)
        {
            if (!object.ReferenceEquals(e.EntityView, this))
                return;
            ActivationDomaineId = IP.ServiceModel.ClientContext.Current.DomainId;
        }

        /// <summary>
        /// Evenement à la validation du formulaire
        /// </summary>
        /// <param name="sender">Expediteur</param>
        /// <param name="e">Parametres de l'evenement</param>
        void ProgTravailDomaineViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ProgTravailDomaine, ProgTravailDomaineView> e)
        {
            if (!object.ReferenceEquals(e.EntityView, this))
                return;
            // Recupération du programme de travail en entité
            var entite = UpdatingEntity;
            // Contrôle le programme de travail
            e.BusinessResult.Merge(ProgTravailRules.ControlerProgrammeTravail(entite, () => entite.Infos.Libelle, () => entite.Infos.Code));
        }
        #endregion
        #region API Propriete

        /// <summary>
        /// Récupère le libellé du périmetre
        /// </summary>
        public string LibellePerimetre
        {
            get
            {
                if(this.Infos != null && !Infos.PerimetreId.IsNullOrEmpty())
                {
                    PerimetreDataProvider perimetreDP = Module.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription);
                    BusinessResult<string> res = perimetreDP.DonnerLibellePerimetre(Infos.PerimetreId);
                    CheckBusinessResult(res);

                    if(res.IsSuccess && res.Value != null)
                        return res.Value;
                }
                return String.Empty;
            }
        }
        #endregion
	} // ProgTravailDomaineView
}
