using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using System.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using static Lanlavik.Compta.ComptaGenerale.ComptaViewHelper;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcheanceMouvement
{

    /// <summary>
    /// Vue affichant une instance de <see cref="EcheanceMouvementUI"/>
    /// </summary>
    public class EcheanceMouvementUIView : EntityViewBase<EcheanceMouvementUI>
    {
        /// <summary>
        /// Format Montant.
        /// </summary>
        public static readonly ViewValueProperty<EcheanceMouvementUIView, string> FormatMontantProperty = new ViewValueProperty<EcheanceMouvementUIView, string>("FormatMontant");

        /// <summary>
        /// Format Montant.
        /// </summary>
        public string FormatMontant
        {
            get { return GetValue<string>(FormatMontantProperty); }
            set { SetValue(FormatMontantProperty, value); }
        }        

        /// <summary>
        /// Instance de la vue. Utile dans le cas d'une vue UI, pas dans le cas d'une vue base de données.
        /// Les vues UI sont en effet instanciées même s'il n'y a pas d'objet métier derrière cette vue (généralement, pas besoin de ça dans le cas d'une vue base de données)
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcheanceMouvementUI, EcheanceMouvementUIView> EcheanceMouvementUIViewInstance = new EntityInstanceProperty<EcheanceMouvementUI, EcheanceMouvementUIView>();
        
        /// <summary>
        /// Référence à l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid> IdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid>("Id");
        
        /// <summary>
        /// Référence au dossier de l'exercice.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid> DossierIdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid>("DossierId");
        
        /// <summary>
        /// Référence à l'exercice.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid> ExerciceIdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid>("ExerciceId");
        
        /// <summary>
        /// Référence au mouvement commercial à l'initiative de l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid> MouvementIdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Guid>("MouvementId");
        
        /// <summary>
        /// Date du paiement prévisionnelle.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.DateTime>> DateEcheanceProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.DateTime>>("DateEcheance");
        
        /// <summary>
        /// Taux appliqué s'il s'agit d'une devise.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>> TauxProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>>("Taux");
        
        /// <summary>
        /// Montant HT dû pour la date définie.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>> MontantProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>>("Montant");

        /// <summary>
        /// Référence à un mode de règlements.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.Guid>> ModeReglementIdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.Guid>>("ModeReglementId");
        
        /// <summary>
        /// Référence à un compte de règlement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.Guid>> CompteReglementIdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.Guid>>("CompteReglementId");

        /// <summary>
        /// Permet de savoir si on peut supprimer l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<bool>> EstBloqueeProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<bool>>("EstBloquee");

        /// <summary>
        /// Statut du règlement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, StatutReglementEcheance> StatutReglementProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, StatutReglementEcheance>("StatutReglement");

        /// <summary>
        /// Ordre de l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<int>>("Ordre");

        /// <summary>
        /// Numéro du paiement associé.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.String> NumeroReglementProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.String>("NumeroReglement");

        /// <summary>
        /// Montant du paiement associé.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>> MontantReglementProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>>("MontantReglement");

        /// <summary>
        /// Référence au lot associé.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.Guid>> ReglementTiersLotIdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<System.Guid>>("ReglementTiersLotId");

        /// <summary>
        /// Référence à la devise du montant.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.String> DeviseIdProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.String>("DeviseId");

        /// <summary>
        /// Montant de l'échéance dans la devise.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>> MontantDeviseProperty = new EntityValueProperty<EcheanceMouvementUI, EcheanceMouvementUIView, System.Nullable<decimal>>("MontantDevise");

        /// <summary>
        /// Formate les propriétés pour les montants et taux.
        /// </summary>
        static EcheanceMouvementUIView()
        {
            MontantProperty.MaxLength = 20;
            TauxProperty.MaxLength = 9;

            FormaterNumerique();
        }

        /// <summary>
        /// Formatage des propriétés numérique (montant et taux)
        /// </summary>
        private static void FormaterNumerique()
        {
            ComptaViewHelper.Montant.ParametrerPropertyMontant<EcheanceMouvementUI, EcheanceMouvementUIView>(MontantProperty);
            ComptaViewHelper.Numerique.ParametrerPropertyTaux<EcheanceMouvementUI, EcheanceMouvementUIView>(TauxProperty, 5);
        }

        /// <summary>
        /// Référence à l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue<System.Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Référence au dossier de l'exercice.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return GetValue<System.Guid>(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Référence à l'exercice.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get { return GetValue<System.Guid>(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        /// <summary>
        /// Référence au mouvement commercial à l'initiative de l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid MouvementId
        {
            get { return GetValue<System.Guid>(MouvementIdProperty); }
            set { SetValue(MouvementIdProperty, value); }
        }

        /// <summary>
        /// Date du paiement prévisionnelle.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateEcheance
        {
            get { return GetValue<System.Nullable<System.DateTime>>(DateEcheanceProperty); }
            set { SetValue(DateEcheanceProperty, value); }
        }

        /// <summary>
        /// Taux appliqué s'il s'agit d'une devise.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Taux
        {
            get { return GetValue<System.Nullable<decimal>>(TauxProperty); }
            set { SetValue(TauxProperty, value); }
        }

        /// <summary>
        /// Montant HT dû pour la date définie.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Montant
        {
            get { return GetValue<System.Nullable<decimal>>(MontantProperty); }
            set { SetValue(MontantProperty, value); }
        }

        /// <summary>
        /// Référence à un mode de règlements.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ModeReglementId
        {
            get { return GetValue<System.Nullable<System.Guid>>(ModeReglementIdProperty); }
            set { SetValue(ModeReglementIdProperty, value); }
        }

        /// <summary>
        /// Référence à un compte de règlement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteReglementId
        {
            get { return GetValue<System.Nullable<System.Guid>>(CompteReglementIdProperty); }
            set { SetValue(CompteReglementIdProperty, value); }
        }

        /// <summary>
        /// Permet de savoir si on peut supprimer l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstBloquee
        {
            get { return GetValue<System.Nullable<bool>>(EstBloqueeProperty); }
            set { SetValue(EstBloqueeProperty, value); }
        }

        /// <summary>
        /// Statut du règlement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutReglementEcheance StatutReglement
        {
            get { return GetValue<StatutReglementEcheance>(StatutReglementProperty); }
            set { SetValue(StatutReglementProperty, value); }
        }

        /// <summary>
        /// Ordre de l'échéance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get { return GetValue<System.Nullable<int>>(OrdreProperty); }
            set { SetValue(OrdreProperty, value); }
        }

        /// <summary>
        /// Numéro du paiement associé.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String NumeroReglement
        {
            get { return GetValue<System.String>(NumeroReglementProperty); }
            set { SetValue(NumeroReglementProperty, value); }
        }

        /// <summary>
        /// Montant du paiement associé.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantReglement
        {
            get { return GetValue<System.Nullable<decimal>>(MontantReglementProperty); }
            set { SetValue(MontantReglementProperty, value); }
        }

        /// <summary>
        /// Référence au lot associé.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ReglementTiersLotId
        {
            get { return GetValue<System.Nullable<System.Guid>>(ReglementTiersLotIdProperty); }
            set { SetValue(ReglementTiersLotIdProperty, value); }
        }

        /// <summary>
        /// Référence à la devise du montant.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String DeviseId
        {
            get { return GetValue<System.String>(DeviseIdProperty); }
            set { SetValue(DeviseIdProperty, value); }
        }

        /// <summary>
        /// Montant de l'échéance dans la devise.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDevise
        {
            get { return GetValue<System.Nullable<decimal>>(MontantDeviseProperty); }
            set { SetValue(MontantDeviseProperty, value); }
        }
    }
}
