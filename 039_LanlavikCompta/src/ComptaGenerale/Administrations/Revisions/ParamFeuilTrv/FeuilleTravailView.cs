using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv
{
    /// <summary>
    /// Représente la couche de présentation d'une FeuilleTravail
    /// </summary>
    public class FeuilleTravailView : EntityViewBase<FeuilleTravail>
    {
        public static readonly ViewBase<FeuilleTravail>.ViewValueProperty<FeuilleTravailView, bool> EstActifProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FeuilleTravail, FeuilleTravailView> FeuilleTravailViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> IdFonctionnelProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, string> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, int?> DomaineIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid> PerimetreIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, DateTime?> DateModificationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FeuilleTravail, FeuilleTravailView, TypeFeuilTrv> TypeFeuilleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<FeuilleTravail, FeuilleTravailView, ActivationFeuilTrv, ActivationFeuilTrvView> ListeEtatActivationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<FeuilleTravail, FeuilleTravailView, VersionFeuilTrv, VersionFeuilTrvView> ListeVersionProperty;

        static FeuilleTravailView()
        {
            EstActifProperty = new ViewBase<FeuilleTravail>.ViewValueProperty<FeuilleTravailView, bool>("EstActif");
            FeuilleTravailViewInstance = new EntityInstanceProperty<FeuilleTravail, FeuilleTravailView>();
            IdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("Id");
            IdFonctionnelProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("IdFonctionnel");
            CodeProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, string>("Code");
            LibelleProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, string>("Libelle");
            DomaineIdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, int?>("DomaineId");
            PerimetreIdProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, Guid>("PerimetreId");
            DateModificationProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, DateTime?>("DateModification");
            TypeFeuilleProperty = new EntityValueProperty<FeuilleTravail, FeuilleTravailView, TypeFeuilTrv>("TypeFeuille");
            ListeEtatActivationProperty = new EntityListProperty<FeuilleTravail, FeuilleTravailView, ActivationFeuilTrv, ActivationFeuilTrvView>("ListeEtatActivation");
            ListeVersionProperty = new EntityListProperty<FeuilleTravail, FeuilleTravailView, VersionFeuilTrv, VersionFeuilTrvView>("ListeVersion");
            LibelleProperty.MaxLength = FeuilTrvRules.LongueurMaxLibelleFeuille;
        }

        #region Propriétés métier

        /// <summary>
        /// Nom du périmètre de la feuille
        /// </summary>
        public string LibellePerimetre
        {
            get
            {
                BusinessResult<string> resultAction = Module.InstanceFor(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(PerimetreId);
                CheckBusinessResult(resultAction);

                return resultAction.IsSuccess && resultAction.Value != null ? resultAction.Value : string.Empty;
            }
        }

        /// <summary>
        /// Retourne le libelle du périmètre avec le presentateur pour la liste perimetre
        /// </summary>
        [DependOn(nameof(LibellePerimetre))]
        public string LibellePerimetreAvecPresentateur => $"{ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.LibelleColonnePerimetre")}: {LibellePerimetre}";

        /// <summary>
        /// Retourne le nom de l'icône associée au type de feuille de travail
        /// </summary>
        public string NomIconeTypeFeuilTrv => ParamFeuilTrvUIRules.ObtenirNomIconeTypeFeuille(TypeFeuille);

        /// <summary>
        /// Retourne si la feuille de travail est une feuille d'édition
        /// </summary>
        [DependOn(nameof(TypeFeuille))]
        public bool EstFeuilleEdition => TypeFeuille == TypeFeuilTrv.Edition;

        /// <summary>
        /// Retourne si la feuille de travail est une feuille de tableur
        /// </summary>
        [DependOn(nameof(TypeFeuille))]
        public bool EstFeuilleTableur => TypeFeuille == TypeFeuilTrv.Tableur;

        /// <summary>
        /// Retourne l'info bulle associée au type de feuille de travail
        /// </summary>
        public string InfoBulleTypeFeuille => 
            EstFeuilleEdition ? 
            ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.InfoBulleIconeTypeFeuilleEdition") : 
            ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamFeuilTrvForm.InfoBulleIconeTypeFeuilleTableur");

        /// <summary>
        /// Détermine si la ligne sera affichée sur le domaine courant en fonction de <see cref="ActivationFeuilTrv.EstActifSurDomaine"/>
        /// <para>
        /// Retourne la valeur pour le domaine courant si il existe une l'enregistrement spécifique sinon, retourne la valeur par défaut <see langword="true"/>,
        /// </para>
        /// <para>
        /// Défini <see langword="true"/> pour le domaine courant par défaut
        /// </para>
        /// </summary>
        public bool EstActif
        {
            get
            {
                if (ListeEtatActivation is null || ListeEtatActivation.Count == 0)
                    return true;

                IEnumerable<ActivationFeuilTrvView> etatsDuDomaineCourant = ListeEtatActivation.Where(etat => etat.DomaineActivationId.Equals(ClientContext.Current.DomainId));

                if (etatsDuDomaineCourant is null || !etatsDuDomaineCourant.HasElement())
                    return true;

                return etatsDuDomaineCourant.First().UpdatingEntity.EstActifSurDomaine;
            }
            set
            {
                IEnumerable<ActivationFeuilTrvView> etatsDuDomaineCourant =
                    ListeEtatActivation.Where(etat => etat.DomaineActivationId.Equals(ClientContext.Current.DomainId));

                if (etatsDuDomaineCourant is null || !etatsDuDomaineCourant.HasElement())
                {
                    ListeEtatActivation.AddEntity(new ActivationFeuilTrv
                    {
                        DomaineActivationId = ClientContext.Current.DomainId,
                        EstActifSurDomaine = value
                    });

                    return;
                }

                if (!etatsDuDomaineCourant.First().IsEditing)
                    etatsDuDomaineCourant.First().BeginEdit();

                etatsDuDomaineCourant.First().EstActifSurDomaine = value;
            }
        }

        #endregion

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdFonctionnel
        {
            get { return GetValue<Guid>(IdFonctionnelProperty); }
            set { SetValue<Guid>(IdFonctionnelProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get { return GetValue<int?>(DomaineIdProperty); }
            set { SetValue<int?>(DomaineIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return GetValue<Guid>(PerimetreIdProperty); }
            set { SetValue<Guid>(PerimetreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return GetValue<DateTime?>(DateModificationProperty); }
            set { SetValue<DateTime?>(DateModificationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeFeuilTrv TypeFeuille
        {
            get { return GetValue<TypeFeuilTrv>(TypeFeuilleProperty); }
            set { SetValue<TypeFeuilTrv>(TypeFeuilleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ActivationFeuilTrvView> ListeEtatActivation
        {
            get { return GetValue<ListView<ActivationFeuilTrvView>>(ListeEtatActivationProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<VersionFeuilTrvView> ListeVersion
        {
            get { return GetValue<ListView<VersionFeuilTrvView>>(ListeVersionProperty); }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public FeuilleTravailView() : base() { }
    }
}
