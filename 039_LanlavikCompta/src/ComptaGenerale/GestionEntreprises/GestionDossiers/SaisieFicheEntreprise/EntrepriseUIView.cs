namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    #region usings
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml.Serialization;
    using Lanlavik;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.CFGIP.General.Parametres;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using AdresseView = Lanlavik.CFGIP.General.Tiers.AdresseView;
    using Lanlavik.CFGIP.General.Rules;
    using Lanlavik.CFGIP.General.Rules.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Progiciel.UI;
    using Lanlavik.Progiciel.Data.PostalAddress;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Data.Internal;
    using Lanlavik.Compta.Common.UIEntities;
    using Lanlavik.EInvoicing.UIEntities;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities;
    using System.Windows.Forms;
    using Lanlavik.Data.Internal;
    using System.Reflection;
    #endregion
    
    public class EntrepriseUIView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.EntrepriseUI>
    {
        #region Constructors

public EntrepriseUIView()
{
ReferencesBancairesEntrepriseUIView.IcsProperty.Changing += IcsProperty_Changing;
FiscaliteEntrepriseUIView.EstSoumisISProperty.Changing += EstSoumisISProperty_Changing;
CoordonneeBancaireView.CoordonneeBancaireViewInstance.SetDefaultValues += CoordonneeBancaireViewInstance_SetDefaultValues;
ListePartenaireProperty.PreviewAddItem += ListePartenaireProperty_PreviewAddItem;
IdentificationEntrepriseUIView.DenominationProperty.Changed += DenominationProperty_Changed;
IdentificationEntrepriseUIView.TitreProperty.Changed += TitreProperty_Changed;
IdentificationEntrepriseUIView.NomProperty.Changed += NomProperty_Changed;
IdentificationEntrepriseUIView.PrenomProperty.Changed += PrenomProperty_Changed;
EtablissementEntrepriseUIView.EtablissementEntrepriseUIViewInstance.Initialized += EtablissementEntrepriseUIViewInstance_Initialized;
EtablissementEntrepriseUIView.EstSiegeSocialProperty.Changed += EstSiegeSocialProperty_Changed;
EtablissementEntrepriseUIView.EstPrincipalProperty.Changed += EstPrincipalProperty_Changed;
EtablissementEntrepriseUIView.TypeAdresseCorrespondanceProperty.Changed += TypeAdresseCorrespondanceProperty_Changed;
InfosJuridiquesUIView.InfosJuridiquesUIViewInstance.Initialized += InfosJuridiquesUIViewInstance_Initialized;
}
#endregion
#region Initialized
void InfosJuridiquesUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<InfosJuridiquesUI, InfosJuridiquesUIView> e)
{
e.EntityView.DonneesSocieteRightType = ((Identification != null) && (Identification.TypeEntreprise == TypeDenomination.Societe)) ? RightType.Update : RightType.Hidden;
e.EntityView.MettreAJourLibellesSaisie(Identification?.TypeEntreprise);
}
void EstPrincipalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, bool?> e)
{
          if (e.CurrentValue.HasValue && e.CurrentValue.Value)
          {
            e.EntityView.RecopieDonneesImmatriculationEntreprise(this);
            return;
          }
          // Si l'établissement n'est pas principal on vide les informations 
          // concernant l'activité
          e.EntityView.CodeAPE = null;
          e.EntityView.LibelleActivite = null;
          e.EntityView.NIC = null;
}
void EstSiegeSocialProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, bool?> e)
{
          if (e.CurrentValue.HasValue && e.CurrentValue.Value)
          {
            e.EntityView.RecopieDonneesCoordonneesEntreprise(this);
            return;
          }

          // Si l'établissement n'est pas le siège social on vide les informations 
          // concernant la dénomination de l'établissement
          e.EntityView.Denomination = null;
            // et les informations de contacts
            e.EntityView.NomCommercial = null;
            e.EntityView.DateCreation = null;
            e.EntityView.DateCessation = null;
            e.EntityView.TelephoneFixe = null;
            e.EntityView.TelephonePortable = null;
            e.EntityView.Fax = null;
            e.EntityView.Email = null;
            e.EntityView.SiteWeb = null;
            if(!e.EntityView.Adresse.IsEditing) e.EntityView.Adresse.BeginEdit();
            e.EntityView.Adresse.Pays = Lanlavik.Data.EnumHelper.GetDataValue(Lanlavik.Progiciel.Data.PostalAddress.TargetCountries.France);
            e.EntityView.Adresse.LibelleAdresse = null;
                  e.EntityView.Adresse.Complement = null;
            e.EntityView.Adresse.Departement = null;
            e.EntityView.Adresse.CodePostal = Lanlavik.Data.EnumHelper.GetDataValue(Lanlavik.Progiciel.Data.PostalAddress.TargetCountries.France);
            e.EntityView.Adresse.Commune = null;
            e.EntityView.Adresse.CodeInseeCommune = null;
            e.EntityView.Adresse.Departement = null;
            e.EntityView.Adresse.Province = null;
            e.EntityView.Adresse.BoitePostale = null;
            e.EntityView.Adresse.CodePostalBureauDistrib = null;
            e.EntityView.Adresse.CommuneBureauDistrib = null;
                  e.EntityView.Adresse.Cedex = null;
}
void EtablissementEntrepriseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView> e)
{
            e.EntityView.Siren = this.Immatriculation?.Siren;
}
void ListePartenaireProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<PartenaireEntrepriseUIView> e)
{
            Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire? typePartenaire = e.NewItem.Identification.TypePartenaire;
            if (typePartenaire == Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire.Expert ||
              typePartenaire == Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire.Mandant ||
              typePartenaire == Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire.Tiers)
              {
                  foreach (PartenaireEntrepriseUIView partenaire in e.ListView)
                  {
                      typePartenaire = partenaire.Identification.TypePartenaire;
                      if (typePartenaire == e.NewItem.Identification.TypePartenaire)
                      {
                          DialogBox.ShowMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntreprisePartenaireControl.AjoutPartenaireMemeType", partenaire.Identification.TypePartenaire, partenaire.Identification.Code)), MessageBoxButton.OK);
                          e.Handled = true;
                      }
                  }
              }
}
void CoordonneeBancaireViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
{
            if (Identification.TypeEntreprise != TypeDenomination.Societe)
            {
              var titre = String.Empty;
              BusinessResult<string> result;

              if (Identification.Titre != null)
              {
                BusinessResult businessResultTitre = new BusinessResult();
                Titre titreUI = e.EntityView.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre { Id = (Guid)(Identification.Titre) }, out businessResultTitre);
                if (e.EntityView.CheckBusinessResult(businessResultTitre) && titreUI != null)
                {
                  titre = titreUI.LibelleListe;
                }
              }

              TiersRules tiersRules = new TiersRules();
              result = tiersRules.GenereNomComplet(titre, Identification.Nom, Identification.Prenom);
              if (e.EntityView.CheckBusinessResult(result) && !string.IsNullOrWhiteSpace(result.Value))
              {
                e.NewEntity.Titulaire = result.Value;
              }
            }
            else
            {
              e.NewEntity.Titulaire = Identification.Denomination;
            }
            e.NewEntity.Pays = Identification.AdresseSiegeSocial.Pays.ToUpper(CultureInfo.CurrentUICulture);
}
void IcsProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView, string> e)
{
          if (e.ProposedValue.Length >= 2)
          {
            string pays = e.ProposedValue.Substring(0, 2);
            if ((String.Compare(pays, "FR", StringComparison.OrdinalIgnoreCase) == 0) && e.ProposedValue.Length != 13)
            {
              e.EntityView.CheckBusinessError<string>(() => e.EntityView.Ics, COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.IcsIncomplet"));
              return;
            }
            
            if (!String.Equals(pays.ToUpper(CultureInfo.CurrentUICulture), Identification.AdresseSiegeSocial.Pays.ToUpper(CultureInfo.CurrentUICulture)))
            {
              e.EntityView.CheckBusinessWarning<string>(() => e.EntityView.Ics, COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CodeIsoIncorrect"), Identification.AdresseSiegeSocial.Pays.ToUpper(CultureInfo.CurrentUICulture));
            }
          }
}
void EstSoumisISProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView, bool?> e)
{
          if (e.ProposedValue.HasValue)
          {
            if (e.ProposedValue.Value && this.Identification.TypeEntreprise == TypeDenomination.EntrepriseIndividuelle && string.Compare(this.Identification.CategorieJuridique, "1900", StringComparison.CurrentCulture) != 0)
            {
              e.BusinessResult.AddWarning(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.SoumisISIncoherentJuridique");
            }
          }
}
#endregion
#region Custom code
[DependOn("ListeAssocie.FilteredCount")]
public RightType AssocieImmatriculationRightType => (ListeAssocie.FilteredCount > 0) ? RightType.Update : RightType.Hidden;
[DependOn("ListeAssocie.FilteredCount")]
public RightType AssocieModificationRightType => (ListeAssocie.FilteredCount > 0) ? RightType.Update : RightType.ReadOnly;
[DependOn("ListeFilialeEtParticipation.FilteredCount")]
public RightType ParticipationModificationRightType => (ListeFilialeEtParticipation.FilteredCount > 0) ? RightType.Update : RightType.ReadOnly;

private void MiseAJourLibelleDossierComptable(Guid? idTitre, string nom, string prenom)
        {
            if (Identification == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(Comptabilite.LibelleDossierTortalia))
            {
                MiseAJourLibelleComptable();
                return;
            }

            BusinessResult<string> libelleCompta = GenereNomComplet(idTitre, nom, prenom);
            if (CheckBusinessResult(libelleCompta) && libelleCompta.Value.Equals(Comptabilite.LibelleDossierTortalia))
            {
                MiseAJourLibelleComptable();
            }
        }

        private void MiseAJourLibelleComptable()
        {
            BusinessResult<string> libelleCompta = null;
            if (Identification.TypeEntreprise < TypeDenomination.Societe)
            {
                libelleCompta = GenereNomComplet(Identification.Titre, Identification.Nom, Identification.Prenom);
            }
            else
            {
                libelleCompta = GenereNomComplet(Identification.Titre, Identification.Denomination, string.Empty);
            }

            CheckBusinessResult(libelleCompta);

            // La mise à jour du libellé comptable ne doit pas invalider l'entité. Les modifications effectuées ici par le service ne doivent pas être prises en compte
            if (!Comptabilite.IsEditing) Comptabilite.BeginEdit();
            Comptabilite.LibelleDossierTortalia = libelleCompta.Value;
        }

        public BusinessResult<string> GenereNomComplet(Guid? titre, string nom, string prenom)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            BusinessResult businessResultTitre;
            Titre titreUI = new Titre();
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(titre))
            {
                titreUI = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre { Id = (Guid)(titre) }, out businessResultTitre);
                result.Merge(businessResultTitre);
            }

            TiersRules tiersRules = new TiersRules();
            BusinessResult<string> resultat = new BusinessResult<string>();
            if (result.IsSuccess && titreUI != null)
            {
                resultat = tiersRules.GenereNomComplet(titreUI.LibelleListe, nom, prenom);
            }
            else
            {
                resultat = tiersRules.GenereNomComplet(string.Empty, nom, prenom);
            }

            result.Merge(resultat);
            result.Value = resultat.Value;

            return result;
        }

        private void DenominationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, string> e)
        {
            MiseAJourLibelleDossierComptable(e.EntityView.Titre, e.OldValue, string.Empty);
        }

        private void TitreProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, Guid?> e)
        {
            if (e.EntityView.TypeEntreprise < TypeDenomination.Societe)
            {
                MiseAJourLibelleDossierComptable(e.OldValue, e.EntityView.Nom, e.EntityView.Prenom);
            }
            else
            {
                MiseAJourLibelleDossierComptable(e.OldValue, e.EntityView.Denomination, string.Empty);
            }
        }

        private void NomProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, string> e)
        {
            MiseAJourLibelleDossierComptable(e.EntityView.Titre, e.OldValue, e.EntityView.Prenom);
        }

        private void PrenomProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, string> e)
        {
          MiseAJourLibelleDossierComptable(e.EntityView.Titre, e.EntityView.Nom, e.OldValue);
        }      
    
        private void TypeAdresseCorrespondanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EtablissementEntrepriseUI, EtablissementEntrepriseUIView, TypeAdresseCorrespondance?> e)
        {
            switch (e.CurrentValue)
            {
                case TypeAdresseCorrespondance.Associe:
                
                    LookupHelper lHelper = LookupHelper.CreateHelper(e.EntityView.Module);
                    lHelper.KindId = "CO.ComptaGenerale.Associe"; 
                    lHelper.IsMultiSelection = false;
                    List<Guid> listeIdentificationseleccionnees = (List<Guid>)lHelper.Show();
                    if (!listeIdentificationseleccionnees.IsNullOrEmpty())
                    {
                          e.EntityView.IdAssocieAdresseCorrespondance = (Guid?)listeIdentificationseleccionnees[0];
                    }
                    break;
                case TypeAdresseCorrespondance.Autre:
                    ViderAdresseUIView(e.EntityView.AdresseCorrespondance);
                    e.EntityView.IdAssocieAdresseCorrespondance = null;
                    break;
                case TypeAdresseCorrespondance.IdemAdrSiegeSocial:
                    CopieAdresseUIView(Identification.AdresseSiegeSocial, e.EntityView.AdresseCorrespondance);
                    e.EntityView.IdAssocieAdresseCorrespondance = null;
                    break;
            }
        }

private static void CopieAdresseUIView(AdresseView source, AdresseView destination)
        {
            destination.BeginEdit();

            destination.BoitePostale = source.BoitePostale;
            destination.Cedex = source.Cedex;
            destination.CodeInseeCommune = source.CodeInseeCommune;
            destination.CodePostal = source.CodePostal;
            destination.IdCodePostal = source.IdCodePostal;
            destination.CodePostalBureauDistrib = source.CodePostalBureauDistrib;
            destination.Commune = source.Commune;
            destination.CommuneBureauDistrib = source.CommuneBureauDistrib;
            destination.Complement = source.Complement;
            destination.Departement = source.Departement;
            destination.Id = source.Id;
            destination.LibelleAdresse = source.LibelleAdresse;
            destination.Pays = source.Pays;
            destination.Province = source.Province;
            destination.IdVille = source.IdVille;
            destination.ComplementIdVille = source.ComplementIdVille;
            destination.ComplementIdCodePostal = source.ComplementIdCodePostal;
            destination.ProvinceId = source.ProvinceId;
        }

      private static void ViderAdresseUIView(AdresseView adresse)
        {
            adresse.BeginEdit();

            adresse.BoitePostale = string.Empty;
            adresse.Cedex = string.Empty;
            adresse.CodeInseeCommune = string.Empty;
            adresse.CodePostal = string.Empty;
            adresse.IdCodePostal = string.Empty;
            adresse.CodePostalBureauDistrib = string.Empty;
            adresse.Commune = string.Empty;
            adresse.CommuneBureauDistrib = string.Empty;
            adresse.Complement = string.Empty;
            adresse.Departement = string.Empty;
            adresse.Id = Guid.Empty;
            adresse.LibelleAdresse = string.Empty;
            adresse.Pays = string.Empty;
            adresse.Province = string.Empty;
            adresse.IdVille = String.Empty; 
            adresse.ComplementIdVille = string.Empty;
            adresse.ComplementIdCodePostal = string.Empty;
            adresse.ProvinceId = string.Empty;
        }
#endregion
#region Generated code
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IdentificationEntrepriseUIView Identification
        {
            get { return GetValue<IdentificationEntrepriseUIView>(IdentificationProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ImmatriculationEntrepriseUIView Immatriculation
        {
            get { return GetValue<ImmatriculationEntrepriseUIView>(ImmatriculationProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ComptabiliteEntrepriseUIView Comptabilite
        {
            get { return GetValue<ComptabiliteEntrepriseUIView>(ComptabiliteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FiscaliteEntrepriseUIView Fiscalite
        {
            get { return GetValue<FiscaliteEntrepriseUIView>(FiscaliteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TvaEntrepriseUIView Tva
        {
            get { return GetValue<TvaEntrepriseUIView>(TvaProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<AssocieUIView> ListeAssocie
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<AssocieUIView>>(ListeAssocieProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<PartenaireEntrepriseUIView> ListePartenaire
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<PartenaireEntrepriseUIView>>(ListePartenaireProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ReferencesBancairesEntrepriseUIView ReferencesBancaires
        {
            get { return GetValue<ReferencesBancairesEntrepriseUIView>(ReferencesBancairesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public LogosTiersView Images
        {
            get { return GetValue<LogosTiersView>(ImagesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<EtablissementEntrepriseUIView> ListeEtablissement
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<EtablissementEntrepriseUIView>>(ListeEtablissementProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<FilialeEtParticipationEntrepriseUIView> ListeFilialeEtParticipation
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<FilialeEtParticipationEntrepriseUIView>>(ListeFilialeEtParticipationProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfosJuridiquesUIView InfosJuridiques
        {
            get { return GetValue<InfosJuridiquesUIView>(InfosJuridiquesProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView PlateformeInfosEntreprise
        {
            get { return GetValue<Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView>(PlateformeInfosEntrepriseProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EntrepriseUI, EntrepriseUIView> EntrepriseUIViewInstance = new EntityInstanceProperty<EntrepriseUI, EntrepriseUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseUI, EntrepriseUIView, Guid> IdProperty = new EntityValueProperty<EntrepriseUI, EntrepriseUIView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseUI, EntrepriseUIView, string> CodeProperty = new EntityValueProperty<EntrepriseUI, EntrepriseUIView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, IdentificationEntrepriseUI, IdentificationEntrepriseUIView> IdentificationProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, IdentificationEntrepriseUI, IdentificationEntrepriseUIView>("Identification");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView> ImmatriculationProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView>("Immatriculation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView> ComptabiliteProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, ComptabiliteEntrepriseUI, ComptabiliteEntrepriseUIView>("Comptabilite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView> FiscaliteProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, FiscaliteEntrepriseUI, FiscaliteEntrepriseUIView>("Fiscalite");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, TvaEntrepriseUI, TvaEntrepriseUIView> TvaProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, TvaEntrepriseUI, TvaEntrepriseUIView>("Tva");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EntrepriseUI, EntrepriseUIView, AssocieUI, AssocieUIView> ListeAssocieProperty = new EntityListProperty<EntrepriseUI, EntrepriseUIView, AssocieUI, AssocieUIView>("ListeAssocie");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EntrepriseUI, EntrepriseUIView, PartenaireEntrepriseUI, PartenaireEntrepriseUIView> ListePartenaireProperty = new EntityListProperty<EntrepriseUI, EntrepriseUIView, PartenaireEntrepriseUI, PartenaireEntrepriseUIView>("ListePartenaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView> ReferencesBancairesProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, ReferencesBancairesEntrepriseUI, ReferencesBancairesEntrepriseUIView>("ReferencesBancaires");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, LogosTiers, LogosTiersView> ImagesProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, LogosTiers, LogosTiersView>("Images");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EntrepriseUI, EntrepriseUIView, EtablissementEntrepriseUI, EtablissementEntrepriseUIView> ListeEtablissementProperty = new EntityListProperty<EntrepriseUI, EntrepriseUIView, EtablissementEntrepriseUI, EtablissementEntrepriseUIView>("ListeEtablissement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EntrepriseUI, EntrepriseUIView, FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView> ListeFilialeEtParticipationProperty = new EntityListProperty<EntrepriseUI, EntrepriseUIView, FilialeEtParticipationEntrepriseUI, FilialeEtParticipationEntrepriseUIView>("ListeFilialeEtParticipation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, InfosJuridiquesUI, InfosJuridiquesUIView> InfosJuridiquesProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, InfosJuridiquesUI, InfosJuridiquesUIView>("InfosJuridiques");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView> PlateformeInfosEntrepriseProperty = new EntityReferenceProperty<EntrepriseUI, EntrepriseUIView, PlateformeInfosEntrepriseUI, Lanlavik.EInvoicing.UI.PlateformeInfosEntrepriseUIView>("PlateformeInfosEntreprise");
#endregion
    }
}
