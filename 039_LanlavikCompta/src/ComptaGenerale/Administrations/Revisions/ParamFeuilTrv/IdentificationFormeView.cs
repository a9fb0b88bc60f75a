using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.Common.Restitutions.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv
{

    /// <summary>
    /// Vue associée à l'entité IdentificationForme
    /// </summary>
    public class IdentificationFormeView : EntityViewBase<IdentificationForme>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeForme
        {
            get { return GetValue<string>(CodeFormeProperty); }
            set { SetValue<string>(CodeFormeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeForme TypeForme
        {
            get { return GetValue<TypeForme>(TypeFormeProperty); }
            set { SetValue<TypeForme>(TypeFormeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePropriete TypePropriete
        {
            get { return GetValue<TypePropriete>(TypeProprieteProperty); }
            set { SetValue<TypePropriete>(TypeProprieteProperty, value); }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public IdentificationFormeView() : base() { }

        #endregion

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IdentificationForme, IdentificationFormeView> IdentificationFormeViewInstance = new EntityInstanceProperty<IdentificationForme, IdentificationFormeView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationForme, IdentificationFormeView, Guid> IdProperty = new EntityValueProperty<IdentificationForme, IdentificationFormeView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationForme, IdentificationFormeView, string> CodeFormeProperty = new EntityValueProperty<IdentificationForme, IdentificationFormeView, string>("CodeForme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationForme, IdentificationFormeView, TypeForme> TypeFormeProperty = new EntityValueProperty<IdentificationForme, IdentificationFormeView, TypeForme>("TypeForme");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IdentificationForme, IdentificationFormeView, TypePropriete> TypeProprieteProperty = new EntityValueProperty<IdentificationForme, IdentificationFormeView, TypePropriete>("TypePropriete");
    }
}
