/*
 * Wraps a Nuple entity for editing. The static constructor registers a default-value handler and a
 * validation handler, and limits Libelle's length and allowed characters. New entities get a fresh
 * Id and the active perimeter. Edit rights come from comparing PerimetreId with the active
 * perimeter and then from EstLivree, with DependOn declaring the properties each right reads.
 * PerimetreLibelle is looked up once from the authorized perimeters, and LibelleBranche and
 * Identifiant expose display and key values for IValoriserView.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class NupleView : EntityViewBase<Nuple>, IValoriserView
    {


        static NupleView()
        {
            // Subscribed in the static constructor, so each handler is attached once per type and
            // shared by every NupleView instance.
            NupleViewInstance.SetDefaultValues += NupleViewInstance_SetDefaultValues;
            NupleViewInstance.Validating += NupleViewInstance_Validating;
            // Libelle holds at most 80 characters, and FilterChar lists only lowercase letters,
            // digits and underscore.
            LibelleProperty.MaxLength = 80;
            LibelleProperty.FilterChar = "abcdefghijklmnopqrstuvwxyz0123456789_";
        }

        /// <summary>
        /// Adds errors to the business result rather than returning early, so a missing CategorieId
        /// and a bad Libelle are reported together.
        /// </summary>
        private static void NupleViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Nuple, NupleView> e)
        {
            var nupleView = e.EntityView;
            var entity = nupleView.Entity;
            if (nupleView.CategorieId.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => entity.CategorieId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            //Contrôle du Libellé
            if (string.IsNullOrWhiteSpace(nupleView.Libelle))
            {
                e.BusinessResult.AddError(() => entity.Libelle, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else
            {
                // Runs only for a non-blank Libelle; its first character must be an ASCII letter,
                // so "1abc" and "_x" fail while "abc" passes. The timeout constant bounds how long
                // the match may run.
                if (!Regex.IsMatch(nupleView.Libelle, "^[A-Za-z]", RegexOptions.None, Constants.RegexDefaultMatchTimeout))
                {
                    e.BusinessResult.AddError(() => entity.Libelle, BusinessErrorKindsApplicationParametree.DoitCommencerParLettre, BusinessErrorResApplicationParametree.Nuple.NomDoitCommencerParLettre);
                }
            }

        }

        private static void NupleViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Nuple, NupleView> e)
        {
            // Each new entity gets a fresh Guid, and its perimeter is the one active in the UI
            // context at creation time.
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }

        [DependOn("PerimetreId")]
        public RightType DroitModificationNuple
        {
            get
            {
                // The nuple can be edited only from the perimeter that owns it; any other active
                // perimeter makes it read-only.
                if (PerimetreId.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif))
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        [DependOn("EstLivree")]
        [DependOn("DroitModificationNuple")]
        public RightType DroitModificationNupleApresLivraison
        {
            get
            {
                // EstLivree must be exactly false: a null bool? makes the comparison false, so an
                // undetermined delivery state stays read-only.
                if (DroitModificationNuple == RightType.Update && EstLivree == false)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }


        ///<summary>Droit de modification de l'indicateur EstSurchargeableDomaine</summary>
        public static readonly ViewValueProperty<NupleView, RightType> DroitModificationEstSurchargeableDomaineProperty
            = new ViewValueProperty<NupleView, RightType>("DroitModificationEstSurchargeableDomaine");

        ///<summary>Droit de modification de l'indicateur EstSurchargeableDomaine</summary>
        public RightType DroitModificationEstSurchargeableDomaine
        {
            // Stored view value assigned through the setter, not derived from the entity.
            get { return GetValue(DroitModificationEstSurchargeableDomaineProperty); }
            set { SetValue(DroitModificationEstSurchargeableDomaineProperty, value); }
        }

        ///<summary>Droit de modification de la date DateFinSurchargeDomaine</summary>
        public static readonly ViewValueProperty<NupleView, RightType> DroitModificationDateFinSurchargeDomaineProperty
            = new ViewValueProperty<NupleView, RightType>("DroitModificationDateFinSurchargeDomaine");

        ///<summary>Droit de modification de la date DateFinSurchargeDomaine</summary>
        public RightType DroitModificationDateFinSurchargeDomaine
        {
            get { return GetValue(DroitModificationDateFinSurchargeDomaineProperty); }
            set { SetValue(DroitModificationDateFinSurchargeDomaineProperty, value); }
        }

        private string _perimetreLibelle = null;

        public string PerimetreLibelle
        {
            get
            {
                // Computed on first read and reused afterwards.
                if (_perimetreLibelle == null)
                {
                    var codePerimetre = ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise.Where(p => p.Id.IsEqual(this.PerimetreId)).Select(p => p.Libelle).ToList();

                    // Exactly one matching perimeter supplies the label. Zero or duplicate matches
                    // give an empty string, which is cached because it is not null.
                    if (codePerimetre.Count == 1)
                    {
                        _perimetreLibelle = codePerimetre[0];
                    }
                    else
                    {
                        _perimetreLibelle = "";
                    }
                }
                return _perimetreLibelle;
            }
        }

        public bool EstValorise { get; set; }

        public bool PossedeDonnees { get; set; }

        public string LibelleBranche
        {
            get
            {
                // For example, Libelle "taux" and perimeter "Nord" give "taux-Nord"; with no
                // perimeter match the result is "taux-".
                return Libelle + "-" + PerimetreLibelle;
            }
        }

        public Guid Identifiant
        {
            get
            {
                return Id;
            }
        }
    }
}
