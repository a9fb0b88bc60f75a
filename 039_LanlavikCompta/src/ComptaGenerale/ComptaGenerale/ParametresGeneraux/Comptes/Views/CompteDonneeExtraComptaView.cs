using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    /// Vue sur la donnée extra-comptable
    /// </summary>
    public class CompteDonneeExtraComptaView : EntityViewBase<CompteDonneeExtraCompta>
    {
        #region properties

        /// <summary>
        /// Instance de CompteDonneeExtraComptaView
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView> CompteDonneeExtraComptaViewInstance = new EntityInstanceProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView>();

        /// <summary>
        /// Identifiant
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, System.Guid> IdProperty = new EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, System.Guid>("Id");

        /// <summary>
        /// Identifiant
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Libellé
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, string> LibelleProperty = new EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, string>("Libelle");

        /// <summary>
        /// Libellé
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Type de donnée extra comptable/ RefType:AutreDonneeCpt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, TypeAutreDonneeCpt> TypeAutreDonneeCptProperty = new EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, TypeAutreDonneeCpt>("TypeAutreDonneeCpt");

        /// <summary>
        /// Type de donnée extra comptable/ RefType:AutreDonneeCpt
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeAutreDonneeCpt TypeAutreDonneeCpt
        {
            get { return GetValue<TypeAutreDonneeCpt>(TypeAutreDonneeCptProperty); }
            set { SetValue(TypeAutreDonneeCptProperty, value); }
        }

        /// <summary>
        /// Unité
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, string> UniteProperty = new EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, string>("Unite");

        /// <summary>
        /// Unité
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Unite
        {
            get { return GetValue<string>(UniteProperty); }
            set { SetValue(UniteProperty, value); }
        }

        /// <summary>
        /// Est saisie
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, System.Nullable<bool>> EstSaisieProperty = new EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, System.Nullable<bool>>("EstSaisie");

        /// <summary>
        /// Est saisie
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSaisie
        {
            get { return GetValue<System.Nullable<bool>>(EstSaisieProperty); }
            set { SetValue(EstSaisieProperty, value); }
        }

        /// <summary>
        /// Est cumulable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, System.Nullable<bool>> EstCumulableProperty = new EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, System.Nullable<bool>>("EstCumulable");

        /// <summary>
        /// Est cumulable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCumulable
        {
            get { return GetValue<System.Nullable<bool>>(EstCumulableProperty); }
            set { SetValue(EstCumulableProperty, value); }
        }

        /// <summary>
        /// Format
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, string> FormatProperty = new EntityValueProperty<CompteDonneeExtraCompta, CompteDonneeExtraComptaView, string>("Format");

        /// <summary>
        /// Format
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Format
        {
            get { return GetValue<string>(FormatProperty); }
            set { SetValue(FormatProperty, value); }
        }

        #endregion

    }
}
