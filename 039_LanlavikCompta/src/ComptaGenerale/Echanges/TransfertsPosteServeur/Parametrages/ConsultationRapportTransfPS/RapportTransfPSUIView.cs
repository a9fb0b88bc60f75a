using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPS 
{
    public class RapportTransfPSUIView : EntityViewBase<RapportTransfPSUI>
    {
        public SolidColorBrush CouleurStatut
        {
            get
            {
                if (Entity.Statut != TypeStatutRapportTransfPS.Erreur)
                {
                    return Brushes.Green;
                }

                return Brushes.Red;
            }
        }

        public System.Windows.FontWeight FontStatut
        {
            get
            {
                if (Entity.Statut != TypeStatutRapportTransfPS.Erreur)
                {
                    return System.Windows.FontWeights.Normal;
                }

                return System.Windows.FontWeights.Bold;
            }
        }

        #region CodeDossier
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String CodeDossier
        {
            get
            {
                return GetValue(CodeDossierProperty);
            }
            
            set
            {
                SetValue(CodeDossierProperty, value);
            }
        }
        #endregion // #region CodeDossier

        #region Statut
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeStatutRapportTransfPS Statut
        {
            get
            {
                return GetValue(StatutProperty);
            }
            
            set
            {
                SetValue(StatutProperty, value);
            }
        }
        #endregion // #region Statut

        #region TypeMiseAJour
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String TypeMiseAJour
        {
            get
            {
                return GetValue(TypeMiseAJourProperty);
            }
            
            set
            {
                SetValue(TypeMiseAJourProperty, value);
            }
        }
        #endregion // #region TypeMiseAJour

        #region Destination
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Destination
        {
            get
            {
                return GetValue(DestinationProperty);
            }
            
            set
            {
                SetValue(DestinationProperty, value);
            }
        }
        #endregion // #region Destination

        #region Origine
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Origine
        {
            get
            {
                return GetValue(OrigineProperty);
            }
            
            set
            {
                SetValue(OrigineProperty, value);
            }
        }
        #endregion // #region Origine

        #region Commentaire
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Commentaire
        {
            get
            {
                return GetValue(CommentaireProperty);
            }
            
            set
            {
                SetValue(CommentaireProperty, value);
            }
        }
        #endregion // #region Commentaire

        #region Implementation

        public RapportTransfPSUIView()
        {
        }
        #endregion // #region Implementation

        #region CodeDossier
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String> CodeDossierProperty = new EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String>("CodeDossier");
        #endregion // #region CodeDossier
        
        #region Statut
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, TypeStatutRapportTransfPS> StatutProperty = new EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, TypeStatutRapportTransfPS>("Statut");
        #endregion // #region Statut
        
        #region TypeMiseAJour
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String> TypeMiseAJourProperty = new EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String>("TypeMiseAJour");
        #endregion // #region TypeMiseAJour
        
        #region Destination
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String> DestinationProperty = new EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String>("Destination");
        #endregion // #region Destination
        
        #region Origine
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String> OrigineProperty = new EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String>("Origine");
        #endregion // #region Origine
        
        #region Commentaire
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String> CommentaireProperty = new EntityValueProperty<RapportTransfPSUI, RapportTransfPSUIView, String>("Commentaire");
        #endregion // #region Commentaire

        #region RapportTransfPSUIView
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RapportTransfPSUI, RapportTransfPSUIView> RapportTransfPSUIViewInstance = new EntityInstanceProperty<RapportTransfPSUI, RapportTransfPSUIView>();
        #endregion // #region RapportTransfPSUIView
    }
}
