namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEclaterOperation
{
    using System;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Windows.Data;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Description de la classe Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireEclaterOperation.EcriUiEclatementOpReleveBancaireView
    /// </summary>
    public class EcriUiEclatementOpReleveBancaireView : EntityViewBase<EcriUiEclatementOpReleveBancaire>
    {
        /// <summary>Etablit une nouvelle instance de la classe <see cref="EcriUiEclatementOpReleveBancaireView" />. </summary>
        public EcriUiEclatementOpReleveBancaireView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get => base.GetValue<System.Guid>(IdProperty);
            set => base.SetValue<System.Guid>(IdProperty, value);
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibellePiece
        {
            get => base.GetValue<System.String>(LibellePieceProperty);
            set => base.SetValue<System.String>(LibellePieceProperty, value);
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String LibelleMouvement
        {
            get => base.GetValue<System.String>(LibelleMouvementProperty);
            set => base.SetValue<System.String>(LibelleMouvementProperty, value);
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Decimal> Montant
        {
            get => base.GetValue<System.Nullable<System.Decimal>>(MontantProperty);
            set => base.SetValue<System.Nullable<System.Decimal>>(MontantProperty, value);
        }
        #region Propriétés
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView> EcriUiEclatementOpReleveBancaireViewInstance = new EntityInstanceProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.Guid> IdProperty = new EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.String> LibellePieceProperty = new EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.String>("LibellePiece");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.String> LibelleMouvementProperty = new EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.String>("LibelleMouvement");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.Nullable<System.Decimal>> MontantProperty = new EntityValueProperty<EcriUiEclatementOpReleveBancaire, EcriUiEclatementOpReleveBancaireView, System.Nullable<System.Decimal>>("Montant");
        #endregion
    }
}
