namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Lanlavik.CFGIP.General.Parametres.Droits;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class RoleEntrepriseView : EntityViewBase<RoleEntreprise>
    {
        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RoleEntreprise, RoleEntrepriseView> RoleEntrepriseViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RoleEntreprise, RoleEntrepriseView, System.Guid> EntrepriseTiersIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<RoleEntreprise, RoleEntrepriseView, System.Guid> RolesProperty;

        static RoleEntrepriseView()
        {
            RoleEntrepriseViewInstance = new EntityInstanceProperty<RoleEntreprise, RoleEntrepriseView>();
            EntrepriseTiersIdProperty = new EntityValueProperty<RoleEntreprise, RoleEntrepriseView, System.Guid>("EntrepriseTiersId");
            RolesProperty = new EntityListPrimitiveProperty<RoleEntreprise, RoleEntrepriseView, System.Guid>("Roles");
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EntrepriseTiersId
        {
            get
            {
                return base.GetValue<Guid>(EntrepriseTiersIdProperty);
            }
            set
            {
                base.SetValue<Guid>(EntrepriseTiersIdProperty, value);
            }
        }

        /// <summary>
        /// Contient la valeur de la propriété BusinessObject
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Guid> Roles
        {
            get
            {
                return base.GetValue<IList<Guid>>(RolesProperty);
            }
            set
            {
                base.SetValue<IList<Guid>>(RolesProperty, value);
            }
        }
        #endregion
    }
}
