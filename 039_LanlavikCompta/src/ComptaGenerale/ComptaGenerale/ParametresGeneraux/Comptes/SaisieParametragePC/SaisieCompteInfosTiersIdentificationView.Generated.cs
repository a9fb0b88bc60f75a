using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class SaisieCompteInfosTiersIdentificationView : Lanlavik.Windows.Data.EntityViewBase<SaisieCompteInfosTiersIdentification>
    {
        #region Public fields

        /// <summary>
        /// Identifie la propriété instance <see cref="SaisieCompteInfosTiersIdentificationView"/> de <see cref="SaisieCompteInfosTiersIdentificationView"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView> SaisieCompteInfosTiersIdentificationViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView>();
        /// <summary>
        /// Identifie la propriété CategorieJuridiqueCodeInsee de <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string> CategorieJuridiqueCodeInseeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string>("CategorieJuridiqueCodeInsee");
        /// <summary>
        /// Identifie la propriété NomCommercial de <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string> NomCommercialProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string>("NomCommercial");
        /// <summary>
        /// Identifie la propriété NomDenomination de <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string> NomDenominationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string>("NomDenomination");
        /// <summary>
        /// Identifie la propriété Prenom de <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string> PrenomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, string>("Prenom");
        /// <summary>
        /// Identifie la propriété Titre de <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, System.Nullable<System.Guid>> TitreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, System.Nullable<System.Guid>>("Titre");
        /// <summary>
        /// Identifie la propriété TypeDenominationTiersId de <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> TypeDenominationTiersIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieCompteInfosTiersIdentification, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.SaisieCompteInfosTiersIdentificationView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>("TypeDenominationTiersId");
        #endregion
        #region Public properties

        /// <summary>
        /// Obtient ou définit la valeur de CategorieJuridiqueCodeInsee de l'entité sous-jacente <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieJuridiqueCodeInsee
        {
            get
            {
                return base.GetValue<string>(CategorieJuridiqueCodeInseeProperty);
            }

            set
            {
                base.SetValue(CategorieJuridiqueCodeInseeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de NomCommercial de l'entité sous-jacente <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomCommercial
        {
            get
            {
                return base.GetValue<string>(NomCommercialProperty);
            }

            set
            {
                base.SetValue(NomCommercialProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de NomDenomination de l'entité sous-jacente <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomDenomination
        {
            get
            {
                return base.GetValue<string>(NomDenominationProperty);
            }

            set
            {
                base.SetValue(NomDenominationProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de Prenom de l'entité sous-jacente <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Prenom
        {
            get
            {
                return base.GetValue<string>(PrenomProperty);
            }

            set
            {
                base.SetValue(PrenomProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de Titre de l'entité sous-jacente <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> Titre
        {
            get
            {
                return base.GetValue<System.Nullable<System.Guid>>(TitreProperty);
            }

            set
            {
                base.SetValue(TitreProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de TypeDenominationTiersId de l'entité sous-jacente <see cref="SaisieCompteInfosTiersIdentification"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination TypeDenominationTiersId
        {
            get
            {
                return base.GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>(TypeDenominationTiersIdProperty);
            }

            set
            {
                base.SetValue(TypeDenominationTiersIdProperty, value);
            }
        }
        #endregion
    }
}
