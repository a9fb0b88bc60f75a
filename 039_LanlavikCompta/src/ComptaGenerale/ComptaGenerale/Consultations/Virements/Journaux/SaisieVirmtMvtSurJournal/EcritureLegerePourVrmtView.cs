using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Data;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux.SaisieVirmtMvtSurJournal
{
    [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class EcritureLegerePourVrmtView : EntityViewBase<EcritureLegerePourVrmt>
    {
        static EcritureLegerePourVrmtView()
        {
            EcritureLegerePourVrmtViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView>();
            DtDerniereModifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.DateTime>>("DtDerniereModif");
            EcritureIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Guid>("EcritureId");
            ClasseEcritureProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture>("ClasseEcriture");
            MouvementIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.Guid>>("MouvementId");
            CompteOrigineIdMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Guid>("CompteOrigineIdMvt");
            LibelleMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, string>("LibelleMvt");
            NumeroMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, string>("NumeroMvt");
            Date1Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.DateTime>>("Date1");
            Date2Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.DateTime>>("Date2");
            Quantite1Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>>("Quantite1");
            Quantite2Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>>("Quantite2");
            Quantite3Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>>("Quantite3");
            Quantite4Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>>("Quantite4");
            Quantite5Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>>("Quantite5");
            MontantDebitMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>>("MontantDebitMvt");
            MontantCreditMvtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>>("MontantCreditMvt");
            CompteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.Guid>>("CompteId");
            EstMvtLettreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<bool>>("EstMvtLettre");
            EstMvtPointeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<bool>>("EstMvtPointe");
        }

        #region Properties

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DtDerniereModif
        {
            get
            {
                return this.GetValue(DtDerniereModifProperty);
            }
            set
            {
                this.SetValue(DtDerniereModifProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcritureId
        {
            get
            {
                return this.GetValue(EcritureIdProperty);
            }
            set
            {
                this.SetValue(EcritureIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture ClasseEcriture
        {
            get
            {
                return this.GetValue(ClasseEcritureProperty);
            }
            set
            {
                this.SetValue(ClasseEcritureProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> MouvementId
        {
            get
            {
                return this.GetValue(MouvementIdProperty);
            }
            set
            {
                this.SetValue(MouvementIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteOrigineIdMvt
        {
            get
            {
                return this.GetValue(CompteOrigineIdMvtProperty);
            }
            set
            {
                this.SetValue(CompteOrigineIdMvtProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleMvt
        {
            get
            {
                return this.GetValue(LibelleMvtProperty);
            }
            set
            {
                this.SetValue(LibelleMvtProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroMvt
        {
            get
            {
                return this.GetValue(NumeroMvtProperty);
            }
            set
            {
                this.SetValue(NumeroMvtProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> Date1
        {
            get
            {
                return this.GetValue(Date1Property);
            }
            set
            {
                this.SetValue(Date1Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> Date2
        {
            get
            {
                return this.GetValue(Date2Property);
            }
            set
            {
                this.SetValue(Date2Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite1
        {
            get
            {
                return this.GetValue(Quantite1Property);
            }
            set
            {
                this.SetValue(Quantite1Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite2
        {
            get
            {
                return this.GetValue(Quantite2Property);
            }
            set
            {
                this.SetValue(Quantite2Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite3
        {
            get
            {
                return this.GetValue(Quantite3Property);
            }
            set
            {
                this.SetValue(Quantite3Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite4
        {
            get
            {
                return this.GetValue(Quantite4Property);
            }
            set
            {
                this.SetValue(Quantite4Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Quantite5
        {
            get
            {
                return this.GetValue(Quantite5Property);
            }
            set
            {
                this.SetValue(Quantite5Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDebitMvt
        {
            get
            {
                return this.GetValue(MontantDebitMvtProperty);
            }
            set
            {
                this.SetValue(MontantDebitMvtProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCreditMvt
        {
            get
            {
                return this.GetValue(MontantCreditMvtProperty);
            }
            set
            {
                this.SetValue(MontantCreditMvtProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteId
        {
            get
            {
                return this.GetValue(CompteIdProperty);
            }
            set
            {
                this.SetValue(CompteIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstMvtLettre
        {
            get
            {
                return this.GetValue(EstMvtLettreProperty);
            }
            set
            {
                this.SetValue(EstMvtLettreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstMvtPointe
        {
            get
            {
                return this.GetValue(EstMvtPointeProperty);
            }
            set
            {
                this.SetValue(EstMvtPointeProperty, value);
            }
        }
        #endregion

        #region Static Fields

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView> EcritureLegerePourVrmtViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.DateTime>> DtDerniereModifProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Guid> EcritureIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> ClasseEcritureProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.Guid>> MouvementIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Guid> CompteOrigineIdMvtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, string> LibelleMvtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, string> NumeroMvtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.DateTime>> Date1Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.DateTime>> Date2Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>> Quantite1Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>> Quantite2Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>> Quantite3Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>> Quantite4Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>> Quantite5Property;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>> MontantDebitMvtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<decimal>> MontantCreditMvtProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<System.Guid>> CompteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<bool>> EstMvtLettreProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.EcritureLegerePourVrmt, EcritureLegerePourVrmtView, System.Nullable<bool>> EstMvtPointeProperty;
        #endregion
    }
}
