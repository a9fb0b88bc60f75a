using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Classe statique regroupant les règles relatives à l'entité Quantité
    /// </summary>
    public static class QuantiteRules
    {
        /// <summary>
        /// Liste des caractères permis pour les quantités
        /// </summary>
        public static readonly string CaracteresAlphaNumeriques = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_";

        /// <summary>
        /// Longueur maximale de l'attribut Code des quantités
        /// </summary>
        public static readonly int CodeLongueurMaximale = 10;

        /// <summary>
        /// Retourne une entity key prête à l'emploi.
        /// </summary>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="quantiteId">Identifiant de la quantité.</param>
        /// <returns>Entity key.</returns>
        public static EntityKey CreerEntityKey(Guid exerciceId, Guid quantiteId)
        {
            // The key is composite: a quantity is identified by its Id together with its
            // ExerciceId.
            var cle = new EntityKey(typeof(Quantite));
            cle.AddValue("Id", quantiteId);
            cle.AddValue("ExerciceId", exerciceId);
            return cle;
        }

        /// <summary>
        /// Uniquité des codes quantité.
        /// </summary>
        /// <param name="quantite">Quantité à contrôler.</param>
        /// <param name="codeSaisi">Code saisi à vérifier.</param>
        /// <param name="listeQuantite">Liste des quantités.</param>
        /// <returns>Résultat du processus contenant les erreurs.</returns>
        public static BusinessResult ControlerUniciteCodeQuantite(Quantite quantite, string codeSaisi, List<Quantite> listeQuantite)
        {
            // A single match with the typed code gives an error, so the quantity being edited must
            // not be in the list under the same code.
            var businessResult = new BusinessResult();

            foreach (var itemQuantite in listeQuantite)
            {
                // This is an ordinal, case-sensitive comparison. Lookups in
                // RechercherQuantiteEtalon ignore case.
                bool codeExiste = string.Equals(itemQuantite.Code, codeSaisi);
                if (codeExiste)
                {
                    businessResult.AddError(() => quantite.Code, BusinessErrorKindsCompta.Analytique.Parametrages.Quantites.CreationQuantiteUniciteCode, BusinessErrorResCompta.Analytique.Parametrages.Quantites.CreationQuantiteUniciteCode);
                    return businessResult;
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Vérifie le format d'une quantité, il doit être conforme au patterne
        /// </summary>
        /// <param name="quantite">Quantité à contrôler.</param>
        /// <param name="format">Format saisi.</param>
        /// <returns>Résultat du processus contenant les erreurs.</returns>
        public static BusinessResult ControlerValeurFormat(Quantite quantite, string format)
        {
            var businessResult = new BusinessResult();

            // The format must be exactly one digit, optionally followed by a dot and one more
            // digit. For example "2" and "2.1" pass, but "12" and "2.15" fail. The match is
            // bounded by the shared timeout.
            var rgx = new Regex("^[0-9](\\.[0-9])?$", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            // A null or empty format is accepted, so the format stays optional.
            if (!string.IsNullOrEmpty(format) && !rgx.IsMatch(format))
            {
                businessResult.AddError(() => quantite.Format, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamQuantiteForm.FormatQuantiteErrone");
            }

            return businessResult;
        }

        /// <summary>
        /// Vérifie si la quantité à supprimer est déjà utilisée par des activités.
        /// </summary>
        /// <param name="quantite">Quantité à supprimer.</param>
        /// <param name="listeActivite">Liste des activités.</param>
        /// <returns>Vrai si la quantité est utilisée par une activité ou si la liste est nulle, faux sinon.</returns>
        public static bool VerifierSuppressionQuantite(Quantite quantite, IEnumerable<Activite> listeActivite)
        {
            // The result starts as false, so a null activity list makes the method return true and
            // the quantity is treated as in use.
            var result = false;

            if (listeActivite != null)
            {
                // The result is true when no activity lists this quantity. It is inverted on
                // return, so true means "used" and deletion should be refused.
                result = listeActivite.Where(
                    qte =>
                    qte.ListeActiviteQuantite != null && qte.ListeActiviteQuantite.Exists(a => a.QuantiteId.Equals(quantite.Id))).IsEmpty();
            }

            return !result;
        }

        /// <summary>
        /// Effectue certaines règles de contrôles sur une quantité.
        /// </summary>
        /// <param name="quantite">Quantité à contrôler.</param>
        /// <returns>Résultat du processus contenant les erreurs.</returns>
        public static BusinessResult ControlerQuantite(Quantite quantite)
        {
            // Code and label are checked on their own, so both errors can be returned in one
            // result.
            var businessResult = new BusinessResult();

            if (string.IsNullOrEmpty(quantite.Code))
            {
                businessResult.AddError(() => quantite.Code, BusinessErrorKindsCompta.Analytique.Parametrages.Quantites.CodeQuantiteObligatoire, BusinessErrorResCompta.Analytique.Parametrages.Quantites.CodeQuantiteObligatoire);
            }

            if (string.IsNullOrEmpty(quantite.Libelle))
            {
                businessResult.AddError(() => quantite.Libelle, BusinessErrorKindsCompta.Analytique.Parametrages.Quantites.LibelleQuantiteObligatoire, BusinessErrorResCompta.Analytique.Parametrages.Quantites.LibelleQuantiteObligatoire);
            }

            return businessResult;
        }

        /// <summary>
        /// Recherche une quantité dans une liste grâce aux paramètres passés en entrée
        /// </summary>
        /// <param name="code">Code de la quantité recherchée</param>
        ///  <param name="listeQuantiteEtalon">Liste étalon qui fait référence pour la recherche</param>
        /// <returns>Une instance de BusinessResult de type Quantite</returns>
        public static BusinessResult<Quantite> RechercherQuantiteEtalon(string code, IEnumerable<Quantite> listeQuantiteEtalon)
        {
            var result = new BusinessResult<Quantite>();

            // A null or empty reference list returns a successful result with no value, not an
            // error.
            if (result.IsSuccess && listeQuantiteEtalon != null && listeQuantiteEtalon.Any())
            {
                var quantiteResult = RechercherQuantiteEtalonExact(code, listeQuantiteEtalon);
                result.Merge(quantiteResult);

                // The value is copied only on success. A missing code leaves Value null and still
                // counts as success.
                if (quantiteResult.IsSuccess)
                {
                    result.Value = quantiteResult.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Recherche une quantité dans une liste grâce aux paramètres passés en entrée
        /// Si le critère de recherche ne trouve rien il n'y a pas d'erreur.
        /// </summary>
        /// <param name="code">Code de la quantité recherchée</param>
        /// <param name="listeQuantiteEtalon">Liste étalon qui fait référence pour la recherche</param>
        /// <returns>Une instance de BusinessResult de type Quantite</returns>
        private static BusinessResult<Quantite> RechercherQuantiteEtalonExact(string code, IEnumerable<Quantite> listeQuantiteEtalon)
        {
            var result = new BusinessResult<Quantite>();

            // Matching ignores case, and the first match wins if codes repeat only by case.
            result.Value = listeQuantiteEtalon.
                            FirstOrDefault(c => string.Compare(c.Code, code, StringComparison.OrdinalIgnoreCase) == 0);

            return result;
        }

        /// <summary>
        /// Récupère les quantités dans la liste passée filtrées avec la liste de codes.
        /// </summary>
        /// <param name="listeQuantiteCode">Le code des quantités voulues.</param>
        /// <param name="listeQuantite">La liste des quantités à filtrer.</param>
        /// <returns>Liste filtrée de quantités.</returns>
        public static IEnumerable<Quantite> Rechercher(List<string> listeQuantiteCode, IEnumerable<Quantite> listeQuantite)
        {
            // Both lists are checked eagerly, because the filter below runs only when the result
            // is enumerated.
            if (listeQuantiteCode == null)
            {
                throw new ArgumentNullException(nameof(listeQuantiteCode));
            }

            if (listeQuantite == null)
            {
                throw new ArgumentNullException(nameof(listeQuantite));
            }

            // The filter runs lazily, so later changes to listeQuantiteCode affect the result.
            // Code matching here is case-sensitive.
            return listeQuantite.Where(q => listeQuantiteCode.Contains(q.Code));
        }

        /// <summary>
        /// Duplique une quantité
        /// </summary>
        /// <param name="quantiteSource">Quantité à dupliquer</param>
        /// <param name="quantiteCibleId">Identifiant de la quantité lors de la duplication</param>
        /// <param name="dossierCibleId">Identifiant du dossier lors de la duplication</param>
        /// <param name="domaineCibleId">Identifiant du domaine lors de la duplication</param>
        /// <param name="exerciceCibleId">Exercice cible</param>
        /// <param name="quantiteReportCibleId">Identifiant de la quantité que l'on souhaite reporter</param>
        /// <returns>Ligne résultat de la duplication</returns>
        public static Quantite Dupliquer(Quantite quantiteSource,
                                         Guid quantiteCibleId,
                                         Guid dossierCibleId,
                                         int domaineCibleId,
                                         Guid exerciceCibleId,
                                         Guid? quantiteReportCibleId)
        {
            // Only identity and ownership fields change. QuantiteReportId links the copy to the
            // given quantity, or to nothing when null.
            return new Quantite()
            {
                Id = quantiteCibleId,
                DomaineId = domaineCibleId,
                DossierId = dossierCibleId,
                ExerciceId = exerciceCibleId,
                QuantiteReportId = quantiteReportCibleId,

                Code = quantiteSource.Code,
                EstCumulable = quantiteSource.EstCumulable,
                Format = quantiteSource.Format,
                Libelle = quantiteSource.Libelle,
                NumeroQuantite = quantiteSource.NumeroQuantite,
                UniteCode = quantiteSource.UniteCode
            };
        }

        /// <summary>
        /// Duplique une liste de quantité
        /// </summary>
        /// <param name="listeQuantiteSource">Liste à dupliquer</param>
        /// <param name="dossierId">Dossier cible</param>
        /// <param name="exerciceCibleId">Exercice cible</param>
        /// <param name="dicoCorrespIdQuantite">Dictionnaire de correspondance des anciens et nouveaux ids des quantités</param>
        /// <returns>Liste des nouvelles lignes avec les ids des quantités mises à jour</returns>
        public static List<Quantite> Dupliquer(List<Quantite> listeQuantiteSource, Guid dossierId, Guid exerciceCibleId, Dictionary<Guid, Guid> dicoCorrespIdQuantite)
        {
            // Each copy gets a fresh Id and keeps its source DomaineId, with no report link.
            var listeQuantite = new List<Quantite>();
            foreach (Quantite quantite in listeQuantiteSource)
            {
                Guid quantiteCibleId = Guid.NewGuid();
                var quantiteCible = Dupliquer(quantite, quantiteCibleId, dossierId, quantite.DomaineId, exerciceCibleId, null);

                listeQuantite.Add(quantiteCible);
                // The mapping is filled here so model lines can later be pointed at the new ids.
                // Add throws if a source Id is already a key, for example from duplicated source
                // entries or reused maps.
                dicoCorrespIdQuantite.Add(quantite.Id, quantiteCibleId);
            }
            return listeQuantite;
        }
    }
}
