using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.SaisieIdentifiantMotDePasse
{
    /// <summary>
    /// Identifie les propriétés d'intégration de l'entité <see cref="SaisieIdentifiantMotDePasseUI"/>.
    /// </summary>
    public class SaisieIdentifiantMotDePasseUIView : EntityViewBase<SaisieIdentifiantMotDePasseUI>
    {
        #region Supporting members

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView> SaisieIdentifiantMotDePasseUIViewInstance = new EntityInstanceProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String> IdentifiantProperty = new EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String>("Identifiant");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String> MotDePasseProperty = new EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String>("MotDePasse");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String> TitreProperty = new EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String>("Titre");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String> MessageProperty = new EntityValueProperty<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView, String>("Message");
        /// <summary>
        /// Initialise les propriétés statiques.
        /// </summary>
        static SaisieIdentifiantMotDePasseUIView()
        {
            SaisieIdentifiantMotDePasseUIViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView>>(SaisieIdentifiantMotDePasseUIViewInstance_Validating);
        }

        private static void SaisieIdentifiantMotDePasseUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<SaisieIdentifiantMotDePasseUI, SaisieIdentifiantMotDePasseUIView> e)
        {
            // Vérifie que l'Identifiant est renseigné.
            if ((e.EntityView.Identifiant).IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => e.EntityView.Identifiant, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.SaisieIdentifiantMotDePasseForm.IdentifiantObligatoire");
            }

            // Vérifie que le MotDePasse est renseigné.
            if ((e.EntityView.MotDePasse).IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => e.EntityView.MotDePasse, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.SaisieIdentifiantMotDePasseForm.MotDePasseObligatoire");
            }
        }
        #endregion

        #region Identifiant
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique Identifiant.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Identifiant
        {
            get { return base.GetValue(IdentifiantProperty); }
            set { base.SetValue(IdentifiantProperty, value); }
        }
        #endregion

        #region MotDePasse
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique MotDePasse.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String MotDePasse
        {
            get { return base.GetValue(MotDePasseProperty); }
            set { base.SetValue(MotDePasseProperty, value); }
        }
        #endregion

        #region Titre
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique Titre.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Titre
        {
            get { return base.GetValue(TitreProperty); }
            set { base.SetValue(TitreProperty, value); }
        }
        #endregion

        #region Message
        /// <summary>
        /// Accesseur de propriété pour la propriété entité publique Message.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Message
        {
            get { return base.GetValue(MessageProperty); }
            set { base.SetValue(MessageProperty, value); }
        }
        #endregion
    }
}
