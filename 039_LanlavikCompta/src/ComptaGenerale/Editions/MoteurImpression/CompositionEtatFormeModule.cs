/*
 * Loads the forms that make up one report (état) into a read-only list, and shows the report's
 * header details beside them. A caller fills a ParamCompositionEtatForme and calls Initialiser.
 * Initialiser gets the forms from DonnerListeFormesComposantUnEtat and loads them into
 * CurrentEntities. That method reads the report through the caller's provider and sets the header
 * properties through InitialiserInfoEtat. It then queries the report-to-form links for the
 * report's version and loads the full forms from those links. Results of each step are merged into
 * one BusinessResult, which Initialiser checks before loading.
 */
#region Imports

using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data;

#endregion
namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression
{
    public class CompositionEtatFormeModule : UIListModule<Forme, CompositionEtatForme.FormeView>
    {
        /// <summary>
        /// The ReadOnly option is passed to the base list module, so the module only displays the
        /// forms.
        /// </summary>
        public CompositionEtatFormeModule()
            : base(UIModuleBaseOptions.ReadOnly)
        {
        }

        #region Propriétés

        /// <summary>
        /// The three providers are resolved through InstanceFor, keyed by their descriptions, each
        /// time they are read rather than being kept in fields.
        /// </summary>
        private EtatFormeQueryDataProvider EtatFormesDataProvider
        {
            get { return InstanceFor<EtatFormeQueryDataProvider>(EtatFormeQueryDataProvider.Description); }
        }

        private FormeEditionDataProvider FormeDataProvider
        {
            get { return InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription); }
        }

        private PerimetreDataProvider PerimetreProvider
        {
            get { return InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription); }
        }

        public string CodeEtat
        {
            get { return GetValue<string>(CodeEtatProperty); }
            set { SetValue<string>(CodeEtatProperty, value); }
        }

        /// <summary>
        /// Each view property is stored through GetValue/SetValue under a static registration named
        /// after it.
        /// </summary>
        public static readonly ViewValueProperty<CompositionEtatFormeModule, string> CodeEtatProperty =
            new ViewValueProperty<CompositionEtatFormeModule, string>("CodeEtat");

        public string LibelleEtat
        {
            get { return GetValue<string>(LibelleEtatProperty); }
            set { SetValue<string>(LibelleEtatProperty, value); }
        }

        public static readonly ViewValueProperty<CompositionEtatFormeModule, string> LibelleEtatProperty =
            new ViewValueProperty<CompositionEtatFormeModule, string>("LibelleEtat");

        public DateTime DateModificationEtat
        {
            get { return GetValue<DateTime>(DateModificationEtatProperty); }
            set { SetValue<DateTime>(DateModificationEtatProperty, value); }
        }

        public static readonly ViewValueProperty<CompositionEtatFormeModule, DateTime> DateModificationEtatProperty =
            new ViewValueProperty<CompositionEtatFormeModule, DateTime>("DateModificationEtat");

        public string LibellePerimetre
        {
            get { return GetValue<string>(LibellePerimetreProperty); }
            set { SetValue<string>(LibellePerimetreProperty, value); }
        }

        public static readonly ViewValueProperty<CompositionEtatFormeModule, string> LibellePerimetreProperty =
            new ViewValueProperty<CompositionEtatFormeModule, string>("LibellePerimetre");

        #endregion
        #region Méthodes publiques
        /// <summary>
        /// Expects all three members of the parameter object to be set, since the provider and the
        /// identifier are used directly.
        /// </summary>
        public void Initialiser(ParamCompositionEtatForme parametre)
        {
            // Starts with an empty list, so CurrentEntities is still loaded, and emptied, when the
            // result fails its check or has no value.
            List<Forme> listeFormes = new List<Forme>();
            BusinessResult<List<Forme>> resultatFormes = DonnerListeFormesComposantUnEtat(parametre.IdentifiantEtat, parametre.UtiliserDonneesParametrees, parametre.EtatEditionQueryDataProvider);

            if (CheckBusinessResult(resultatFormes))
            {
                if (resultatFormes.Value != null)
                {
                    listeFormes = resultatFormes.Value;
                }
            }
            CurrentEntities.LoadFrom(listeFormes);
        }

        #endregion

        #region Méthodes privées

        private BusinessResult<List<Forme>> DonnerListeFormesComposantUnEtat(IdentifiantEtat identifiantEtat, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.UtiliserValeursBase utiliserDonneesParametrees, EtatEditionQueryDataProvider etatEditionQueryDataProvider)
        {

            BusinessResult<List<Forme>> result = new BusinessResult<List<Forme>>();
            // Recup du numero de version de l'état
            Etat etat = etatEditionQueryDataProvider.DonnerEtatParIdentifiantEtat(identifiantEtat);
            // The report must exist and have a version, because both are dereferenced here. The
            // header is filled from it before the form query runs, so the header shows even when
            // the later loads fail.
            string numeroVersion = etat.Version.NumeroVersion;

            // Init des infos Etat
            InitialiserInfoEtat(etat);

            // Passes a null recipient and true to DeterminerEtatFormeQuery; the version read above
            // ties the query to that report version.
            EtatFormeQuery query = EditionsUIRules.DeterminerEtatFormeQuery(identifiantEtat, numeroVersion, utiliserDonneesParametrees.ContexteSource, (DestinataireEdition?)null, true);
            BusinessResult<IEnumerable<EtatForme>> resultListeEtatForme = EtatFormesDataProvider.ChargerListeEtatFormeParQuery(query, utiliserDonneesParametrees);

            result.Merge(resultListeEtatForme);

            // Skips the form load when the link query failed or returned no sequence, leaving the
            // result's Value unset.
            if (result.IsSuccess && resultListeEtatForme.Value != null)
            {
                List<IdentifiantForme> listeIdentifiantsFormes = new List<IdentifiantForme>();
                foreach (EtatForme etatForme in resultListeEtatForme.Value)
                {
                    // Each link must carry a perimeter id and a form type, because their Value is
                    // read without a check.
                    listeIdentifiantsFormes.Add(new IdentifiantForme() { PerimetreId = etatForme.PerimetreIdForme.Value, Code = etatForme.CodeForme, TypeForme = etatForme.TypeFormeId.Value });
                }
                // Loads the forms for the dossier held by the query built above.
                BusinessResult<List<Forme>> resultListeFormes = FormeDataProvider.ObtenirListeForme(listeIdentifiantsFormes, query.DossierId, false, null, false);
                result.Merge(resultListeFormes);
                // Takes the loaded forms as the value even after merging, so a failed load still
                // hands over whatever Value it returned.
                result.Value = resultListeFormes.Value;
            }

            return result;
        }

        /// <summary>
        /// Sets the report header properties shown by the view from the loaded report.
        /// </summary>
        private void InitialiserInfoEtat(Etat etat)
        {
            CodeEtat = etat.Code;
            LibelleEtat = etat.Libelle;
            DateModificationEtat = etat.DateModification;

            // The perimeter label needs its own lookup by the report's perimeter id.
            BusinessResult<string> libellePerim = PerimetreProvider.DonnerLibellePerimetre(etat.PerimetreId);

            // When the lookup fails its check or returns null, LibellePerimetre keeps whatever
            // value it held before.
            if (CheckBusinessResult(libellePerim))
            {
                if (libellePerim.Value != null)
                {
                    LibellePerimetre = libellePerim.Value;
                }
            }

        }

        #endregion
    }
}
