using System;
using Lanlavik.EInvoicing.Entities.Plateforme;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>
    /// Classe View pour l'objet : PlateformeInfosEntreprise
    /// </summary>
    /// @ingroup EntityView
    public class PlateformeInfosEntrepriseView : EntityViewBase<PlateformeInfosEntreprise>
    {
        /// <summary>PlateformeInfosEntrepriseViewInstance</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView> PlateformeInfosEntrepriseViewInstance = new EntityInstanceProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView>();

        /// <summary>EntrepriseIdProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, System.Guid> EntrepriseIdProperty = new EntityValueProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, System.Guid>("EntrepriseId");

        /// <summary>PlateformeIdProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, Lanlavik.EInvoicing.Entities.Plateforme.Plateforme> PlateformeIdProperty = new EntityValueProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, Lanlavik.EInvoicing.Entities.Plateforme.Plateforme>("PlateformeId");

        /// <summary>AchatProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, PlateformeInfos, PlateformeInfosView> AchatProperty = new EntityReferenceProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, PlateformeInfos, PlateformeInfosView>("Achat");

        /// <summary>VenteProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, PlateformeInfos, PlateformeInfosView> VenteProperty = new EntityReferenceProperty<PlateformeInfosEntreprise, PlateformeInfosEntrepriseView, PlateformeInfos, PlateformeInfosView>("Vente");
       
        /// <summary>EntrepriseId</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid EntrepriseId
        {
            get { return GetValue(EntrepriseIdProperty); }
            set { SetValue(EntrepriseIdProperty, value); }
        }
      
        /// <summary>PlateformeId</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Plateforme PlateformeId
        {
            get { return GetValue(PlateformeIdProperty); }
            set { SetValue(PlateformeIdProperty, value); }
        }
      
        /// <summary>Achat</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public PlateformeInfosView Achat
        {
            get { return GetValue(AchatProperty); }
        }
      
        /// <summary>Vente</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public PlateformeInfosView Vente
        {
            get { return GetValue(VenteProperty); }
        }
        
    }           
}
