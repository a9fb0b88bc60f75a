using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    public class AnomaliesLettrageUIView : EntityViewBase<AnomaliesLettrageUI>
    {
        
        #region Properties
        
        /// <summary>
        ///  Permet de savoir s'il existe des anomalies d'un lettrage. 
        /// La valeur sera nulle tant qu'une activation sur le menu "Lettrage auto" ne s'est pas opérée.
        /// </summary>
        public static readonly ViewValueProperty<AnomaliesLettrageUIView, System.Nullable<bool>> EstDetecteeAnomalieProperty = new ViewValueProperty<AnomaliesLettrageUIView, System.Nullable<bool>>(@"EstDetecteeAnomalie");
        
        /// <summary>
        ///  Permet de savoir si un delettrage auto est en cours
        /// </summary>
        public static readonly ViewValueProperty<AnomaliesLettrageUIView, bool> EstDelettrageEnCoursProperty = new ViewValueProperty<AnomaliesLettrageUIView, bool>(@"EstDelettrageEnCours");
        
        /// <summary>
        ///  Permet de savoir si la recherche des anomalies a été faite. stocke la valeur du booléen demandé depuis le filtre
        /// </summary>
        public static readonly ViewValueProperty<AnomaliesLettrageUIView, bool> EstFaiteRechercheAnomaliesProperty = new ViewValueProperty<AnomaliesLettrageUIView, bool>(@"EstFaiteRechercheAnomalies");
        
        /// <summary>
        ///  Cette propriété est à false quand le filtre est modifié, entre la validation d'un filtre et le passage par Lettrage auto
        /// </summary>
        public static readonly ViewValueProperty<AnomaliesLettrageUIView, bool> EstListeAnomaliesAJourProperty = new ViewValueProperty<AnomaliesLettrageUIView, bool>(@"EstListeAnomaliesAJour");
        
        /// <summary>
        ///  Identité de l'entité [AnomaliesLettrageUIView <see cref="AnomaliesLettrageUIView"/>]
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AnomaliesLettrageUI, AnomaliesLettrageUIView> AnomaliesLettrageUIViewInstance = new EntityInstanceProperty<AnomaliesLettrageUI, AnomaliesLettrageUIView>();
        
        /// <summary>
        ///  Liste des anomalies de l'opération de lettrage
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AnomaliesLettrageUI, AnomaliesLettrageUIView, MvtLettrageAuto, MvtLettrageAutoView> ListeAnomaliesProperty = new EntityListProperty<AnomaliesLettrageUI, AnomaliesLettrageUIView, MvtLettrageAuto, MvtLettrageAutoView>("ListeAnomalies");
        
        /// <summary>
        ///  Clé d'ouverture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AnomaliesLettrageUI, AnomaliesLettrageUIView, System.Guid> KeyProperty = new EntityValueProperty<AnomaliesLettrageUI, AnomaliesLettrageUIView, System.Guid>("Key");
        
        #endregion
        #region Methods
        static AnomaliesLettrageUIView()
        {
            AnomaliesLettrageUIViewInstance.Initialized += AnomaliesLettrageUIViewInstance_Initialized;
            AnomaliesLettrageUIViewInstance.Validating += AnomaliesLettrageUIViewInstance_Validating;
			((UpdatablePropertyDescriptor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.MvtLettrageAuto, global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.MvtLettrageAuto>, global::System.Boolean>)global::Lanlavik.Windows.Data.EntityViewBase<MvtLettrageAuto>.IsSelectedProperty).Changed += IsSelectedProperty_Changed;

        }
        private static void IsSelectedProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtLettrageAuto, EntityViewBase<MvtLettrageAuto>, bool> e)
        {
		if ((e.EntityView.ParentView.GetType() == typeof(AnomaliesLettrageUIView)) && (e.CurrentValue && ((AnomaliesLettrageUIView)e.EntityView.ParentView).HasViolations()))
		{
			((AnomaliesLettrageUIView)e.EntityView.ParentView).ClearBusinessResult();
		}
        }
		
        private static void AnomaliesLettrageUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AnomaliesLettrageUI, AnomaliesLettrageUIView> e)
        {
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return;
			}
            e.EntityView.EstDelettrageEnCours = false;
            e.EntityView.EstDetecteeAnomalie = false;
        }
        
        private static void AnomaliesLettrageUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AnomaliesLettrageUI, AnomaliesLettrageUIView> e)
        {
        }
        
        /// <summary>
         /// Permet de savoir s'il existe des anomalies d'un lettrage. 
        /// La valeur sera nulle tant qu'une activation sur le menu "Lettrage auto" ne s'est pas opérée.
         /// </summary>
        public System.Nullable<bool> EstDetecteeAnomalie
        {
            get
            {
                return this.GetValue(EstDetecteeAnomalieProperty);
            }
            
            set
            {
                this.SetValue(EstDetecteeAnomalieProperty, value);
            }
        }
        
        /// <summary>
         /// Permet de savoir si un delettrage auto est en cours
         /// </summary>
        public bool EstDelettrageEnCours
        {
            get
            {
                return this.GetValue(EstDelettrageEnCoursProperty);
            }
            
            set
            {
                this.SetValue(EstDelettrageEnCoursProperty, value);
            }
        }
        
        /// <summary>
         /// Permet de savoir si la recherche des anomalies a été faite. stocke la valeur du booléen demandé depuis le filtre
         /// </summary>
        public bool EstFaiteRechercheAnomalies
        {
            get
            {
                return this.GetValue(EstFaiteRechercheAnomaliesProperty);
            }
            
            set
            {
                this.SetValue(EstFaiteRechercheAnomaliesProperty, value);
            }
        }
        
        /// <summary>
         /// Nombre d'anomalies trouvées.
         /// La valeur est calculée uniquement quand on clique sur le menu "Lettrage auto".
         /// </summary>
        [DependOn("ListeAnomalies.Count")]
        public System.Int32 NbAnomalies
        {
            get
            {
                return this.ListeAnomalies.Count;
            }
        }
        
        /// <summary>
         /// Cette propriété est à false quand le filtre est modifié, entre la validation d'un filtre et le passage par Lettrage auto
         /// </summary>
        public bool EstListeAnomaliesAJour
        {
            get
            {
                return this.GetValue(EstListeAnomaliesAJourProperty);
            }
            
            set
            {
                this.SetValue(EstListeAnomaliesAJourProperty, value);
            }
        }
        
        /// <summary>
         /// Indique si l'icone des anomalies est visible ou pas
         /// </summary>
        [DependOn("EstDetecteeAnomalie")]
        public Visibility IconeAnomaliesVisibility
        {
            get
            {
                if (!EstDetecteeAnomalie.HasValue)
                {
                    return Visibility.Hidden;
                }
				else
				{
					return Visibility.Visible;
				}
            }
        }
        
        /// <summary>
         /// Visibilité de l'icone en fonction de la recherche ou non
         /// </summary>
        [DependOn("EstDetecteeAnomalie")]
        public ImageSource IconePresenceAnomalieLettrage
        {
            get
            {
                if (!EstDetecteeAnomalie.HasValue || EstDetecteeAnomalie.Value == false)
                {
                    return ((Application)Lanlavik.Progiciel.Windows.Application.Current).Resources["IconeAlerte1"] as ImageSource;
                }
				else
				{
					return ((Application)Lanlavik.Progiciel.Windows.Application.Current).Resources["IconeAlerte3"] as ImageSource;
				}
            }
        }
        
        /// <summary>
         /// Permet de savoir si un travail est en cours ou non
         /// </summary>
        [DependOn("EstDelettrageEnCours")]
        public Lanlavik.Rights.RightType ProgressionDelettrageRightType
        {
            get
            {
                if (!EstDelettrageEnCours)
                {
                    return Lanlavik.Rights.RightType.Hidden;
                }
				else
				{
					return Lanlavik.Rights.RightType.ReadOnly;
				}
            }
        }
        
        /// <summary>
        /// Remplie la liste des anomalies dans le cas de lettrages automatiques
        /// Rempli ensuite la vue
        /// </summary>
        public void RemplirListe(System.Guid dossierId, string compteDebut, string compteFin, System.DateTime dateDebut, System.DateTime dateFin)
        {
            this.EstDetecteeAnomalie = null;
            this.EstListeAnomaliesAJour = false;
            this.Entity.ListeAnomalies.Clear();
            BusinessResult<List<MvtLettrageAuto>> chargementAnomalies = ChargementAnomaliesLettrage(dossierId, compteDebut, compteFin, dateDebut, dateFin);
            if (CheckBusinessResult(chargementAnomalies))
            {
                this.ListeAnomalies.SortDescriptions.Clear();
                this.ListeAnomalies.SortDescriptions.Add(new SortDescription("Compte", ListSortDirection.Ascending));
                this.ListeAnomalies.SortDescriptions.Add(new SortDescription("DatePiece", ListSortDirection.Ascending));
                this.ListeAnomalies.SortDescriptions.Add(new SortDescription("DateOrigine", ListSortDirection.Ascending));
                this.ListeAnomalies.SortDescriptions.Add(new SortDescription("NumeroPiece", ListSortDirection.Ascending));
                this.Entity.ListeAnomalies.AddRange(chargementAnomalies.Value);
                this.EstDetecteeAnomalie = ListeAnomalies.Count > 0;
                this.EstListeAnomaliesAJour = true;
            }
            this.ListeAnomalies.Refresh();
        }
		
        private static BusinessResult<List<MvtLettrageAuto>> ChargementAnomaliesLettrage(System.Guid dossierId, string compteDebut, string compteFin, System.DateTime dateDebut, System.DateTime dateFin)
        {
            BusinessResult<List<MvtLettrageAuto>> br = new BusinessResult<List<MvtLettrageAuto>>();
            AnomaliesParameters parameters = new AnomaliesParameters();
            parameters.EntrepriseId = dossierId;
            parameters.CompteDebut = compteDebut;
            parameters.CompteFin = compteFin;
            parameters.DateDebut = dateDebut;
            parameters.DateFin = dateFin;
            ILettrageStreamingService serviceLettrage = Lanlavik.ServiceModel.ServiceProviderHelper<ILettrageStreamingService>.Instance;
            try
            {
                using (Lanlavik.ServiceModel.Streaming.StreamResponse response = serviceLettrage.ChargerListeAnomalies(parameters))
                {
                    br.Merge(response.Br);
                    if (br.IsSuccess)
                    {
                        System.Runtime.Serialization.DataContractSerializer formatter = new System.Runtime.Serialization.DataContractSerializer(typeof(List<MvtLettrageAuto>));
                        br.Value = (List<MvtLettrageAuto>)formatter.ReadObject(response.Stream);
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(serviceLettrage);
            }
			return br;
        }
        /// <summary>
        /// Permet d'actualiser l'onglet Anomalies seulement quand cela est demandé par le filtre (toujours appelé à la validation du filtre)
        /// </summary>
        public void ActualiserOngletAnomalies(Lanlavik.Data.EditableAdapterBase<FiltreLettrageUI> filtre, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.OngletSelectionne ongletSelectionne)
        {
            Lanlavik.Wait.EnableWaitStatus();
            try
            {
                this.EstFaiteRechercheAnomalies = filtre.Entity.EstRechercheAnomaliesDemandee;
                if (this.EstFaiteRechercheAnomalies)
                {
                    this.EstDetecteeAnomalie = null;
                    FiltreLettrage filtreLettrage = filtre.Entity.FiltreLettrage;
                    this.RemplirListe(dossierId, filtreLettrage.CompteDebut, filtreLettrage.CompteFin, filtreLettrage.DateDebut, filtreLettrage.DateFin);
                }
            }
            finally
            {
                Lanlavik.Wait.DisableWaitStatus();
            }
        }
        /// <summary>
        /// Liste des anomalies de l'opération de lettrage
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<MvtLettrageAutoView> ListeAnomalies
        {
            get
            {
                return this.GetValue(ListeAnomaliesProperty);
            }
        }
        /// <summary>
        /// Clé d'ouverture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                return this.GetValue(KeyProperty);
            }
            
            set
            {
                this.SetValue(KeyProperty, value);
            }
        }
        #endregion
    }
}
