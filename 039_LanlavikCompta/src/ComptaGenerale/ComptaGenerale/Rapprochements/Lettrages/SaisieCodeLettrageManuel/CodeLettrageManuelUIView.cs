using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieCodeLettrageManuel
{
    /// <summary>
    /// Cette classe permet de gérer les affichages et les traitements liés au UIView <see cref="CodeLettrageManuelUIView"/>
    /// </summary>
    public class CodeLettrageManuelUIView : EntityViewBase<CodeLettrageManuelUI>
    {
        #region Fields

        /// <summary>
        /// Définit l'instance de la vue <see cref="CodeLettrageManuelUIView"/> pour le UI <see cref="CodeLettrageManuelUI"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView> CodeLettrageManuelUIViewInstance = new EntityInstanceProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView>();

        /// <summary>
        /// Définit la propriété <see cref="CodeLettrageManuelUIView.CodeLettrage"/> pour l'UIEntity <see cref="CodeLettrageManuelUI"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView, string> CodeLettrageProperty = new EntityValueProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView, string>("CodeLettrage");

        /// <summary>
        /// Définit la propriété <see cref="CodeLettrageManuelUIView.EstLettragePartiel"/> pour l'UIEntity <see cref="CodeLettrageManuelUI"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView, bool?> EstLettragePartielProperty = new EntityValueProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView, bool?>("EstLettragePartiel");

        /// <summary>
        /// Définit la propriété <see cref="CodeLettrageManuelUIView.Key"/> pour l'UIEntity <see cref="CodeLettrageManuelUI"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView, Guid> KeyProperty = new EntityValueProperty<CodeLettrageManuelUI, CodeLettrageManuelUIView, Guid>("Key");

        #endregion

        #region Constructors

        /// <summary>
        /// Initialise le paramétrage des propriétés de <see cref="CodeLettrageManuelUIView"/>.
        /// </summary>
        static CodeLettrageManuelUIView()
        {
            // Paramétrage de la propriété CodeLettrage
            ((ValuePropertyDescriptor<CodeLettrageManuelUI, CodeLettrageManuelUIView, string>) CodeLettrageProperty).MaxLength = CodeLettrageRules.TailleMaxiCodeLettrageManuel;
            ((ValuePropertyDescriptor<CodeLettrageManuelUI, CodeLettrageManuelUIView, string>) CodeLettrageProperty).FilterChar = CodeLettrageRules.CaractereLettrageIncrementable;
            ((ValuePropertyDescriptor<CodeLettrageManuelUI, CodeLettrageManuelUIView, string>) CodeLettrageProperty).CharacterCasing = CharacterCasing.Upper;
            ((UpdatablePropertyDescriptor<CodeLettrageManuelUI, CodeLettrageManuelUIView, string>) CodeLettrageProperty).Changing += CodeLettrageProperty_Changing;
        }

        /// <summary>
        /// Constructeur par défaut de la classe <see cref="CodeLettrageManuelUIView"/>.
        /// </summary>
        public CodeLettrageManuelUIView()
        {
        }
        #endregion

        #region Event handlers

        private static void CodeLettrageProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CodeLettrageManuelUI, CodeLettrageManuelUIView, string> e)
        {
            var resultats = CodeLettrageRules.VerifierCodeLettrage(e.ProposedValue);
            
            e.BusinessResult.Merge(resultats);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="CodeLettrageManuelUIView.CodeLettrage"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeLettrage
        {
            get
            {
                return GetValue(CodeLettrageProperty);
            }
            set
            {
                SetValue(CodeLettrageProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="CodeLettrageManuelUIView.EstLettragePartiel"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLettragePartiel
        {
            get
            {
                return GetValue(EstLettragePartielProperty);
            }
            set
            {
                SetValue(EstLettragePartielProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="CodeLettrageManuelUIView.Key"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get
            {
                return GetValue(KeyProperty);
            }
            set
            {
                SetValue(KeyProperty, value);
            }
        }
        #endregion

    }
}
