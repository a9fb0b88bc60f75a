using System;
using System.Resources;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    /// <summary>
    /// Description of <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontant"/>, 
    /// a view of <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontant"/>, with a constructor, all properties and all row fetch methods.
    /// </summary>
    public class CritereLettrageParMontantView : Lanlavik.Windows.Data.EntityViewBase<CritereLettrageParMontant>
    {
        //
        // Fields
        // 
        static CritereLettrageParMontantView()
        {
            CritereLettrageParMontantViewInstance = new EntityInstanceProperty<CritereLettrageParMontant, CritereLettrageParMontantView>();
            NombreMouvementsARappocherProperty = new EntityValueProperty<CritereLettrageParMontant, CritereLettrageParMontantView, System.Nullable<int>>("NombreMouvementsARappocher");
            InitialiserRulesSaisie();
        }

        /// <summary>
        /// Initialise les règles de saisies
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            NombreMouvementsARappocherProperty.FixedInteger = true;
            NombreMouvementsARappocherProperty.MaxLength = 2;
            NombreMouvementsARappocherProperty.MinValue = LettrageRules.NbMvtsARappocherParMontantMin;
            NombreMouvementsARappocherProperty.MaxValue = LettrageRules.NbMvtsARappocherParMontantMax;
        }
        
        /// <summary>
        /// Describe the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontant"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontantView"/> class, an instance property, cf. <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty`2"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CritereLettrageParMontant, CritereLettrageParMontantView> CritereLettrageParMontantViewInstance;
        
        /// <summary>
        /// Describe the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontant.NombreMouvementsARappocher"/> property of the <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontantView"/> class, a value property, cf. <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty`3"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CritereLettrageParMontant, CritereLettrageParMontantView, System.Nullable<int>> NombreMouvementsARappocherProperty;
        
        //
        // Properties
        // 
        /// <summary>
        /// Gets or sets <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontant.NombreMouvementsARappocher"/> property's value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NombreMouvementsARappocher
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontantView.NombreMouvementsARappocherProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage.CritereLettrageParMontantView.NombreMouvementsARappocherProperty, value);
            }
        }
    }
}
