using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Règles de lecture et d'affectation des valeurs d'une donnée valorisée.
    /// </summary>
    public static class DonneeValoriseeRules
    {
        /// <summary>
        /// Affecte une valeur à la donnée valorisée : la valeur figée pour ValeurFigee, la valeur saisie pour
        /// ValeurSaisie et pour Parametrage (valeur reprise du paramétrage).
        /// </summary>
        /// <param name="donneeValorisee">La donnée valorisée.</param>
        /// <param name="valeur">La valeur à affecter.</param>
        /// <param name="typeValeur">La valeur de la donnée à renseigner.</param>
        public static void AffecterValeur(DonneeValorisee donneeValorisee, object valeur, EnumTypeValeur typeValeur)
        {
            if (donneeValorisee == null)
                throw new ArgumentNullException("donneeValorisee");

            switch (typeValeur)
            {
                case EnumTypeValeur.ValeurFigee:
                    donneeValorisee.ValeurFigee = valeur;
                    break;
                default:
                    donneeValorisee.ValeurSaisie = valeur;
                    break;
            }
        }

        /// <summary>
        /// Obtient la valeur qui s'applique pour la donnée valorisée (figée, sinon saisie, sinon calculée).
        /// </summary>
        /// <param name="donneeValorisee">La donnée valorisée.</param>
        /// <returns>La valeur, null pour une donnée absente.</returns>
        public static object ObtenirValeur(DonneeValorisee donneeValorisee)
        {
            return ObtenirValeur(donneeValorisee, true);
        }

        /// <summary>
        /// Obtient la valeur de la donnée valorisée.
        /// </summary>
        /// <param name="donneeValorisee">La donnée valorisée.</param>
        /// <param name="estValeurCalculeeSouhaitee">Pour une donnée calculée non figée : true donne la valeur qui s'applique
        /// (la valeur saisie qui la force, sinon la valeur calculée), false la valeur brute stockée (la valeur saisie).
        /// Sans effet pour une donnée non calculée.</param>
        /// <returns>La valeur, null pour une donnée absente.</returns>
        public static object ObtenirValeur(DonneeValorisee donneeValorisee, bool estValeurCalculeeSouhaitee)
        {
            if (donneeValorisee == null)
                return null;

            if (!estValeurCalculeeSouhaitee && donneeValorisee.EstCalculee && !donneeValorisee.EstFigee)
                return donneeValorisee.ValeurSaisie;

            return donneeValorisee.ObtenirValeur();
        }

        /// <summary>
        /// Renseigne les données virtuelles de l'instance (EnumDonneesVirtuelles : dates de début et de fin de période)
        /// depuis la période de l'instance ; les données absentes de l'instance y sont ajoutées.
        /// </summary>
        /// <param name="instance">L'instance de classe métier.</param>
        /// <param name="periode">La période de l'instance (null : dates vides).</param>
        public static void RenseignerDonneesValoriseesVirtuelles(InstanceClasseMetier instance, PeriodePourUtilisation periode)
        {
            if (instance == null)
                return;

            if (instance.DonneesValorisees == null)
                instance.DonneesValorisees = new List<DonneeValorisee>();

            foreach (EnumDonneesVirtuelles donneeVirtuelle in Enum.GetValues(typeof(EnumDonneesVirtuelles)))
            {
                Guid donneeDefinitionId = new Guid(donneeVirtuelle.GetDataValue());
                DonneeValorisee donneeValorisee = instance.DonneesValorisees.FirstOrDefault(d => d.DonneeDefinitionId == donneeDefinitionId);
                if (donneeValorisee == null)
                {
                    donneeValorisee = new DonneeValorisee
                    {
                        DonneeDefinitionId = donneeDefinitionId,
                        CodeDonnee = donneeVirtuelle.GetEnumParamValue(0) as string,
                        TypeDonnee = (EnumTypeDonnee)donneeVirtuelle.GetEnumParamValue(1),
                        EstVirtuelle = true
                    };
                    instance.DonneesValorisees.Add(donneeValorisee);
                }

                DateTime? date = null;
                if (periode != null)
                    date = donneeVirtuelle == EnumDonneesVirtuelles.DateDebutPeriode ? periode.DateDebut : periode.DateFin;

                AffecterValeur(donneeValorisee, date, EnumTypeValeur.ValeurSaisie);
            }
        }

        /// <summary>
        /// Renseigne les données virtuelles de l'instance depuis sa période, obtenue du fournisseur de périodes
        /// pour la périodicité de sa classe.
        /// </summary>
        /// <param name="instance">L'instance de classe métier.</param>
        /// <param name="periodicite">La périodicité de la classe de l'instance.</param>
        /// <param name="fournisseurPeriode">Le fournisseur de périodes.</param>
        /// <returns>Le résultat de l'obtention de la période.</returns>
        public static BusinessResult RenseignerDonneesValoriseesVirtuelles(InstanceClasseMetier instance, EnumTypeDateApplication periodicite, FournisseurPeriodeBase fournisseurPeriode)
        {
            BusinessResult result = new BusinessResult();
            if (instance == null)
                return result;

            BusinessResult<PeriodePourUtilisation> periode = fournisseurPeriode.ObtenirPeriode(instance.PeriodeInstanceId, periodicite);
            result.Merge(periode);
            if (result.IsSuccess)
                RenseignerDonneesValoriseesVirtuelles(instance, periode.Value);

            return result;
        }
    }
}
