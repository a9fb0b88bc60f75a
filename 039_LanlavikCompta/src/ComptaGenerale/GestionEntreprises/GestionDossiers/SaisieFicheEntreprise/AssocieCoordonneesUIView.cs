using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise {
    #region Views
    public class AssocieCoordonneesUIView : EntityViewBase<AssocieCoordonneesUI> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView> AssocieCoordonneesUIViewInstance = new EntityInstanceProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, Guid> IdProperty = new EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string> TelephoneFixeProperty = new EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string>("TelephoneFixe") { MaxLength = 15, FilterChar = "0123456789" };
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string> TelephonePortableProperty = new EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string>("TelephonePortable") { MaxLength = 15, FilterChar = "0123456789" };
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string> TelephoneFaxProperty = new EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string>("TelephoneFax") { FilterChar = "0123456789", MaxLength = 15 };
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string> EmailProperty = new EntityValueProperty<AssocieCoordonneesUI, AssocieCoordonneesUIView, string>("Email") { MaxLength = 90 };

        static AssocieCoordonneesUIView() {
            EmailProperty.Changing += EmailProperty_Changing;
        }

        private static void EmailProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssocieCoordonneesUI, AssocieCoordonneesUIView, string> e) {
            if (!string.IsNullOrEmpty(e.ProposedValue))
            {
                BusinessResult results;
                BusinessHelper.CheckEmail(e.ProposedValue, out results, BusinessViolationLevel.Error, false);
                if (!results.IsSuccess)
                {
                    e.BusinessResult.Merge(results);
                }
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TelephoneFixe {
            get { return GetValue<string>(TelephoneFixeProperty); }
            set { SetValue<string>(TelephoneFixeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TelephonePortable {
            get { return GetValue<string>(TelephonePortableProperty); }
            set { SetValue<string>(TelephonePortableProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TelephoneFax {
            get { return GetValue<string>(TelephoneFaxProperty); }
            set { SetValue<string>(TelephoneFaxProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Email {
            get { return GetValue<string>(EmailProperty); }
            set { SetValue<string>(EmailProperty, value); }
        }
    }
    #endregion
}
