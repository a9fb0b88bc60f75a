using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Lookup;
using System.Collections.Generic;
using System;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup
{
    /// <summary>
    /// View pour le lookup des partenaires renvoyant une liste d'identifiant de partenaires.
    /// </summary>
    public class PartenairesParamsView : EntityViewBase<PartenairesParams>
    {
        #region Propriétés EntityProperty

        /// <summary>
        /// Propriétés d'entité pour l'instance du lookup.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<PartenairesParams, PartenairesParamsView> PartenairesParamsViewInstance =
            new EntityInstanceProperty<PartenairesParams, PartenairesParamsView>();

        /// <summary>
        /// Propriétés d'entité pour le type des partenaires à afficher.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenairesParams, PartenairesParamsView, TypePartenaire?> TypePartenaireProperty =
            new EntityValueProperty<PartenairesParams, PartenairesParamsView, TypePartenaire?>("TypePartenaire");

        /// <summary>
        /// Propriétés d'entité pour le type des partenaires autorisés.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenairesParams, PartenairesParamsView, TypesPartenairesAutorises?> TypesPartenairesAccessiblesProperty =
            new EntityValueProperty<PartenairesParams, PartenairesParamsView, TypesPartenairesAutorises?>("TypesPartenairesAccessibles");

        /// <summary>
        /// Propriétés d'entité pour le nom.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenairesParams, PartenairesParamsView, string> NomProperty =
            new EntityValueProperty<PartenairesParams, PartenairesParamsView, string>("Nom");

        /// <summary>
        /// Propriétés d'entité pour le type des tiers dont modification est autorisée.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenairesParams, PartenairesParamsView, RightType> TypePartenaireModifiableRightTypeProperty =
            new EntityValueProperty<PartenairesParams, PartenairesParamsView, RightType>("TypePartenaireModifiableRightType");

        /// <summary>
        /// Propriétés d'entité pour l'autorisation de voir des partenaires masqués.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenairesParams, PartenairesParamsView, bool?> VoirPartenairesMasquesProperty =
            new EntityValueProperty<PartenairesParams, PartenairesParamsView, bool?>("VoirPartenairesMasques");

        /// <summary>
        /// Propriétés d'entité pour le type de l'habilitation permettant de voir des partenaires masqués.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly  EntityValueProperty<PartenairesParams, PartenairesParamsView, RightType> VoirPartenairesMasquesRightTypeProperty =
            new EntityValueProperty<PartenairesParams, PartenairesParamsView, RightType>("VoirPartenairesMasquesRightType");

        /// <summary>
        /// Propriétés d'entité pour la gestion du visa fiscal.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenairesParams, PartenairesParamsView, bool?> UtiliseVisaFiscalProperty =
            new EntityValueProperty<PartenairesParams, PartenairesParamsView, bool?>("UtiliseVisaFiscal");

        /// <summary>
        /// Propriétés d'entité pour les identifiants des partenaires.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListPrimitiveProperty<PartenairesParams, PartenairesParamsView, Guid> ListePartenaireIdProperty =
            new EntityListPrimitiveProperty<PartenairesParams, PartenairesParamsView, Guid>("ListePartenaireId");

        #endregion

        #region Propriétés

        /// <summary>
        /// Type des partenaires à afficher
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public TypePartenaire? TypePartenaire
        {
            get { return GetValue<TypePartenaire?>(TypePartenaireProperty); }
            set { SetValue(TypePartenaireProperty, value); }
        }

        /// <summary>
        /// Type des partenaires autorisés
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public TypesPartenairesAutorises? TypesPartenairesAccessibles
        {
            get { return GetValue<TypesPartenairesAutorises?>(TypesPartenairesAccessiblesProperty); }
            set { SetValue(TypesPartenairesAccessiblesProperty, value); }
        }

        /// <summary>
        /// Nom
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Nom
        {
            get { return GetValue<string>(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        /// <summary>
        /// Type de l'habilitation des partenaires.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public RightType TypePartenaireModifiableRightType
        {
            get { return GetValue<RightType>(TypePartenaireModifiableRightTypeProperty); }
            set { SetValue(TypePartenaireModifiableRightTypeProperty, value); }
        }

        /// <summary>
        /// Autorisation de voir des partenaires masqués.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? VoirPartenairesMasques
        {
            get { return GetValue<bool?>(VoirPartenairesMasquesProperty); }
            set { SetValue(VoirPartenairesMasquesProperty, value); }
        }

        /// <summary>
        /// Type de l'habilitation permettant de voir des partenaires masqués.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public RightType VoirPartenairesMasquesRightType
        {
            get { return GetValue<RightType>(VoirPartenairesMasquesRightTypeProperty); }
            set { SetValue(VoirPartenairesMasquesRightTypeProperty, value); }
        }

        /// <summary>
        /// Permet de remonter la gestion du visa fiscal dans la vue.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? UtiliseVisaFiscal
        {
            get { return GetValue<bool?>(UtiliseVisaFiscalProperty); }
            set { SetValue(UtiliseVisaFiscalProperty, value); }
        }

        /// <summary>
        /// Identifiants des partenaires.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public IList<Guid> ListePartenaireId
        {
            get { return GetValue<IList<Guid>>(ListePartenaireIdProperty); }
            set { SetValue(ListePartenaireIdProperty, value); }
        }

        #endregion
    }
}
