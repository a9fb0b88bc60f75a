using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Text;
using System.Linq.Expressions;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// Classe de gestion de la vue des informations du client
    /// </summary>
    public class InformationsClientView : EntityViewBase<InformationsClient>
    {
        #region Propriétés
        /// <summary>
        /// Description de la propriété InformationsClientViewInstance qui fait référence à l'instance de la vue informations client
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<InformationsClient, InformationsClientView> InformationsClientViewInstance = new EntityInstanceProperty<InformationsClient, InformationsClientView>();

        /// <summary>
        ///     Description de la propriété bindable Profession. 
        ///      Cette propriété fait référence à la profession du client
        ///    
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string> ProfessionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string>("Profession");

        /// <summary>
        ///     Description de la propriété bindable LieuExercice. 
        ///      Cette propriété fait référence au lieu d'exercice du client
        ///    
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string> LieuExerciceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string>("LieuExercice");

        /// <summary>
        ///     Description de la propriété bindable Observations. 
        ///      Cette propriété fait référence aux observations concernant le client.
        ///    
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string> ObservationsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string>("Observations");

        /// <summary>
        ///     Description de la propriété bindable ListeAdhesionVisaFiscal. 
        ///      Cette propriété fait référence à la liste des adhesions visa fiscal.
        ///    
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<InformationsClient, InformationsClientView, AdhesionVisaFiscal, AdhesionVisaFiscalView> ListeAdhesionVisaFiscalProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<InformationsClient, InformationsClientView, AdhesionVisaFiscal, AdhesionVisaFiscalView>("ListeAdhesionVisaFiscal");

        /// <summary>
        ///     Description de la propriété bindable NumeroAdherent. 
        ///      Cette propriété fait référence au numéro adhérent
        ///    
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string> NumeroAdherentProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, string>("NumeroAdherent");

        /// <summary>
        ///     Description de la propriété bindable DateDebutAdhesion. 
        ///      Cette propriété fait référence à la date de début d'adhésion
        ///    
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, System.Nullable<System.DateTime>> DateDebutAdhesionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, System.Nullable<System.DateTime>>("DateDebutAdhesion");

        /// <summary>
        ///     Description de la propriété bindable DateFinAdhesion. 
        ///      Cette propriété fait référence à la date de fin d'adhésion
        ///    
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, System.Nullable<System.DateTime>> DateFinAdhesionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InformationsClient, InformationsClientView, System.Nullable<System.DateTime>>("DateFinAdhesion");
        #region Gets/Sets
        /// <summary>
        /// Témoigne de la valeur actuelle de la propriété bindable Profession.
        ///  
        ///    Cette propriété fait référence à la profession du client
        ///            
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Profession
        {
            get
            {
                return GetValue(ProfessionProperty);
            }

            set
            {
                SetValue(ProfessionProperty, value);
            }
        }
        /// <summary>
        /// Témoigne de la valeur actuelle de la propriété bindable LieuExercice.
        ///  
        ///    Cette propriété fait référence au lieu d'exercice du client
        ///            
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string LieuExercice
        {
            get
            {
                return GetValue(LieuExerciceProperty);
            }

            set
            {
                SetValue(LieuExerciceProperty, value);
            }
        }
        /// <summary>
        /// Témoigne de la valeur actuelle de la propriété bindable Observations.
        ///  
        ///    Cette propriété fait référence aux observations concernant le client.
        ///            
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Observations
        {
            get
            {
                return GetValue(ObservationsProperty);
            }

            set
            {
                SetValue(ObservationsProperty, value);
            }
        }
        /// <summary>
        /// Permet de récupérer la valeur de la propriété liée ListeAdhesionVisaFiscal.
        /// 
        ///     Description de l'objet métier "ListeAdhesionVisaFiscal" Cette propriété fait référence à la liste des adhesions visa fiscal.
        ///        
        /// </summary>
        /// <remarks>
        /// À utiliser pour modifier les items de la liste. Les événements sont correctement gérés pour la mise à jour de l'interface d'affichage.
        /// Ne pas recréer une collection, car les événements pour les mises à jour ne seront alors plus propagés.
        /// </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.Windows.Data.ListView<AdhesionVisaFiscalView> ListeAdhesionVisaFiscal
        {
            get
            {
                return GetValue(ListeAdhesionVisaFiscalProperty);
            }
        }
        /// <summary>
        /// Témoigne de la valeur actuelle de la propriété bindable NumeroAdherent.
        ///  
        ///    Cette propriété fait référence au numéro adhérent
        ///            
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NumeroAdherent
        {
            get
            {
                return GetValue(NumeroAdherentProperty);
            }

            set
            {
                SetValue(NumeroAdherentProperty, value);
            }
        }
        /// <summary>
        /// Témoigne de la valeur actuelle de la propriété bindable DateDebutAdhesion.
        ///  
        ///    Cette propriété fait référence à la date de début d'adhésion
        ///            
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateDebutAdhesion
        {
            get
            {
                return GetValue(DateDebutAdhesionProperty);
            }

            set
            {
                SetValue(DateDebutAdhesionProperty, value);
            }
        }
        /// <summary>
        /// Témoigne de la valeur actuelle de la propriété bindable DateFinAdhesion.
        ///  
        ///    Cette propriété fait référence à la date de fin d'adhésion
        ///            
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateFinAdhesion
        {
            get
            {
                return GetValue(DateFinAdhesionProperty);
            }

            set
            {
                SetValue(DateFinAdhesionProperty, value);
            }
        }
        static InformationsClientView()
        {
            NumeroAdherentProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            NumeroAdherentProperty.MaxLength = 9;
            DateFinAdhesionProperty.Changing += DateFinAdhesionProperty_Changing;
        }

        private static void DateFinAdhesionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<InformationsClient, InformationsClientView, System.Nullable<System.DateTime>> e)
        {
            // Vérifie que la date de fin saisie soit postérieure à la date de début.
            if (e.EntityView.DateDebutAdhesion.HasValue)
            {
                if (e.ProposedValue.HasValue)
                {
                    if (e.EntityView.DateDebutAdhesion.Value >= e.ProposedValue.Value)
                    {
                        e.EntityView.CheckBusinessError<System.Nullable<System.DateTime>>(() => e.EntityView.DateFinAdhesion, Common.BusinessErrorKindsCFGIP.ErreurValidation, ApplicationResources.Instance.GetString("IXLEFEN.General.Tiers.Partenaires.UserControls.DetailPartenairesInterlocuteur.ErreurDateFinSupADateDebutAdhesion"));
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
