using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class CategorieNupleView : EntityViewBase<CategorieNuple>, IValoriserView
    {
        #region Membres
        private string _perimetreLibelle;

        #endregion // Membres

        #region Descripteurs

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CategorieNuple, CategorieNupleView> CategorieNupleViewInstance = new EntityInstanceProperty<CategorieNuple, CategorieNupleView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieNuple, CategorieNupleView, Guid> IdProperty = new EntityValueProperty<CategorieNuple, CategorieNupleView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieNuple, CategorieNupleView, string> NomProperty = new EntityValueProperty<CategorieNuple, CategorieNupleView, string>("Nom");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieNuple, CategorieNupleView, Guid> PerimetreCreationIdProperty = new EntityValueProperty<CategorieNuple, CategorieNupleView, Guid>("PerimetreCreationId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieNuple, CategorieNupleView, Guid> ProcessusIdProperty = new EntityValueProperty<CategorieNuple, CategorieNupleView, Guid>("ProcessusId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieNuple, CategorieNupleView, bool?> EstDeplieeProperty = new EntityValueProperty<CategorieNuple, CategorieNupleView, bool?>("EstDepliee");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieNuple, CategorieNupleView, bool?> EstModifieProperty = new EntityValueProperty<CategorieNuple, CategorieNupleView, bool?>("EstModifie");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieNuple, CategorieNupleView, bool?> EstLivreeProperty = new EntityValueProperty<CategorieNuple, CategorieNupleView, bool?>("EstLivree");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<CategorieNuple, CategorieNupleView, Nuple, NupleView> ListeNupleProperty = new EntityListProperty<CategorieNuple, CategorieNupleView, Nuple, NupleView>("ListeNuple");

        #endregion // Descripteurs

        #region Proprietes


        [SuppressMessage("Performances", "CA1822:Marquer les membres comme étant static", Justification = "Autre couche que celle de Microsoft.")]
        public string PerimetreLibelle
        {
            get
            {
                if (_perimetreLibelle == null)
                {
                    List<string> vCollPerimetres = ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise.Where(p => p.Id.IsEqual(PerimetreCreationId)).Select(p => p.Libelle).ToList();

                    if (vCollPerimetres.Count == 1)
                    {
                        _perimetreLibelle = vCollPerimetres[0];
                    }
                    else
                    {
                        _perimetreLibelle = "";
                    }
                }
                return _perimetreLibelle;
            }
        }

        [SuppressMessage("Performances", "CA1822:Marquer les membres comme étant static", Justification = "Autre couche que celle de Microsoft.")]
        public Lanlavik.Rights.RightType CategorieDroitAcces
        {
            get
            {
                if (!PerimetreCreationId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) || Id.Equals(CategorieRules.CategorieNonClasseId))
                {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }
                else
                {
                    return Lanlavik.Rights.RightType.Update;
                }
            }
        }

        public bool DroitModificationProcessus
        {
            get
            {
                return (EstLivree.GetValueOrDefault() == false) && PerimetreCreationId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) && (ListeNuple.Any(n => n.EstLivree.GetValueOrDefault()) == false);
            }
        }


        /// <summary>
        /// Affichage de l'onglet de composant si le processus n'est pas vide
        /// </summary>
        [DependOn("ListeNuple.Count")]
        public Visibility CategorieVisibility
        {
            get
            {
                if(ListeNuple.IsNullOrEmpty())
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public bool DeplierBranche { get; set; }

        public string LibelleBranche
        {
            get { return Nom + "-" + this.PerimetreLibelle; }
        }

        public Guid Identifiant
        {
            get { return Id; }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Nom
        {
            get { return GetValue<string>(NomProperty); }
            set { SetValue<string>(NomProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreCreationId
        {
            get { return GetValue<Guid>(PerimetreCreationIdProperty); }
            set { SetValue<Guid>(PerimetreCreationIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ProcessusId
        {
            get { return GetValue<Guid>(ProcessusIdProperty); }
            set { SetValue<Guid>(ProcessusIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDepliee
        {
            get { return GetValue<bool?>(EstDeplieeProperty); }
            set { SetValue<bool?>(EstDeplieeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifie
        {
            get { return GetValue<bool?>(EstModifieProperty); }
            set { SetValue<bool?>(EstModifieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLivree
        {
            get { return GetValue<bool?>(EstLivreeProperty); }
            set { SetValue<bool?>(EstLivreeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<NupleView> ListeNuple
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<NupleView>>(ListeNupleProperty); }
        }

        #endregion


        static CategorieNupleView()
        {
            CategorieNupleViewInstance.Initialized += CategorieNupleViewInstance_Initialized;
            CategorieNupleViewInstance.Validating += CategorieNupleViewInstance_Validating;

            NomProperty.MaxLength = 80;

        }

        public CategorieNupleView()
        {
        }

        /// <summary>
        /// Valide que la categorie soit correcte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CategorieNupleViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CategorieNuple, CategorieNupleView> e)
        {
            CategorieNuple vCategorie = e.EntityView.Entity;
            CategorieNupleView vCategorieView = e.EntityView;

            if (vCategorieView.ProcessusId.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => vCategorie.ProcessusId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            if (String.IsNullOrWhiteSpace(vCategorieView.Nom))
            {
                e.BusinessResult.AddError(() => vCategorie.Nom, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (Regex.IsMatch(vCategorieView.Nom, @"^[A-Za-z]", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout) == false)
            {
                e.BusinessResult.AddError(() => vCategorie.Nom, BusinessErrorKindsApplicationParametree.DoitCommencerParLettre, BusinessErrorResApplicationParametree.ValoriserListe.NomDoitCommencerParLettre);
            }
        }

        /// <summary>
        /// Initialisation de l'entité
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CategorieNupleViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<CategorieNuple, CategorieNupleView> e)
        {
            if (e.Trigger != Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                //initialisation de la variable pour la liaison au tv
                if (e.EntityView.EstDepliee.HasValue)
                {
                    e.EntityView.DeplierBranche = e.EntityView.EstDepliee.Value;
                }
                else
                {
                    e.EntityView.DeplierBranche = false;
                }
            }
        }
    }
}
