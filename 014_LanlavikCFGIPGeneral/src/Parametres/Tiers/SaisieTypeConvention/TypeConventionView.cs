using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConvention
{
    public class TypeConventionView : EntityViewBase<TypeConvention>
    {
        #region Membres statiques

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, Guid> IdProperty = new EntityValueProperty<TypeConvention, TypeConventionView, Guid>(@"Id");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, Guid?> PartenaireEDIIdProperty = new EntityValueProperty<TypeConvention, TypeConventionView, Guid?>(@"PartenaireEDIId");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, Guid?> TiersDeclarantIdProperty = new EntityValueProperty<TypeConvention, TypeConventionView, Guid?>(@"TiersDeclarantId");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, Guid?> EmetteurIdProperty = new EntityValueProperty<TypeConvention, TypeConventionView, Guid?>(@"EmetteurId");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, TypeFlux> TypeFluxProperty = new EntityValueProperty<TypeConvention, TypeConventionView, TypeFlux>(@"TypeFlux");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, string> CodeProperty = new EntityValueProperty<TypeConvention, TypeConventionView, string>(@"Code");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, string> LibelleProperty = new EntityValueProperty<TypeConvention, TypeConventionView, string>(@"Libelle");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, DateTime?> DateDebutProperty = new EntityValueProperty<TypeConvention, TypeConventionView, DateTime?>(@"DateDebut");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityValueProperty<TypeConvention, TypeConventionView, DateTime?> DateFinProperty = new EntityValueProperty<TypeConvention, TypeConventionView, DateTime?>(@"DateFin");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityListProperty<TypeConvention, TypeConventionView, TypeConventionFormatEDI, TypeConventionFormatEDIView> ListeFormatEDIProperty = new EntityListProperty<TypeConvention, TypeConventionView, TypeConventionFormatEDI, TypeConventionFormatEDIView>(@"ListeFormatEDI");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static readonly EntityListProperty<TypeConvention, TypeConventionView, TypeConventionTypePartenaire, TypeConventionTypePartenaireView> ListeTypePartenaireProperty = new EntityListProperty<TypeConvention, TypeConventionView, TypeConventionTypePartenaire, TypeConventionTypePartenaireView>(@"ListeTypePartenaire");
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public static new readonly EntityInstanceProperty<TypeConvention, TypeConventionView> TypeConventionViewInstance = new EntityInstanceProperty<TypeConvention, TypeConventionView>();

        static TypeConventionView()
        {
            TypeConventionViewInstance.SetDefaultValues += TypeConventionViewInstance_SetDefaultValues;
            TypeConventionViewInstance.Validating += TypeConventionViewInstance_Validating;

            CodeProperty.Changing += CodeProperty_Changing;
            CodeProperty.MaxLength = 10;
            CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            CodeProperty.FilterCharMode = FilterCharMode.Authorized;
            CodeProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";

            LibelleProperty.MaxLength = 30;

            DateDebutProperty.Changing += DateDebutProperty_Changing;
            DateFinProperty.Changing += DateFinProperty_Changing;
        }

        private static void TypeConventionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TypeConvention, TypeConventionView> e)
        {
            if (string.IsNullOrEmpty(e.EntityView.Code))
            {
                e.BusinessResult.AddError(() => e.EntityView.Code, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurCodeVide");
            }
            if (string.IsNullOrEmpty(e.EntityView.Libelle))
            {
                e.BusinessResult.AddError(() => e.EntityView.Libelle, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurLibelleVide");
            }

            if (!e.EntityView.ListeFormatEDI.IsNullOrEmpty())
            {
                if (e.EntityView.EstTiersDeclarantSaisissable())
                {
                    bool estPresentFormatTransitGT = e.EntityView.ListeFormatEDI.Where(format => format.FormatEDI == FormatEDI.TransitGT).Any();
                    if (e.EntityView.TiersDeclarantId.IsNullOrEmpty() && !(e.EntityView.ListeFormatEDI.Count() == 1 && estPresentFormatTransitGT))
                    {
                        e.BusinessResult.AddError(() => e.EntityView.TiersDeclarantId, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurTiersDeclarantObligatoire");
                    }
                }
                else
                {
                    //Si elle ne peut pas être saisie, son contenu est effacé afin d'éviter de laisser traiter un pseudo-tiers-déclarant venant d'une saisie antérieure
                    if (e.EntityView.ListeFormatEDI.Where(format => format.FormatEDI == FormatEDI.Sprint_40 && !e.EntityView.TiersDeclarantId.IsNullOrEmpty()).Any())
                    {
                        e.EntityView.TiersDeclarantId = null;
                    }
                }
            
                if (e.EntityView.ListeFormatEDI.Where(format => format.FormatEDI != FormatEDI.TransitGT && format.FormatEDI != FormatEDI.Sprint_40 && format.FormatEDI != FormatEDI.SprintFT && format.FormatEDI != FormatEDI.CSV_SIADE && format.FormatEDI != FormatEDI.Esabora).Any() && e.EntityView.PartenaireEDIId.IsNullOrEmpty())
                {
                    e.BusinessResult.AddError(() => e.EntityView.PartenaireEDIId, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurPartenaireEDIObligatoire");
                }
                if (e.EntityView.ListeFormatEDI.Where(format => format.FormatEDI != FormatEDI.TransitGT && format.FormatEDI != FormatEDI.Sprint_40 &&format.FormatEDI != FormatEDI.SprintFT && format.FormatEDI != FormatEDI.CSV_SIADE && format.FormatEDI != FormatEDI.Esabora).Any() && e.EntityView.EmetteurId.IsNullOrEmpty())
                {
                    e.BusinessResult.AddError(() => e.EntityView.EmetteurId, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurEmetteurObligatoire");
                }
            }
        }

        private static void DateFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeConvention, TypeConventionView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue &&
                e.EntityView.UpdatingEntity.DateDebut.HasValue &&
                e.ProposedValue < e.EntityView.UpdatingEntity.DateDebut)
            {
                e.BusinessResult.AddError(() => e.ProposedValue, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurDate");
            }
        }

        private static void DateDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeConvention, TypeConventionView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue &&
                e.EntityView.UpdatingEntity.DateFin.HasValue &&
                e.ProposedValue > e.EntityView.UpdatingEntity.DateFin)
            {
                e.BusinessResult.AddError(() => e.ProposedValue, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurDate");
            }
        }

        private static void TypeConventionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TypeConvention, TypeConventionView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.ListeFormatEDI = new List<TypeConventionFormatEDI>();
            e.NewEntity.ListeTypePartenaire = new List<TypeConventionTypePartenaire>();
            e.NewEntity.TypeFlux = TypeFlux.EnvoiEDI;
        }

        private static void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeConvention, TypeConventionView, string> e)
        {
            var result = ServiceProviderHelper<IParametresTiersService>.Instance.ExisteCodeTypeConvention(e.ProposedValue);
            if (e.EntityView.CheckBusinessResult(result))
            {
                if (result.Value)
                {
                    e.BusinessResult.AddError(BusinessErrorKindsCFGIP.DejaUtilise, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.ErreurCodeExistant");
                }
            }
        }

        private void FormatEDIProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeConventionFormatEDI, TypeConventionFormatEDIView, FormatEDI?> e)
        {
            if (ListeFormatEDI == null || !ListeFormatEDI.Contains(e.EntityView))
            {
                return;
            }
            if (e.ProposedValue != null)
            {
                foreach (TypeConventionFormatEDIView format in ListeFormatEDI)
                {
                    if (format.FormatEDI == e.ProposedValue)
                    {
                        e.BusinessResult.AddError(() => e.ProposedValue, BusinessErrorKindsCFGIP.DejaUtilise, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.FormatEDIDejaPresent");
                    }
                }
            }
            else
            {
                e.CancelValue = true;
            }
        }

        private void TypePartenaireProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<TypeConventionTypePartenaire, TypeConventionTypePartenaireView, TypePartenaire?> e)
        {
            if (ListeTypePartenaire == null || !ListeTypePartenaire.Contains(e.EntityView))
            {
                return;
            }
            if (e.ProposedValue != null)
            {
                foreach (TypeConventionTypePartenaireView typePartenaire in ListeTypePartenaire)
                {
                    if (typePartenaire.TypePartenaire == e.ProposedValue)
                    {
                        e.BusinessResult.AddError(() => e.ProposedValue, BusinessErrorKindsCFGIP.DejaUtilise, "CFGIP.General.Parametres.Tiers.SaisieTypeConventionForm.TypePartenaireDejaPresent");
                    }
                }
            }
            else
            {
                e.CancelValue = true;
            }
        }

        #endregion
        #region Constructeur

        public TypeConventionView()
        {
            ListeFormatEDIProperty.AddItem += ListeFormatEDIProperty_AddItem;
            ListeFormatEDIProperty.DeleteItems += ListeFormatEDIProperty_DeleteItems;
            ListeFormatEDIProperty.InsertItem += ListeFormatEDIProperty_InsertItem;

            PartenairesLookupModule.LookupEvents[EmetteurIdProperty].Initialize += LookupEventsManager_EmetteurId;
            PartenairesLookupModule.LookupEvents[PartenaireEDIIdProperty].Initialize += LookupEventsManager_PartenaireEDIId;
            PartenairesLookupModule.LookupEvents[TiersDeclarantIdProperty].Initialize += LookupEventsManager_TiersDeclarantId;

            //Le règle de saisissabilité du tiers-déclarant par l'utilisateur est :
            //dès qu'un type d'EDI dont le format ne peut pas avoir de signature numérique est sélectionné
            //ou bien si aucun format Sprint_40 n'est sélectionné

            TypeConventionTypePartenaireView.TypePartenaireProperty.Changing += TypePartenaireProperty_Changing;
            TypeConventionFormatEDIView.FormatEDIProperty.Changing += FormatEDIProperty_Changing;
            
        }

        private void LookupEventsManager_TiersDeclarantId(object sender, InitializeLookupModuleEventArgs<PartenairesParams> e)
        {
            e.Params.TypePartenaire = TypePartenaire.CEC;
            e.Params.TypePartenaireModifiableRightType = RightType.ReadOnly;
        }

        private void LookupEventsManager_PartenaireEDIId(object sender, InitializeLookupModuleEventArgs<PartenairesParams> e)
        {
            e.Params.TypePartenaire = TypePartenaire.EDIProvider;
            e.Params.TypePartenaireModifiableRightType = RightType.ReadOnly;
        }

        private void LookupEventsManager_EmetteurId(object sender, InitializeLookupModuleEventArgs<PartenairesParams> e)
        {
            e.Params.TypePartenaire = TypePartenaire.EMETT;
            e.Params.TypePartenaireModifiableRightType = RightType.ReadOnly;
        }

        private void ListeFormatEDIProperty_InsertItem(object sender, InsertItemEventArgs<TypeConventionFormatEDIView> e)
        {
            ModifierTiersDeclarant();
        }

        private void ListeFormatEDIProperty_DeleteItems(object sender, DeleteItemsEventArgs<TypeConventionFormatEDIView> e)
        {
            ModifierTiersDeclarant();
        }

        private void ListeFormatEDIProperty_AddItem(object sender, AddItemEventArgs<TypeConventionFormatEDIView> e)
        {
            ModifierTiersDeclarant();
        }

        #endregion

        #region Autres Propriétes

        /// <summary>
        /// Obtient la liste des formats autorisés
        /// </summary>
        [DependOn("ListeFormatEDI[AnyItems].FormatEDI")]
        public string ListeFormatAutorise
        {
            get
            {
                string liste = null;

                if (!ListeFormatEDI.IsNullOrEmpty())
                {
                    // Format renvoyé: "TransitGT ; SprintFT"
                    List<string> listeFormat = new List<string>();

                    foreach (TypeConventionFormatEDIView parametreFormatEdi in ListeFormatEDI)
                    {
                        if (parametreFormatEdi.FormatEDI != null)
                        {
                            listeFormat.Add(parametreFormatEdi.FormatEDI.Value.GetResourceString());
                        }
                    }
                    return string.Join(" ; ", listeFormat);
                }
                return liste;
            }
        }

        /// <summary>
        /// Obtient le niveau des droits du Tiers déclarant selon les contraintes d'affichage
        /// </summary>
        [DependOn("ListeFormatEDI[AnyItems].FormatEDI")]
        public RightType TiersDeclarantRightType
        {
            get
            {
                if(!EstTiersDeclarantSaisissable())
                {
                    return RightType.ReadOnly;                   
                }
                return RightType.Update;
            }
        }
        /// <summary>
        /// Obtient la dénomination du partenaire EDI
        /// </summary>
        [DependOn("PartenaireEDIId")]
        public string DenominationPartenaireEDI
        {
            get
            {
                var mkDenomination = new StringBuilder();
                if (this != null && !PartenaireEDIId.IsNullOrEmpty())
                {
                    var result = Module.InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(PartenaireEDIId.Value);
                    if (CheckBusinessResult(result)
                        && result.Value != null)
                    {
                        if (result.Value.TypeDenomination == TypeDenomination.Societe)
                        {
                            if (!string.IsNullOrEmpty(result.Value.Denomination))
                            {
                                mkDenomination.Append(result.Value.Denomination);
                            }
                        }
                        else if (result.Value.TypeDenomination == TypeDenomination.Particulier)
                        {
                            if (!string.IsNullOrEmpty(result.Value.Nom))
                            {
                                mkDenomination.Append(result.Value.Nom);
                            }
                            if (!string.IsNullOrEmpty(result.Value.Prenom))
                            {
                                mkDenomination.Append(@" " + result.Value.Prenom);
                            }
                        }
                    }
                }
                return mkDenomination.ToString();
            }

        }

        /// <summary>
        /// Obtient l'adresse du Tiers déclarant pour IdTiersReleve
        /// </summary>
        [DependOn("TiersDeclarantId")]
        public string AdresseTiersDeclarant
        {
            get
            {
                var adresseTiers = string.Empty;

                if (this != null && !TiersDeclarantId.IsNullOrEmpty())
                {
                    var result = Module.InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(TiersDeclarantId.Value);
                    if (CheckBusinessResult(result)
                        && result.Value != null
                        && result.Value.Adresse != null)
                    {
                        adresseTiers = CreerMiseEnFormeAdresse(result.Value);
                    }

                }

                return adresseTiers;
            }
        }

        /// <summary>
        /// Obtient l'adresse du partenaire EDI pour IdDestinataire
        /// </summary>
        [DependOn("PartenaireEDIId")]
        public string AdressePartenaireEDI
        {
            get
            {
                var adresse = string.Empty;
                if (this != null && !PartenaireEDIId.IsNullOrEmpty())
                {
                    var result = Module.InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(PartenaireEDIId.Value);
                    if (CheckBusinessResult(result)
                        && result.Value != null
                        && result.Value.Adresse != null)
                    {
                        adresse = CreerMiseEnFormeAdresse(result.Value);
                    }
                }
                return adresse;
            }
        }

        /// <summary>
        /// Obtient l'adresse de l'Emetteur pour IdProducteur
        /// </summary>
        [DependOn("EmetteurId")]
        public string AdresseEmetteur
        {
            get
            {
                var adresse = string.Empty;
                if (this != null && !EmetteurId.IsNullOrEmpty())
                {
                    var result = Module.InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(EmetteurId.Value);
                    if (CheckBusinessResult(result)
                        && result.Value != null
                        && result.Value.Adresse != null)
                    {
                        adresse = CreerMiseEnFormeAdresse(result.Value);
                    }
                }
                return adresse;
            }
        }

        /// <summary>
        /// Crée la mise en forme de l'adresse
        /// </summary>
        /// <param name="partenaire">Partenaire dont on veut créer l'adresse</param>
        /// <returns>Adresse créée</returns>
        private string CreerMiseEnFormeAdresse(PartenaireCFGIP partenaire)
        {
            var mkAdresse = new StringBuilder();

            if(partenaire != null && partenaire.Adresse != null)
            {
                // Mise à jour de la denomination avec le titre
                if (!partenaire.Titre.IsNullOrEmpty())
                {
                    var resultTitre = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(
                        new Titre { Id = partenaire.Titre.Value });
                    if (CheckBusinessResult(resultTitre)
                        && resultTitre.Value != null)
                    {
                        mkAdresse.Append(resultTitre.Value.Libelle);
                    }
                }

                // Mise à jour de la dénomination selon le r-s et le nom - prénom
                if (partenaire.TypeDenomination == TypeDenomination.Societe)
                {
                    if (!string.IsNullOrEmpty(partenaire.Denomination))
                    {
                        mkAdresse.Append(" " + partenaire.Denomination);
                    }
                }
                else if (partenaire.TypeDenomination == TypeDenomination.Particulier)
                {
                    if (!string.IsNullOrEmpty(partenaire.Nom))
                    {
                        mkAdresse.Append(partenaire.Nom);
                    }
                    if (!string.IsNullOrEmpty(partenaire.Prenom))
                    {
                        mkAdresse.Append(@" " + partenaire.Prenom);
                    }
                }

                if (!string.IsNullOrEmpty(partenaire.Adresse.LibelleAdresse))
                {
                    mkAdresse.Append(@", " + partenaire.Adresse.LibelleAdresse.Replace("\r\n", @" ").Trim());
                }
                if (!string.IsNullOrEmpty(partenaire.Adresse.CodePostal))
                {
                    mkAdresse.Append(@", " + partenaire.Adresse.CodePostal);
                }
                if (!string.IsNullOrEmpty(partenaire.Adresse.Commune))
                {
                    mkAdresse.Append(@" " + partenaire.Adresse.Commune);
                }
            }

            return mkAdresse.ToString();
        }

        /// <summary>
        /// Indique si le Tiers-Déclarant final est saissable ou non
        /// </summary>
        /// <returns>true si le Tiers-Déclarant peut être saisi</returns>
        private bool EstTiersDeclarantSaisissable()
        {
            //si quel que soit le format sélectionné, il ne peut pas avoir de signature numérique
            if(ListeFormatEDI.IsNullOrEmpty() || ListeFormatEDI.Where(format => format.FormatEDI.HasValue && format.FormatEDI != FormatEDI.TransitGT && format.FormatEDI != FormatEDI.Sprint_40 && format.FormatEDI != FormatEDI.SprintFT && format.FormatEDI != FormatEDI.CSV_SIADE && format.FormatEDI != FormatEDI.Esabora).Any())
            {
                return true;
            }
            else
            {
                //Si un format Sprint_40 est sélectionné, le tiers déclarant n'est pas saisissable
                if (ListeFormatEDI.Where(format => format.FormatEDI == FormatEDI.Sprint_40).Any())
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Indique si le Tiers-Déclarant final est modifiable ou en lecture seule et remet à null sa valeur en cas de mise en lecture seule
        /// </summary>
        private void ModifierTiersDeclarant()
        {
            if (!EstTiersDeclarantSaisissable())
            {
                TiersDeclarantId = null;
            }
        } 
        #endregion

        #region Propriétés

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public Guid? PartenaireEDIId
        {
            get { return GetValue<Guid?>(PartenaireEDIIdProperty); }
            set { SetValue<Guid?>(PartenaireEDIIdProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public Guid? TiersDeclarantId
        {
            get { return GetValue<Guid?>(TiersDeclarantIdProperty); }
            set { SetValue<Guid?>(TiersDeclarantIdProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public Guid? EmetteurId
        {
            get { return GetValue<Guid?>(EmetteurIdProperty); }
            set { SetValue<Guid?>(EmetteurIdProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public TypeFlux TypeFlux
        {
            get { return GetValue<TypeFlux>(TypeFluxProperty); }
            set { SetValue<TypeFlux>(TypeFluxProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public DateTime? DateDebut
        {
            get { return GetValue<DateTime?>(DateDebutProperty); }
            set { SetValue<DateTime?>(DateDebutProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public DateTime? DateFin
        {
            get { return GetValue<DateTime?>(DateFinProperty); }
            set { SetValue<DateTime?>(DateFinProperty, value); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public ListView<TypeConventionFormatEDIView> ListeFormatEDI
        {
            get { return GetValue<ListView<TypeConventionFormatEDIView>>(ListeFormatEDIProperty); }
        }

        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", @"12.34.0.0")]
        public ListView<TypeConventionTypePartenaireView> ListeTypePartenaire
        {
            get { return GetValue<ListView<TypeConventionTypePartenaireView>>(ListeTypePartenaireProperty); }
        }

        #endregion
    }
}
