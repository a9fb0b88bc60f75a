using System;
using System.CodeDom.Compiler;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO
{
    public class InfoComptaCOUIView : EntityViewBase<InfoComptaCOUI>
    {
        public static readonly ViewValueProperty<InfoComptaCOUIView, Guid> CompteIdProperty
           = new ViewValueProperty<InfoComptaCOUIView, Guid>("CompteId");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> LibelleCompteProperty
           = new ViewValueProperty<InfoComptaCOUIView, string>("LibelleCompte");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> CodeAlphaProperty
           = new ViewValueProperty<InfoComptaCOUIView, string>("CodeAlpha");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> LibelleReprisEnSaisieProperty
           = new ViewValueProperty<InfoComptaCOUIView, string>("LibelleReprisEnSaisie");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> LibelleSaisieNumeroProperty
           = new ViewValueProperty<InfoComptaCOUIView, string>("LibelleSaisieNumero");

        public static readonly ViewValueProperty<InfoComptaCOUIView, Guid?> CompteCentralisateurIdProperty
           = new ViewValueProperty<InfoComptaCOUIView, Guid?>("CompteCentralisateurId");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> LibelleCompteCentralisateurProperty
           = new ViewValueProperty<InfoComptaCOUIView, string>("LibelleCompteCentralisateur");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> CompteAssocieDebitProperty
           = new ViewValueProperty<InfoComptaCOUIView, string>("CompteAssocieDebit");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> CompteAssocieCreditProperty
           = new ViewValueProperty<InfoComptaCOUIView, string>("CompteAssocieCredit");

        public static readonly ViewValueProperty<InfoComptaCOUIView, bool> EstLettrableProperty
           = new ViewValueProperty<InfoComptaCOUIView, bool>("EstLettrable");

        public static readonly ViewValueProperty<InfoComptaCOUIView, bool> EstDetailANNonLettresProperty
           = new ViewValueProperty<InfoComptaCOUIView, bool>("EstDetailANNonLettres");

        public static readonly ViewValueProperty<InfoComptaCOUIView, bool> EstTVAPayeeSurDebitProperty
           = new ViewValueProperty<InfoComptaCOUIView, bool>("EstTVAPayeeSurDebit");

        public static readonly ViewValueProperty<InfoComptaCOUIView, bool> EstSaisieNumeroProperty
           = new ViewValueProperty<InfoComptaCOUIView, bool>("EstSaisieNumero");

        public static readonly ViewValueProperty<InfoComptaCOUIView, string> ZoneLibre1Property
           = new ViewValueProperty<InfoComptaCOUIView, string>("ZoneLibre1");

        public static readonly ViewValueProperty<InfoComptaCOUIView, decimal?> ZoneLibre2Property
           = new ViewValueProperty<InfoComptaCOUIView, decimal?>("ZoneLibre2");

        public static readonly ViewValueProperty<InfoComptaCOUIView, DateTime?> ZoneLibre3Property
           = new ViewValueProperty<InfoComptaCOUIView, DateTime?>("ZoneLibre3");

        public static readonly ViewValueProperty<InfoComptaCOUIView, TypeDelaiRglt?> TypeDelaiReglementIdProperty
           = new ViewValueProperty<InfoComptaCOUIView, TypeDelaiRglt?>("TypeDelaiReglementId");

        public static readonly ViewValueProperty<InfoComptaCOUIView, Guid?> ModeReglementIdProperty
           = new ViewValueProperty<InfoComptaCOUIView, Guid?>("ModeReglementId");

        public static readonly ViewValueProperty<InfoComptaCOUIView, int> DelaiApresDateFactureProperty
           = new ViewValueProperty<InfoComptaCOUIView, int>("DelaiApresDateFacture");

        public static readonly ViewValueProperty<InfoComptaCOUIView, int> DelaiApresFinDecadeOuMoisProperty
           = new ViewValueProperty<InfoComptaCOUIView, int>("DelaiApresFinDecadeOuMois");

        public static readonly ViewValueProperty<InfoComptaCOUIView, UniteDelaiRglt?> UniteDelaiApresDateFactureIdProperty
           = new ViewValueProperty<InfoComptaCOUIView, UniteDelaiRglt?>("UniteDelaiApresDateFactureId");

        public static readonly ViewValueProperty<InfoComptaCOUIView, UniteDelaiRglt?> UniteDelaiApresFinDecadeOuMoisIdProperty
           = new ViewValueProperty<InfoComptaCOUIView, UniteDelaiRglt?>("UniteDelaiApresFinDecadeOuMoisId");

        /// <summary>
        /// Si compte présent sur l'exercice courant
        /// </summary>
        // Par défaut c'est true : la propriété CouleurNumeroCompte dépend toujours de EstPresentSurExoAffichageLien
        public static readonly ViewValueProperty<InfoComptaCOUIView, bool> EstPresentSurExoAffichageLienProperty
           = new ViewValueProperty<InfoComptaCOUIView, bool>("EstPresentSurExoAffichageLien", true);

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<InfoComptaCOUI, InfoComptaCOUIView> InfoComptaCOUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<InfoComptaCOUI, InfoComptaCOUIView>();

            [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoComptaCOUI, InfoComptaCOUIView, string> NumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<InfoComptaCOUI, InfoComptaCOUIView, string>("NumeroCompte");


            /// <summary>
            /// id du compte
            /// </summary>
            public Guid CompteId
        {
            get
            {
                return GetValue(CompteIdProperty);
            }
            set
            {
                SetValue(CompteIdProperty, value);
            }
        }

        /// <summary>
        /// Libellé Budgétaire du plan comptable compte
        /// </summary>
        public string LibelleCompte
        {
            get
            {
                return GetValue(LibelleCompteProperty);
            }
            set
            {
                SetValue(LibelleCompteProperty, value);
            }
        }

        /// <summary>
        /// Code alpha du compte
        /// </summary>
        public string CodeAlpha
        {
            get
            {
                return GetValue(CodeAlphaProperty);
            }
            set
            {
                SetValue(CodeAlphaProperty, value);
            }
        }

        /// <summary>
        /// Libellé pour la saisie (saisie par libellé compte)
        /// </summary>
        public string LibelleReprisEnSaisie
        {
            get
            {
                return GetValue(LibelleReprisEnSaisieProperty);
            }
            set
            {
                SetValue(LibelleReprisEnSaisieProperty, value);
            }
        }

        /// <summary>
        /// Libellé pour la saisie (saisie par numéro de compte)
        /// </summary>
        public string LibelleSaisieNumero
        {
            get
            {
                return GetValue(LibelleSaisieNumeroProperty);
            }
            set
            {
                SetValue(LibelleSaisieNumeroProperty, value);
            }
        }

        /// <summary>
        /// Id compte centralisateur
        /// </summary>
        public Guid? CompteCentralisateurId
        {
            get
            {
                return GetValue(CompteCentralisateurIdProperty);
            }
            set
            {
                SetValue(CompteCentralisateurIdProperty, value);
            }
        }

        /// <summary>
        /// Libellé du compte centralisateur
        /// </summary>
        public string LibelleCompteCentralisateur
        {
            get
            {
                return GetValue(LibelleCompteCentralisateurProperty);
            }
            set
            {
                SetValue(LibelleCompteCentralisateurProperty, value);
            }
        }

        /// <summary>
        /// Numéros des comptes de contrepatie sur débit
        /// </summary>
        public string CompteAssocieDebit
        {
            get
            {
                return GetValue(CompteAssocieDebitProperty);
            }
            set
            {
                SetValue(CompteAssocieDebitProperty, value);
            }
        }

        /// <summary>
        /// Numéros des comptes de contrepatie sur crédit
        /// </summary>
        public string CompteAssocieCredit
        {
            get
            {
                return GetValue(CompteAssocieCreditProperty);
            }
            set
            {
                SetValue(CompteAssocieCreditProperty, value);
            }
        }

        /// <summary>
        /// Indicate if the account is to be letter 
        /// </summary>
        public bool EstLettrable
        {
            get
            {
                return GetValue(EstLettrableProperty);
            }
            set
            {
                SetValue(EstLettrableProperty, value);
            }
        }

        /// <summary>
        /// Indicate if the account is an ANN detailed account
        /// </summary>
        public bool EstDetailANNonLettres
        {
            get
            {
                return GetValue(EstDetailANNonLettresProperty);
            }
            set
            {
                SetValue(EstDetailANNonLettresProperty, value);
            }
        }

        /// <summary>
        /// Indique si le compte tva est payé sur la ligne débit
        /// </summary>
        public bool EstTVAPayeeSurDebit
        {
            get
            {
                return GetValue(EstTVAPayeeSurDebitProperty);
            }
            set
            {
                SetValue(EstTVAPayeeSurDebitProperty, value);
            }
        }

        /// <summary>
        /// Flag que l'on récupère depuis la fonction GetInfoComptaCOUI pour savoir le mode de la saisie à appliquer pour ce compte
        /// </summary>
        public bool EstSaisieNumero
        {            
            get
            {
                return GetValue(EstSaisieNumeroProperty);
            }
            set
            {
                SetValue(EstSaisieNumeroProperty, value);
            }
        }

        /// <summary>
        /// Zone libre numéro 1
        /// </summary>
        public string ZoneLibre1
        {
            get
            {
                return GetValue(ZoneLibre1Property);
            }
            set
            {
                SetValue(ZoneLibre1Property, value);
            }
        }

        /// <summary>
        /// Zone libre numéro 2
        /// </summary>
        public decimal? ZoneLibre2
        {
            get
            {
                return GetValue(ZoneLibre2Property);
            }
            set
            {
                SetValue(ZoneLibre2Property, value);
            }
        }

        /// <summary>
        /// Zone libre numéro 3
        /// </summary>
        public DateTime? ZoneLibre3
        {
            get
            {
                return GetValue(ZoneLibre3Property);
            }
            set
            {
                SetValue(ZoneLibre3Property, value);
            }
        }

        /// <summary>
        /// Le type de délai de réglement
        /// </summary>
        public TypeDelaiRglt? TypeDelaiReglementId
        {
            get
            {
                return GetValue(TypeDelaiReglementIdProperty);
            }
            set
            {
                SetValue(TypeDelaiReglementIdProperty, value);
            }
        }

        /// <summary>
        /// Id du mode de réglement
        /// </summary>
        public Guid? ModeReglementId
        {
            get
            {
                return GetValue(ModeReglementIdProperty);
            }
            set
            {
                SetValue(ModeReglementIdProperty, value);
            }
        }

        /// <summary>
        /// Délai après date de facture pour le règlement
        /// </summary>
        public int DelaiApresDateFacture
        {
            get
            {
                return GetValue(DelaiApresDateFactureProperty);
            }
            set
            {
                SetValue(DelaiApresDateFactureProperty, value);
            }
        }

        /// <summary>
        /// Les delai aprés fin decède ou mois en cours
        /// </summary>
        public int DelaiApresFinDecadeOuMois
        {
            get
            {
                return GetValue(DelaiApresFinDecadeOuMoisProperty);
            }
            set
            {
                SetValue(DelaiApresFinDecadeOuMoisProperty, value);
            }
        }

        /// <summary>
        /// Id de l'unité delai après date facture
        /// </summary>
        public UniteDelaiRglt? UniteDelaiApresDateFactureId
        {
            get
            {
                return GetValue(UniteDelaiApresDateFactureIdProperty);
            }
            set
            {
                SetValue(UniteDelaiApresDateFactureIdProperty, value);
            }
        }

        /// <summary>
        /// Id de l'unité delai après fin decade ou mois
        /// </summary>
        public UniteDelaiRglt? UniteDelaiApresFinDecadeOuMoisId
        {
            get
            {
                return GetValue(UniteDelaiApresFinDecadeOuMoisIdProperty);
            }
            set
            {
                SetValue(UniteDelaiApresFinDecadeOuMoisIdProperty, value);
            }
        }

        /// <summary>
        /// Si compte présent sur l'exercice courant
        /// </summary>
        public bool EstPresentSurExoAffichageLien
        {
            get
            {
                return GetValue(EstPresentSurExoAffichageLienProperty);
            }
            set
            {
                SetValue(EstPresentSurExoAffichageLienProperty, value);
            }
        }

        /// <summary>
        /// Couleur du numéro de compte
        /// </summary>
        [DependOn("EstPresentSurExoAffichageLien")]
        public SolidColorBrush CouleurNumeroCompte
        {
            get
            {
                if (EstPresentSurExoAffichageLien)
                {
                    return Brushes.Black;
                }
                else
                {
                    return Brushes.Red;
                }
            }
        }

            

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroCompte
        {
            get
            {
                return GetValue<string>(NumeroCompteProperty);
            }
            set
            {
                SetValue<string>(NumeroCompteProperty, value);
            }
        }
    }
}
