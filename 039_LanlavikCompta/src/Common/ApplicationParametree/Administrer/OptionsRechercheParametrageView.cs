using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Description d'une vue de la classe <see cref="OptionsRechercheParametrage"/>.
    /// </summary>
    public class OptionsRechercheParametrageView : EntityViewBase<OptionsRechercheParametrage>
    {
        #region Déclaration des constantes (champs statiques readonly)

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView> OptionsRechercheParametrageViewInstance = new EntityInstanceProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, string> TexteRechercherProperty = new EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, string>("TexteRechercher");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, int?> NombreMaximalResultatProperty = new EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, int?>("NombreMaximalResultat");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, EnumTypeRecherche> TypeDeRechercheProperty = new EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, EnumTypeRecherche>("TypeDeRecherche");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, EnumGroupeTypeElement> ListeGroupeTypeElementProperty = new EntityListPrimitiveProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, EnumGroupeTypeElement>("ListeGroupeTypeElement");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, System.Guid> ListePerimetreIdProperty = new EntityListPrimitiveProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, System.Guid>("ListePerimetreId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, System.Guid> PerimetreIdProperty = new EntityValueProperty<OptionsRechercheParametrage, OptionsRechercheParametrageView, System.Guid>("PerimetreId");

        #endregion

        #region Accesseurs

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TexteRechercher
        {
            get { return this.GetValue<string>(OptionsRechercheParametrageView.TexteRechercherProperty); }
            set { this.SetValue<string>(OptionsRechercheParametrageView.TexteRechercherProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NombreMaximalResultat
        {
            get { return this.GetValue<int?>(OptionsRechercheParametrageView.NombreMaximalResultatProperty); }
            set { this.SetValue<int?>(OptionsRechercheParametrageView.NombreMaximalResultatProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeRecherche TypeDeRecherche
        {
            get { return this.GetValue<EnumTypeRecherche>(OptionsRechercheParametrageView.TypeDeRechercheProperty); }
            set { this.SetValue<EnumTypeRecherche>(OptionsRechercheParametrageView.TypeDeRechercheProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<EnumGroupeTypeElement> ListeGroupeTypeElement
        {
            get { return this.GetValue<IList<EnumGroupeTypeElement>>(OptionsRechercheParametrageView.ListeGroupeTypeElementProperty); }
            set { this.SetValue<IList<EnumGroupeTypeElement>>(OptionsRechercheParametrageView.ListeGroupeTypeElementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<System.Guid> ListePerimetreId
        {
            get { return this.GetValue<IList<System.Guid>>(OptionsRechercheParametrageView.ListePerimetreIdProperty); }
            set { this.SetValue<IList<System.Guid>>(OptionsRechercheParametrageView.ListePerimetreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get { return this.GetValue<System.Guid>(OptionsRechercheParametrageView.PerimetreIdProperty); }
            set { this.SetValue<System.Guid>(OptionsRechercheParametrageView.PerimetreIdProperty, value); }
        }

        #endregion
    }
}
