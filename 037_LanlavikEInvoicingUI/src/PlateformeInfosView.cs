using System;
using Lanlavik.EInvoicing.Entities.Cecurity.Subscription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.EInvoicing.Entities.Plateforme;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>
    /// Classe View pour l'objet : PlateformeInfos
    /// </summary>
    /// @ingroup EntityView
    public class PlateformeInfosView : EntityViewBase<PlateformeInfos>
    {
        /// <summary>PlateformeInfosViewInstance</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<PlateformeInfos, PlateformeInfosView> PlateformeInfosViewInstance = new EntityInstanceProperty<PlateformeInfos, PlateformeInfosView>();

        /// <summary>IdProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PlateformeInfos, PlateformeInfosView, System.Guid> IdProperty = new EntityValueProperty<PlateformeInfos, PlateformeInfosView, System.Guid>("Id");

        /// <summary>AvecSynchronisationAutomatiqueProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PlateformeInfos, PlateformeInfosView, System.Nullable<bool>> AvecSynchronisationAutomatiqueProperty = new EntityValueProperty<PlateformeInfos, PlateformeInfosView, System.Nullable<bool>>("AvecSynchronisationAutomatique");

        /// <summary>IdentifiantConnexionProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PlateformeInfos, PlateformeInfosView, string> IdentifiantConnexionProperty = new EntityValueProperty<PlateformeInfos, PlateformeInfosView, string>("IdentifiantConnexion");

        /// <summary>ConnecteurEFactureProperty</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PlateformeInfos, PlateformeInfosView, AccountingProvider> ConnecteurEFactureProperty = new EntityValueProperty<PlateformeInfos, PlateformeInfosView, AccountingProvider>("ConnecteurEFacture");
       
        /// <summary>Id</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }
      
        /// <summary>AvecSynchronisationAutomatique</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> AvecSynchronisationAutomatique
        {
            get { return GetValue(AvecSynchronisationAutomatiqueProperty); }
            set { SetValue(AvecSynchronisationAutomatiqueProperty, value); }
        }
      
        /// <summary>IdentifiantConnexion</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string IdentifiantConnexion
        {
            get { return GetValue(IdentifiantConnexionProperty); }
            set { SetValue(IdentifiantConnexionProperty, value); }
        }
      
        /// <summary>ConnecteurEFacture</summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public AccountingProvider ConnecteurEFacture
        {
            get { return GetValue(ConnecteurEFactureProperty); }
            set { SetValue(ConnecteurEFactureProperty, value); }
        }
        
    }           
}
