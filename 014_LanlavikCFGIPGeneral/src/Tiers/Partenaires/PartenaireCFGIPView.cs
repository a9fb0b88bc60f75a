namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Rights;
    using Lanlavik.Resources;
    using Lanlavik.Windows.Data;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.CFGIP.Common;
    using System.Windows.Controls;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Represents a view of <see cref="PartenaireCFGIP"/>
    /// </summary>
    public class PartenaireCFGIPView : EntityViewBase<PartenaireCFGIP>
    {
        #region Property descriptions
        /// <summary>
        /// The view value property that must match with <see cref="PartenaireCFGIP.Siret"/>
        /// </summary>
        public static readonly ViewValueProperty<PartenaireCFGIPView, string> SiretProperty = 
            new ViewValueProperty<PartenaireCFGIPView, string>("Siret");

        /// <summary>
        ///  The view value property that must match with <see cref="PartenaireCFGIP.MasquerDansLesListes"/>
        /// </summary>
        public static readonly ViewValueProperty<PartenaireCFGIPView, bool> MasquerDansLesListesProperty =
            new ViewValueProperty<PartenaireCFGIPView, bool>("MasquerDansLesListes");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<PartenaireCFGIP, PartenaireCFGIPView> PartenaireCFGIPViewInstance =
            new EntityInstanceProperty<PartenaireCFGIP, PartenaireCFGIPView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid> IdProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> CodeProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, TypePartenaire?> TypePartenaireProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, TypePartenaire?>("TypePartenaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, TypeDenomination> TypeDenominationProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, TypeDenomination>("TypeDenomination");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> DenominationProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Denomination");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> NomProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Nom");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> PrenomProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Prenom");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> NomCommercialProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("NomCommercial");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> FormeJuridiqueProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("FormeJuridique");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> SirenProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Siren");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> NICProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("NIC");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> RepertoireEDIProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("RepertoireEDI");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, bool?> DAS2Property =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, bool?>("DAS2");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, bool?> MontrerDansListeProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, bool?>("MontrerDansListe");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> ProfessionProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Profession");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> IntervenantProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Intervenant");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, Lanlavik.CFGIP.General.Tiers.Coordonnees, CoordonneesView> CoordonneesProperty =
            new EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, Lanlavik.CFGIP.General.Tiers.Coordonnees, CoordonneesView>("Coordonnees");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView> AdresseProperty =
            new EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, Lanlavik.CFGIP.General.Tiers.Adresse, Lanlavik.CFGIP.General.Tiers.AdresseView>("Adresse");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, ImmatriculationPartenaireCFGIP, ImmatriculationPartenaireCFGIPView> ImmatriculationProperty =
            new EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, ImmatriculationPartenaireCFGIP, ImmatriculationPartenaireCFGIPView>("Immatriculation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid?> TitreProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid?>("Titre");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid> EtablissementIdProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid>("EtablissementId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, InformationsClient, InformationsClientView> InformationsClientProperty =
            new EntityReferenceProperty<PartenaireCFGIP, PartenaireCFGIPView, InformationsClient, InformationsClientView>("InformationsClient");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListProperty<PartenaireCFGIP, PartenaireCFGIPView, PartenaireTypeConvention, PartenaireTypeConventionView> TypeConventionsProperty =
            new EntityListProperty<PartenaireCFGIP, PartenaireCFGIPView, PartenaireTypeConvention, PartenaireTypeConventionView>("TypeConventions");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListProperty<PartenaireCFGIP, PartenaireCFGIPView, Convention, ConventionView> ConventionsProperty =
            new EntityListProperty<PartenaireCFGIP, PartenaireCFGIPView, Convention, ConventionView>("Conventions");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, DateTime?> DateDescriptionProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, DateTime?>("DateDescription");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid?> PerimetreIdProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, Guid?>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string> CommentaireProperty =
            new EntityValueProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("Commentaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListPrimitiveProperty<PartenaireCFGIP, PartenaireCFGIPView, string> ListeNumeroCompteProperty =
            new EntityListPrimitiveProperty<PartenaireCFGIP, PartenaireCFGIPView, string>("ListeNumeroCompte");
        #endregion PropertyDescriptions

        static PartenaireCFGIPView()
        {
            IntervenantProperty.MaxLength = 35;

            CodeProperty.CharacterCasing = CharacterCasing.Upper;
            CodeProperty.MaxLength = 10;
            CodeProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            CodeProperty.Changing += (sender, e) =>
                {
                    var result = ServiceProviderHelper<IPartenaireService>.Instance.VerifieCodePartenaireUtilisee(e.ProposedValue);
                    if (e.EntityView.CheckBusinessResult(result))
                    {
                        if (result.Value)
                        {
                            e.EntityView.CheckBusinessError(() => e.EntityView.Code, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisiePartenaireForm.CodeExistant", e.ProposedValue);
                        }
                    }
                };

            SiretProperty.MaxLength = 14;
            SiretProperty.FilterChar = "0123456789";

            SiretProperty.Changing += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(e.ProposedValue) && e.ProposedValue.Length != 14)
                {
                    e.BusinessResult.AddError(() => e.EntityView.Siret, BusinessErrorKindsCFGIP.CleSiretNonValide, "CFGIP.General.Tiers.SaisiePartenaireForm.ErreurLongueurSiret");
                }

                BusinessResult controlleResult;
                BusinessHelper.CheckLocationIdentCompany(e.ProposedValue, CountryCode.Undefined, out controlleResult);
                if (controlleResult.HasViolations())
                {
                    e.BusinessResult.AddWarning(() => e.EntityView.Siret, BusinessErrorKindsCFGIP.CleSiretNonValide, "CFGIP.General.Tiers.SaisiePartenaireForm.AvertissementSiretNonValide");
                }
            };

            SiretProperty.Changed += (sender, e) =>
            {
                e.EntityView.BeginEdit();
                if (string.IsNullOrEmpty(e.CurrentValue))
                {
                    e.EntityView.Siren = string.Empty;
                    e.EntityView.NIC = string.Empty;
                }
                else
                {
                    if (e.CurrentValue.Length < 9)
                    {
                        e.EntityView.Siren = e.CurrentValue;
                        e.EntityView.NIC = string.Empty;
                    }
                    else
                    {
                        e.EntityView.Siren = e.CurrentValue.Substring(0, 9);
                        e.EntityView.NIC = e.CurrentValue.Substring(9);
                    }
                }
            };

            TypePartenaireProperty.Changing += (sender, e) =>
                {
                    if (e.ProposedValue.HasValue)
                    {
                        if (e.ProposedValue == Parametres.Tiers.TypePartenaire.SalarieEnr || e.ProposedValue == Parametres.Tiers.TypePartenaire.CollectivitéExonerees)
                        {
                            e.BusinessResult.AddError(() => e.EntityView.TypePartenaire, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisiePartenaireForm.ErreurTypePartenaire", e.ProposedValue);
                        }
                    }
                };

            PartenaireCFGIPViewInstance.Initialized += (sender, e) =>
            {
                if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
                {
                    return;
                }

                if (e.EntityView.IsAdding)
                {
                    e.EntityView.MasquerDansLesListes = false;
                }
                else
                {
                    e.EntityView.MasquerDansLesListes = !(e.EntityView.MontrerDansListe ?? true);
                }

                e.EntityView.Siret = e.EntityView.Siren + e.EntityView.NIC;
            };

            PartenaireCFGIPViewInstance.SetDefaultValues += (sender, e) =>
            {
                e.NewEntity.Id = Guid.NewGuid();
                e.NewEntity.EtablissementId = Guid.NewGuid();
                e.NewEntity.TypeDenomination = Parametres.Tiers.TypeDenomination.Societe;
                e.NewEntity.MontrerDansListe = true;
                e.NewEntity.Coordonnees = new Lanlavik.CFGIP.General.Tiers.Coordonnees { Id = Guid.NewGuid() };
                e.NewEntity.Adresse = new Lanlavik.CFGIP.General.Tiers.Adresse { Id = Guid.NewGuid() };
                e.NewEntity.Immatriculation = new ImmatriculationPartenaireCFGIP
                    {
                        CodeBanque = string.Empty,
                        DateAgrement = null,
                        NumeroAgrement = string.Empty,
                        VisaFiscal = false,
                        ListeCompteurAttestation = new List<CompteurAttestationVisaFiscal>()
                    };
            };

            PartenaireCFGIPViewInstance.Validating += (sender, e) =>
            {
                var partenaire = e.EntityView.UpdatingEntity;

                if (!partenaire.TypePartenaire.HasValue)
                {
                    e.BusinessResult.AddError(() => partenaire.TypePartenaire, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisiePartenaireForm.TypePartenaireObligatoire");
                }

                if (partenaire.TypeDenomination == TypeDenomination.Societe)
                {
                    if (string.IsNullOrEmpty(partenaire.FormeJuridique))
                    {
                        e.BusinessResult.AddError(() => partenaire.FormeJuridique, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisiePartenaireForm.ErreurFormeJuridique");
                    }
                }

                if (string.IsNullOrWhiteSpace(partenaire.Code))
                {
                    e.BusinessResult.AddError(() => partenaire.Code, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisiePartenaireForm.CodeObligatoire");
                }

                if (partenaire.TypeDenomination == TypeDenomination.Societe)
                {
                    if (string.IsNullOrEmpty(partenaire.Denomination))
                    {
                        e.BusinessResult.AddError(() => partenaire.Denomination, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisiePartenaireForm.ErreurDenomination");
                    }
                }

                if (partenaire.TypeDenomination == TypeDenomination.Particulier)
                {
                    if (string.IsNullOrEmpty(partenaire.Nom))
                    {
                        e.BusinessResult.AddError(() => partenaire.Nom, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisiePartenaireForm.ErreurNom");
                    }
                }
            };

            TypeDenominationProperty.Changed += (sender, e) =>
            {
                if (e.CurrentValue == TypeDenomination.Societe)
                {
                    e.EntityView.Denomination = e.EntityView.Nom;
                    e.EntityView.Nom = string.Empty;
                }
                else
                {
                    e.EntityView.Nom = e.EntityView.Denomination;
                    e.EntityView.Denomination = string.Empty;
                }
            };

            TypePartenaireProperty.Changed += (sender, e) =>
            {
                if (e.CurrentValue != null && (e.CurrentValue == Parametres.Tiers.TypePartenaire.Vendeur ||
                                               e.CurrentValue == Parametres.Tiers.TypePartenaire.OrganismeFinancement ||
                                               e.CurrentValue == Parametres.Tiers.TypePartenaire.Locataire ||
                                               e.CurrentValue == Parametres.Tiers.TypePartenaire.CompagnieAssurance))
                {
                    e.EntityView.TypeDenomination = TypeDenomination.Societe;
                }
            };

            MasquerDansLesListesProperty.Changed += (sender, e) =>
            {
                e.EntityView.BeginEdit();
                e.EntityView.MontrerDansListe = !e.CurrentValue;
            };
        }

        /// <summary>
        ///  Obtient le nom de la personne associée
        /// </summary>
        [DependOn("Denomination")]
        [DependOn("Titre")]
        [DependOn("Nom")]
        public string NomComplet
        {
            get
            {
                if (!string.IsNullOrEmpty(this.Denomination))
                {
                    var nomCompletResult = this.Module.InstanceFor<TiersCFGIPBusinessDataProvider>(TiersCFGIPBusinessDataProvider.DefaultDescription).GenereNomComplet(this.Titre, this.Denomination, null);
                    if (this.CheckBusinessResult(nomCompletResult))
                    {
                        if (!string.IsNullOrEmpty(nomCompletResult.Value))
                        {
                            return nomCompletResult.Value;
                        }
                    }
                }
                else
                {
                    var nomCompletResult = this.Module.InstanceFor<TiersCFGIPBusinessDataProvider>(TiersCFGIPBusinessDataProvider.DefaultDescription).GenereNomComplet(this.Titre, this.Nom, this.Prenom);
                    if (this.CheckBusinessResult(nomCompletResult))
                    {
                        if (!string.IsNullOrEmpty(nomCompletResult.Value))
                        {
                            return nomCompletResult.Value;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Obtient une liste des types tiers autorisés
        /// </summary>
        public List<TypeDenomination> TypeTiersAutorises
        {
            get
            {
                return new List<TypeDenomination>() { TypeDenomination.Societe, TypeDenomination.Particulier };
            }
        }

        /// <summary>
        /// Obtient ou définit un SIRET
        /// </summary>
        public string Siret
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.SiretProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.SiretProperty, value);
            }
        }

        /// <summary>
        ///  Obtient ou définit une valeur indiquant si le Partenaire doit être affiché dans les listes
        /// </summary>
        public bool MasquerDansLesListes
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.MasquerDansLesListesProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.MasquerDansLesListesProperty, value);
            }
        }

        /// <summary>
        /// Obtient le type de droit lié au Tiers dans son ensemble
        /// </summary>
        [DependOn("TypePartenaire")]
        public RightType TypeTiersRightType
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Vendeur || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.OrganismeFinancement
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.CompagnieAssurance || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.SalarieEnr
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.CollectivitéExonerees || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Locataire)
                    {
                        return RightType.Update;
                    }
                }

                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Obtient le type de droit lié à l'onglet "DAS"
        /// </summary>
        [DependOn("TypePartenaire")]
        public RightType DASRightType
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Courtier
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.CompagnieAssurance
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Locataire
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.OrganismeSocialDSN
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Fournisseur
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Pratiquant
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.OrganismeRetraiteDSN
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.CommissaireAuxComptes
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.SalarieDSN
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.NonResident
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.SalarieEnr
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.CollectivitéExonerees)
                    {
                        return RightType.Update;
                    }
                }

                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Obtient l'affichage du groupe gestion EDI en fonction du type de partenaire
        /// </summary>
        [DependOn("TypePartenaire")]
        public System.Windows.Visibility RepertoireEDIVisibility
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Vendeur || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.OrganismeFinancement
                        || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Locataire)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient l'affichage du groupe 'Informations adhésion' en fonction du type de partenaire
        /// </summary>
        [DependOn("TypePartenaire")]
        public System.Windows.Visibility GroupInformationsAdhesionVisibility
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Vendeur)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient l'affichage de l'onglet 'Types de Convention'
        /// </summary>
        [DependOn("TypePartenaire")]
        public System.Windows.Visibility OngletTypeConventionVisibility
        {
            get
            {
                if (this.TypePartenaire.HasValue &&
                    (
                   this.TypePartenaire == Parametres.Tiers.TypePartenaire.Vendeur ||
                   this.TypePartenaire == Parametres.Tiers.TypePartenaire.OrganismeFinancement ||
                   this.TypePartenaire == Parametres.Tiers.TypePartenaire.CollectivitéExonerees ||
                   this.TypePartenaire == Parametres.Tiers.TypePartenaire.SalarieEnr ||
                   this.TypePartenaire == Parametres.Tiers.TypePartenaire.Locataire ||
                   this.TypePartenaire == Parametres.Tiers.TypePartenaire.CompagnieAssurance
                    ))
                {
                    return System.Windows.Visibility.Visible;
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient l'affichage du champ N° agrément (ONGLET IMMATRICULATION)
        /// </summary>
        [DependOn("TypePartenaire")]
        public System.Windows.Visibility NumeroAgrementVisibility
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Vendeur || this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.CommissaireAuxComptes)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient l'affichage du champ date d'agrément en fonction du type de partenaire
        /// </summary>
        [DependOn("TypePartenaire")]
        public System.Windows.Visibility DateAgrementVisibility
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire.Value == Parametres.Tiers.TypePartenaire.Vendeur)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient l'affichage du champ Code Banque en fonction du type de partenaire
        /// </summary>
        [DependOn("TypePartenaire")]
        public System.Windows.Visibility CodeBanqueVisibility
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire == Parametres.Tiers.TypePartenaire.OrganismeFinancement)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient l'affichage du champs Visa Fiscal en fonction du type de partenaire
        /// </summary>
        [DependOn("TypePartenaire")]
        public System.Windows.Visibility VisaFiscalVisibility
        {
            get
            {
                if (this.TypePartenaire.HasValue)
                {
                    if (this.TypePartenaire == Parametres.Tiers.TypePartenaire.OrganismeEtat)
                    {
                        return System.Windows.Visibility.Visible;
                    }
                }

                return System.Windows.Visibility.Collapsed;
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.IdProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.CodeProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public TypePartenaire? TypePartenaire
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.TypePartenaireProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.TypePartenaireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public TypeDenomination TypeDenomination
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.TypeDenominationProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.TypeDenominationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Denomination
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.DenominationProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.DenominationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Nom
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.NomProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.NomProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Prenom
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.PrenomProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.PrenomProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NomCommercial
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.NomCommercialProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.NomCommercialProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string FormeJuridique
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.FormeJuridiqueProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.FormeJuridiqueProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Siren
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.SirenProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.SirenProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NIC
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.NICProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.NICProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string RepertoireEDI
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.RepertoireEDIProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.RepertoireEDIProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? DAS2
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.DAS2Property);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.DAS2Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? MontrerDansListe
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.MontrerDansListeProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.MontrerDansListeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Profession
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.ProfessionProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.ProfessionProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Intervenant
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.IntervenantProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.IntervenantProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public CoordonneesView Coordonnees
        {
            get
            {
                return this.GetValue<CoordonneesView>(PartenaireCFGIPView.CoordonneesProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.CFGIP.General.Tiers.AdresseView Adresse
        {
            get
            {
                return this.GetValue<Lanlavik.CFGIP.General.Tiers.AdresseView>(PartenaireCFGIPView.AdresseProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public ImmatriculationPartenaireCFGIPView Immatriculation
        {
            get
            {
                return this.GetValue<ImmatriculationPartenaireCFGIPView>(PartenaireCFGIPView.ImmatriculationProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid? Titre
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.TitreProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.TitreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid EtablissementId
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.EtablissementIdProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.EtablissementIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public InformationsClientView InformationsClient
        {
            get
            {
                return this.GetValue<InformationsClientView>(PartenaireCFGIPView.InformationsClientProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.Windows.Data.ListView<PartenaireTypeConventionView> TypeConventions
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<PartenaireTypeConventionView>>(PartenaireCFGIPView.TypeConventionsProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.Windows.Data.ListView<ConventionView> Conventions
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<ConventionView>>(PartenaireCFGIPView.ConventionsProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? DateDescription
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.DateDescriptionProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.DateDescriptionProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid? PerimetreId
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.PerimetreIdProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.PerimetreIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Commentaire
        {
            get
            {
                return this.GetValue(PartenaireCFGIPView.CommentaireProperty);
            }

            set
            {
                this.SetValue(PartenaireCFGIPView.CommentaireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public IList<string> ListeNumeroCompte
        {
            get
            {
                return this.GetValue<IList<string>>(PartenaireCFGIPView.ListeNumeroCompteProperty);
            }

            set
            {
                this.SetValue<IList<string>>(PartenaireCFGIPView.ListeNumeroCompteProperty, value);
            }
        }
    }
}
