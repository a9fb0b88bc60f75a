using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise   {
    /// <summary>
    ///  Immatriculation Entreprise UI View
    /// </summary>
	public class ImmatriculationEntrepriseUIView : EntityViewBase<ImmatriculationEntrepriseUI>
	{
		#region Constructors

    	/// <summary>
    	///  Create new Immatriculation Entreprise UI View.
    	/// </summary>
    	public ImmatriculationEntrepriseUIView()
    	{
    	    CapitalSocialProperty.MaxLength = 15;
            CodeApe2Property.Changed += CodeApe2Property_Changed;
            LibelleActiviteProperty.Changed += LibelleActiviteProperty_Changed;
            SIEProperty.Changing += SIEProperty_Changing;
            NumeroDeDossierProperty.Changing += NumeroDeDossierProperty_Changing;
            CleProperty.Changing += CleProperty_Changing;
            CodeCDIProperty.Changing += CodeCDIProperty_Changing;
            CodeServiceImpotsProperty.Changing += CodeServiceImpotsProperty_Changing;
            ImmatriculationEntrepriseUIViewInstance.Initialized += EntrepriseViewInstance_Initialized;
            SiretProperty.Changing += SiretProperty_Changing;
            SiretProperty.Changed += SiretProperty_Changed;
            NrTVADebutProperty.Changed += NrTVADebutProperty_Changed;
            RCSIdentificationJuridiqueProperty.Changed += RCSIdentificationJuridiqueProperty_Changed;
            RCSVilleIdProperty.Changed += RCSVilleIdProperty_Changed;
            RMVilleIdProperty.Changed += RMVilleIdProperty_Changed;


	    }
        #endregion Constructors

        #region Private attributes
        /// <summary>
        /// Libeller l'activite modifié par l'utilisateur?
        /// </summary>
        private bool _libelleActiviteModifieParUtilisateur { get; set; }

        /// <summary>
        /// Libeller l'activite modifié par le lookup?
        /// </summary>
        private bool _libelleActiviteModifieParLookup { get; set; }


        private void LibelleActiviteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            _libelleActiviteModifieParLookup = true;
            if (!_libelleActiviteModifieParUtilisateur)
            {
                e.EntityView.LibelleActivite = this.LibelleActiviteApe2;
            }
        }

        private void CodeApe2Property_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!_libelleActiviteModifieParLookup)
            {
                _libelleActiviteModifieParUtilisateur = true;
            }
            else
            {
                _libelleActiviteModifieParLookup = false;
            }
        }



        #endregion Private attributes

        #region Computed properties
        /// <summary>
        /// Retourne le libellé de l'APE2 issu de l'accesseur
        /// </summary>
        [DependOn("CodeApe2")]
        public string LibelleActiviteApe2
        {
            get
            {
                string libelleActiviteApe2 = null;
                if (!String.IsNullOrWhiteSpace(this.CodeApe2))
                {
                    BusinessResult result;
                    APE2 ape2 = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireAPE2(new APE2 { Id = this.CodeApe2 }, out result);
                    if (CheckBusinessResult(result))
                    {
                        libelleActiviteApe2 = ape2.Libelle;
                    }
                }
                return libelleActiviteApe2;
            }
        }
        #endregion Computed properties

        #region EntityValueProperty
        #region ViewPropertyDescription
        /// <summary>
        /// Siret
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, string> SiretProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, string>("Siret", ViewPropertyOptions.None);
        /// <summary>
        /// NrTVADebut
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, string> NrTVADebutProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, string>("NrTVADebut", ViewPropertyOptions.None);
        /// <summary>
        /// NrTVAFin
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, string> NrTVAFinProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, string>("NrTVAFin");
        /// <summary>
        /// EstImmatriculationEtranger
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, bool> EstImmatriculationEtrangerProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, bool>("EstImmatriculationEtranger");
        /// <summary>
        /// RCSIdentificationJuridique
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, string> RCSIdentificationJuridiqueProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, string>("RCSIdentificationJuridique", ViewPropertyOptions.None);
        /// <summary>
        /// RCSVilleId
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, string> RCSVilleIdProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, string>("RCSVilleId", ViewPropertyOptions.None);
        /// <summary>
        /// RMVilleId
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, string> RMVilleIdProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, string>("RMVilleId", ViewPropertyOptions.None);


        #endregion ViewPropertyDescription
        #region Properties access


        /// <summary>
        /// Siren visuel
        /// </summary>
        [DependOn("Siren")]
        public string SirenVisuel
        {
            get
            {
                string siren = Siren;
                if (!String.IsNullOrWhiteSpace(Siren) && Siren.Length >= 9)
                {
                    siren = String.Format(CultureInfo.CurrentCulture, "{0} {1} {2}", Siren.Substring(0, 3), Siren.Substring(3, 3), Siren.Substring(6, 3));
                }
                return siren;
            }
            set
            {
                Siren = value;
            }
        }

        /// <summary>
        /// SIRET
        /// </summary>
        public string Siret
        {
            get
            {
                return GetValue(SiretProperty);
            }

            set
            {
                SetValue(SiretProperty, value);
            }
        }

        /// <summary>
        /// N° TVA Intracommunautaire - Début
        /// </summary>
        public string NrTVADebut
        {
            get
            {
                return GetValue(NrTVADebutProperty);
            }

            set
            {
                SetValue(NrTVADebutProperty, value);
            }
        }



        /// <summary>
        /// N° TVA Intracommunautaire - Fin
        /// </summary>
        public string NrTVAFin
        {
            get
            {
                return GetValue(NrTVAFinProperty);
            }

            set
            {
                SetValue(NrTVAFinProperty, value);
            }
        }

        /// <summary>
        /// Etablissement à l'étranger ?
        /// </summary>
        public bool EstImmatriculationEtranger
        {
            get
            {
                var master = Progiciel.Windows.Application.Current.MasterInformations;
                return ((master != null) && (master.CountryCode != null) && !String.Equals(master.CountryCode, "FRA", StringComparison.Ordinal));
            }
        }
        #endregion Properties access
        #endregion EntityValueProperty
        #region Logic rules



        private void EntrepriseViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView> e)
        {
            //pas de calcul du Siret si le callback est sur la LoadCommand
            if (e.Trigger != EntityInstancePropertyInitializedTrigger.Load)
            {
                //récuperer le Siret du Siren et du Nic
                Siret = EntrepriseRules.DonnerSiret(Siren, CodeNic);

                int maxLength = 4;
                //récupérer les chiffres intracommunautaires depuis le Siren
                if (!String.IsNullOrWhiteSpace(NrTvaIntracommunautaire))
                    {
                    if (NrTvaIntracommunautaire.Length <= maxLength)
                    {
                        NrTVADebut = NrTvaIntracommunautaire;
                    }
                    else
                    {
                        NrTVADebut = NrTvaIntracommunautaire.Substring(0, maxLength).Trim();
                        NrTVAFin = NrTvaIntracommunautaire.Substring(maxLength).Trim();
                    }
                }

                //définition de l'identification juridique si NRcs
                if (!string.IsNullOrWhiteSpace(this.NrRCS) && this.NrRCS.Replace(" ", "").Length > 9)
                {
                    this.RCSIdentificationJuridique = this.NrRCS.Replace(" ", "").Substring(9, 1);
                }


                //définition du NrRM si NumeroRM = SIREN
                if (!string.IsNullOrWhiteSpace(this.NrRM) && this.NrRM.Replace(" ", "").Length > 9)
                {
                    this.NrRMFin = this.NrRM.Substring(this.Siren.Length).Trim();
                }

                if (!string.IsNullOrWhiteSpace(this.Siren))
                {
                string rcsFin = this.Siren;
                    if (!string.IsNullOrWhiteSpace(this.RCSIdentificationJuridique))
                    {
                        rcsFin = rcsFin + " " + this.RCSIdentificationJuridique;
                    }
                    this.SetValueWithoutEdit(NrRCSProperty, rcsFin);
                }

                BusinessResult result;
                this.RCSVilleId = this.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCommune(this.LieuInscriptionRCS, out result);
                BusinessResult result2;
                this.RMVilleId = this.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCommune(this.LieuInscriptionRM, out result2);
                result.Merge(result2);
                ((IViewBase)this.Module).CheckBusinessResult(result);


            }

        }



        /// <summary>
        /// valeur max du capital social visible
        /// </summary>
        public static Visibility CapitalSocialVisibilite
        {
            get
            {
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Renvoi ture si le capital social est obligatoire
        /// </summary>
        public static bool EstCapitalSocialObligatoire
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Renvoi true si le lieu d'immatriculation au RCS est obligatoire
        /// </summary>
        public static bool EstLieuInscriptionRCSObligatoire
        {
            get
            {
                return false;
            }
        }



        #region VerifierNumeroTVACommand
        /// <summary>
        /// Propriété commande permettant de verifier le numero de TVA intracommunautaire
        /// </summary>
        public static readonly ViewCommandProperty<ImmatriculationEntrepriseUIView> VerifierNumeroTVACommandProperty = new ViewCommandProperty<ImmatriculationEntrepriseUIView>("VerifierNumeroTVACommand", VerifierNumeroTVACommandProperty_Execute, VerifierNumeroTVACommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// Propriété commande permettant de verifier le numero de TVA intracommunautaire
        /// </summary>
        public ViewCommand VerifierNumeroTVACommand
        {
            get { return this.GetValue(VerifierNumeroTVACommandProperty); }
        }


        /// <summary>
        /// VerifierNumeroTVACommand CanExecute Handler
        /// </summary>
        private static void VerifierNumeroTVACommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ImmatriculationEntrepriseUIView> e)
        {
            e.CanExecute = !String.IsNullOrWhiteSpace(e.EntityView.NrTVADebut) && !String.IsNullOrWhiteSpace(e.EntityView.NrTVAFin);
        }

        /// <summary>
        /// VerifierNumeroTVACommand Execute Handler
        /// </summary>
        /// <param name="sender">
        /// The event sender
        /// </param>
        /// <param name="e">
        /// The event data.
        /// </param>
        private static void VerifierNumeroTVACommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ImmatriculationEntrepriseUIView> e)
        {
            var result = EntrepriseRules.VerifierNumeroTVA(e.EntityView.NrTvaIntracommunautaire, null);
            if (e.EntityView.CheckBusinessResult(result))
            {
                if (result.Value == true)
                {
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumeroDeTvaValide"), MessageBoxButton.OK);
                }
                else
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumeroDeTvaNonValide"), MessageBoxButton.OK);
                }
            }
        }
        /// <summary>
        /// retourne la libellé complet. Exemple : RCS  NANTERRE B 123 456 789
        /// </summary>
        [DependOn("LieuInscriptionRCS")]
        [DependOn("NrRCS")]
        public string RCSLibelleComplet
        {
            get
            {
                string RCSLibelleComplet = null;
                if (!String.IsNullOrWhiteSpace(this.LieuInscriptionRCS))
                {
                    RCSLibelleComplet = ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.RCSPourLibelleComplet") + " " + this.LieuInscriptionRCS + " " + this.NrRCS;
                }
                return RCSLibelleComplet;
            }
        }

        /// <summary>
        /// Identification juridique de l'inscription au RCS
        /// </summary>
        public string RCSIdentificationJuridique
        {
            get
            {
                return GetValue(RCSIdentificationJuridiqueProperty);
            }
            set
            {
                SetValue(RCSIdentificationJuridiqueProperty, value);
            }
        }
        /// <summary>
        /// ville d'inscription au RCS
        /// </summary>
        public string RCSVilleId
        {
            get
            {
                return GetValue(RCSVilleIdProperty);
            }
            set
            {
                SetValue(RCSVilleIdProperty, value);
            }
        }
        /// <summary>
        /// ville d'inscription au RM
        /// </summary>
        public string RMVilleId
        {
            get
            {
                return GetValue(RMVilleIdProperty);
            }
            set
            {
                SetValue(RMVilleIdProperty, value);
            }
        }

        /// <summary>
        /// Numéro d’enregistrement provisoire ou définitif de la fiche d’entreprise au registre RM
        /// </summary>
        public string NrRMFin
        {
            get;
            set;
        }

        #region ImmatriculationRightType

        /// <summary>
        /// Propriété d'affectation du type de droit de l'immatriculation de l'entreprise
        /// </summary>
        public static readonly ViewValueProperty<ImmatriculationEntrepriseUIView, RightType> ImmatriculationRightTypeProperty = new ViewValueProperty<ImmatriculationEntrepriseUIView, RightType>("ImmatriculationRightType");
        /// <summary>
        /// Type de droit de l'immatriculation de l'entreprise
        /// </summary>
        public RightType ImmatriculationRightType
        {
            get
            {
                return this.GetValue(ImmatriculationRightTypeProperty);
            }

            set
            {
                this.SetValue(ImmatriculationRightTypeProperty, value);
            }
        }


        #endregion
        #endregion


        #region RCSVilleIdProperty_Changed
        private void RCSVilleIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            var result = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new Progiciel.Data.PostalAddress.LocationFilter() { CityId = e.CurrentValue });
            if ((e.EntityView.CheckBusinessResult(result)) && (result.Value != null))
	        {
		        e.EntityView.SetValueWithoutEdit(LieuInscriptionRCSProperty , result.Value.Name);
                string nrRCS = string.Empty;
                if (!String.IsNullOrWhiteSpace(e.EntityView.LieuInscriptionRCS) && !String.IsNullOrWhiteSpace(e.EntityView.Siren))
                {
                    nrRCS = e.EntityView.Siren;
                    if (!String.IsNullOrWhiteSpace(e.EntityView.RCSIdentificationJuridique))
                    {
                        nrRCS = nrRCS + " " + e.EntityView.RCSIdentificationJuridique;
                    }
                }
                e.EntityView.SetValueWithoutEdit(NrRCSProperty, nrRCS);
	        }
        }

        #endregion

        #region RMVilleIdProperty_Changed
        private void RMVilleIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            var result = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new Progiciel.Data.PostalAddress.LocationFilter() { CityId = e.CurrentValue });
            if ((e.EntityView.CheckBusinessResult(result)) && (result.Value != null))
            {
                string nrRMFin = string.Empty;
                if (!String.IsNullOrWhiteSpace(result.Value.RegionLevel2Code))
                {
                    nrRMFin = ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.RMPourNrRM")+" "+ result.Value.RegionLevel2Code;
                }
                e.EntityView.NrRMFin = nrRMFin;
                //Alimentation du lieu d'inscription au registre RM pour pouvoir visualiser tous les éléments
                if (result.Value.Name != null)
                {
                    e.EntityView.SetValueWithoutEdit(LieuInscriptionRMProperty , result.Value.Name);
                }
                //Recalcul du Numero RM qui peut être différent lorsqu'on modifie la VilleInscriptionRM
                //Concaténation du Siren, d'un espace et du NrRMFin pour afficher le NrRM complet
                string nrRM = null;
                if (!String.IsNullOrWhiteSpace(e.EntityView.LieuInscriptionRM) )
                {
                    if (!String.IsNullOrWhiteSpace(e.EntityView.Siren))
                    {
                        nrRM = e.EntityView.Siren;
                        if (!String.IsNullOrWhiteSpace(e.EntityView.NrRMFin))
                        {
                            nrRM += " ";
                        }
                    }
                    nrRM +=e.EntityView.NrRMFin;
                    
                }
                e.EntityView.SetValueWithoutEdit(NrRMProperty , nrRM);
            }
        }

        #endregion
        private void RCSIdentificationJuridiqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!string.IsNullOrWhiteSpace(e.CurrentValue) && !string.IsNullOrWhiteSpace(e.EntityView.Siren) && !String.IsNullOrWhiteSpace(e.EntityView.LieuInscriptionRCS))
            {
                e.EntityView.SetValueWithoutEdit(NrRCSProperty , e.EntityView.Siren + " " + e.EntityView.RCSIdentificationJuridique);
            }
        }

        /// <summary>
        /// Pour n°TVADebutProperty_Changed
        /// Alimentation automatique du n° TVA intracommunautaire
        /// </summary>
        private void NrTVADebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.EntityView.NrTVADebut))
            {
                if (String.IsNullOrWhiteSpace(e.EntityView.NrTVAFin) && !String.IsNullOrWhiteSpace(e.EntityView.Siren))
                {
                    e.EntityView.NrTVAFin = e.EntityView.Siren;
                }
                e.EntityView.SetValueWithoutEdit(NrTvaIntracommunautaireProperty , e.EntityView.NrTVADebut + " " + e.EntityView.NrTVAFin);
            }
            else
            {
                if (String.IsNullOrWhiteSpace(e.EntityView.Siren))
                {
                    e.EntityView.NrTVAFin = string.Empty;
                }
                e.EntityView.SetValueWithoutEdit(NrTvaIntracommunautaireProperty , string.Empty);
            }
        }
        /// <summary>
        /// Pour Siret_Changed
        /// Alimentation automatique du Siren, du Numéro RCS, du Code NIC, du Numéro RM
        /// </summary>
        private void SiretProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            //Récupération du siren à partir dez Siret.
            string siren = EntrepriseRules.DeduireSirenDeSiret(e.CurrentValue);
            e.EntityView.SetValueWithoutEdit(SirenProperty , siren);
            e.EntityView.NrTVAFin = siren;

            if (!String.IsNullOrWhiteSpace(e.EntityView.NrTVADebut))
            {
                e.EntityView.SetValueWithoutEdit(NrTvaIntracommunautaireProperty , e.EntityView.NrTVADebut + " " + e.EntityView.NrTVAFin);
            }

            //Alimentation du Code NIC
            string nic = (e.CurrentValue ?? string.Empty).Replace(" ", "");

            if (!string.IsNullOrWhiteSpace(e.CurrentValue) && nic.Length > 9)
            {
                e.EntityView.SetValueWithoutEdit(CodeNicProperty , nic.Substring(9));
            }
            else
            {
                e.EntityView.SetValueWithoutEdit(CodeNicProperty , "");
            }

            //Alimentation du Numéro RCS Si le numero RCS est vide et si la ville du RCS est vide
            string rcsNr = null;
            string rmNr = null;
            if (!String.IsNullOrWhiteSpace(e.EntityView.LieuInscriptionRCS) && !String.IsNullOrWhiteSpace(siren))
            {
                rcsNr = e.EntityView.Siren;
                // Code identification juridique
                if (!String.IsNullOrWhiteSpace(e.EntityView.RCSIdentificationJuridique))
                {
                    rcsNr = rcsNr + " " + e.EntityView.RCSIdentificationJuridique;
                }
            }
            // Alimentation du Numéro RM si la ville RM saisie
            if (!String.IsNullOrWhiteSpace(e.EntityView.LieuInscriptionRM))
            {
                rmNr = siren + " " + e.EntityView.NrRMFin;
            }


            e.EntityView.SetValueWithoutEdit(NrRCSProperty , rcsNr);
            e.EntityView.SetValueWithoutEdit(NrRMProperty , rmNr);
        }
        /// <summary>
        /// Valider l'intégrité du siret
        /// </summary>
        private void SiretProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            string siret = (e.ProposedValue ?? string.Empty).Replace(" ", "");
            if (!string.IsNullOrWhiteSpace(siret))
            {
                //Vérification de la longueur du Siret (restriction sytématique côté client)
                if (siret.Length != 14)
                {
                    e.EntityView.CheckBusinessError(() => e.EntityView.Siret, BusinessErrorKindsCFGIP.LongueurSiretNonValide, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.LongueurSiretNonValide"), 14);
                }
                else
                {
                    //Vérification de la clé du Siret
                    if (!EntrepriseRules.EstSiretValide(e.ProposedValue))
                    {
                        e.EntityView.CheckBusinessWarning(() => e.EntityView.Siret, BusinessErrorKindsCFGIP.CleSiretNonValide, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.CleSiretNonValide"));
                    }
                }
            }
        }
        #region Informations d'immatriculation

        private void CodeServiceImpotsProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.ProposedValue) && (e.ProposedValue.Length != 3))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.CodeServiceImpots, BusinessErrorKindsCFGIP.LongueurCodeServiceNonValide, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.LongueurCodeServiceNonValide"), 3);
            }
        }

        private void CodeCDIProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.ProposedValue) && (e.ProposedValue.Length != 2))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.CodeCDI, BusinessErrorKindsCFGIP.LongueurCDINonValide, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.LongueurCDINonValide"), 2);
            }
        }

        private void CleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.ProposedValue) && (e.ProposedValue.Length != 2))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.Cle, BusinessErrorKindsCFGIP.LongueurCleNonValide, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.LongueurCleNonValide"), 2);
            }
        }

        private void NumeroDeDossierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.ProposedValue) && (e.ProposedValue.Length != 6))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.NumeroDeDossier, BusinessErrorKindsCFGIP.LongueurNumeroDossierNonValide, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.LongueurNumeroDossierNonValide"), 6);
            }
        }

        private void SIEProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            if (!String.IsNullOrWhiteSpace(e.ProposedValue) && (e.ProposedValue.Length != 7))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.SIE, BusinessErrorKindsCFGIP.LongueurSIENonValide, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.LongueurSIENonValide"), 7);
            }
        }

        #endregion
        #endregion Logic rules

        #region Generated properties
        /// <summary>
        /// Instance de la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView> ImmatriculationEntrepriseUIViewInstance = new EntityInstanceProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> SirenProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("Siren");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, decimal?> CapitalSocialProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, decimal?>("CapitalSocial");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> NrTvaIntracommunautaireProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("NrTvaIntracommunautaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> NrRCSProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("NrRCS");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, DateTime?> DateInscriptionRCSProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, DateTime?>("DateInscriptionRCS");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> LieuInscriptionRCSProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("LieuInscriptionRCS");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> NrRMProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("NrRM");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, DateTime?> DateInscriptionRMProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, DateTime?>("DateInscriptionRM");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> LieuInscriptionRMProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("LieuInscriptionRM");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> SIEProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("SIE");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> NumeroDeDossierProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("NumeroDeDossier");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> CleProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("Cle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> CodeCDIProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("CodeCDI");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> CodeServiceImpotsProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("CodeServiceImpots");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> RegimeFiscalTVACodeProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("RegimeFiscalTVACode");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> CodeApe2Property = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("CodeApe2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> LibelleActiviteProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("LibelleActivite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> CodeNicProperty = new EntityValueProperty<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>("CodeNic");

        /// <summary>
        /// Siren
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Siren
        {
            get
            {
                return GetValue(SirenProperty);
            }
            set
            {
                SetValue(SirenProperty, value);
            }
        }

        /// <summary>
        /// Capital social
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? CapitalSocial
        {
            get
            {
                return GetValue(CapitalSocialProperty);
            }
            set
            {
                SetValue(CapitalSocialProperty, value);
            }
        }

        /// <summary>
        /// N° TVA Intracommunautaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrTvaIntracommunautaire
        {
            get
            {
                return GetValue(NrTvaIntracommunautaireProperty);
            }
            set
            {
                SetValue(NrTvaIntracommunautaireProperty, value);
            }
        }

        /// <summary>
        /// N° RCS
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrRCS
        {
            get
            {
                return GetValue(NrRCSProperty);
            }
            set
            {
                SetValue(NrRCSProperty, value);
            }
        }

        /// <summary>
        /// Date d'inscription au RCS
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateInscriptionRCS
        {
            get
            {
                return GetValue(DateInscriptionRCSProperty);
            }
            set
            {
                SetValue(DateInscriptionRCSProperty, value);
            }
        }

        /// <summary>
        /// Lieu d'inscription au RCS
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LieuInscriptionRCS
        {
            get
            {
                return GetValue(LieuInscriptionRCSProperty);
            }
            set
            {
                SetValue(LieuInscriptionRCSProperty, value);
            }
        }

        /// <summary>
        /// N° RM
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NrRM
        {
            get
            {
                return GetValue(NrRMProperty);
            }
            set
            {
                SetValue(NrRMProperty, value);
            }
        }

        /// <summary>
        /// Date d'inscription au RM
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateInscriptionRM
        {
            get
            {
                return GetValue(DateInscriptionRMProperty);
            }
            set
            {
                SetValue(DateInscriptionRMProperty, value);
            }
        }

        /// <summary>
        /// Lieu d'inscription au RM
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LieuInscriptionRM
        {
            get
            {
                return GetValue(LieuInscriptionRMProperty);
            }
            set
            {
                SetValue(LieuInscriptionRMProperty, value);
            }
        }

        /// <summary>
        /// SIE
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string SIE
        {
            get
            {
                return GetValue(SIEProperty);
            }
            set
            {
                SetValue(SIEProperty, value);
            }
        }

        /// <summary>
        /// Numéro de dossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroDeDossier
        {
            get
            {
                return GetValue(NumeroDeDossierProperty);
            }
            set
            {
                SetValue(NumeroDeDossierProperty, value);
            }
        }

        /// <summary>
        /// Clé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Cle
        {
            get
            {
                return GetValue(CleProperty);
            }
            set
            {
                SetValue(CleProperty, value);
            }
        }

        /// <summary>
        /// Code CDI
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCDI
        {
            get
            {
                return GetValue(CodeCDIProperty);
            }
            set
            {
                SetValue(CodeCDIProperty, value);
            }
        }

        /// <summary>
        /// Code du service des impôts
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeServiceImpots
        {
            get
            {
                return GetValue(CodeServiceImpotsProperty);
            }
            set
            {
                SetValue(CodeServiceImpotsProperty, value);
            }
        }

        /// <summary>
        /// Code du régime fiscal de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RegimeFiscalTVACode
        {
            get
            {
                return GetValue(RegimeFiscalTVACodeProperty);
            }
            set
            {
                SetValue(RegimeFiscalTVACodeProperty, value);
            }
        }

        /// <summary>
        /// Code APE2
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeApe2
        {
            get
            {
                return GetValue(CodeApe2Property);
            }
            set
            {
                SetValue(CodeApe2Property, value);
            }
        }

        /// <summary>
        /// Libellé de l'activité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleActivite
        {
            get
            {
                return GetValue(LibelleActiviteProperty);
            }
            set
            {
                SetValue(LibelleActiviteProperty, value);
            }
        }

        /// <summary>
        /// Code NIC
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeNic
        {
            get
            {
                return GetValue(CodeNicProperty);
            }
            set
            {
                SetValue(CodeNicProperty, value);
            }
        }
        #endregion Generated properties
    }
}
