using System;
using System.ComponentModel.DataAnnotations;
using Lanlavik.Data;
using System.Xml.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat
{
    public class CriteresEditionBaseView : EntityViewBase<Editions.CriteresEditionBase> 
    {
        #region Property descriptors

        /// <summary>
        /// Document property that provides access to EntityView instance to Databind entity within the View description code.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityInstanceProperty<Editions.CriteresEditionBase, CriteresEditionBaseView> CriteresEditionBaseViewInstance =
                new EntityInstanceProperty<Editions.CriteresEditionBase, CriteresEditionBaseView>();
        /// <summary>
        /// Document property that provides access to CriteresComplementaires property to Databind the View control to CriteresComplementaires property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public static readonly EntityValueProperty<Editions.CriteresEditionBase, CriteresEditionBaseView, string> CriteresComplementairesProperty = 
                new EntityValueProperty<Editions.CriteresEditionBase, CriteresEditionBaseView, string>("CriteresComplementaires");
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the CriteresComplementaires value.
        /// </summary>        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")] 
        public System.String CriteresComplementaires
        {
            get
            {
                return GetValue<String>(CriteresComplementairesProperty);
            }
            set
            {
                SetValue<String>(CriteresComplementairesProperty, value);
            }
        }
        #endregion
    }
}
