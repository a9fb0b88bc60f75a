using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Classe statique regroupant les règles relatives à l'entité Modèle de quantité - Cotation individuelle
    /// </summary>
    public static class ModeleQuantiteRules
    {
        /// <summary>
        /// Uniquité des codes modèle des quantités.
        /// </summary>
        /// <param name="modeleQuantite">modèle de quantité à contrôler.</param>
        /// <param name="codeSaisi">code saisi à vérifier.</param>
        /// <param name="listeModeleQuantite">liste des modèles des quantités.</param>
        /// <returns>résultat du processu contenant les erreurs.</returns>
        public static BusinessResult ControlerUniciteCodeModeleQuantite(ModeleQuantite modeleQuantite, string codeSaisi, List<ModeleQuantite> listeModeleQuantite)
        {
            // Any entry in the list with the same code is an error, so the caller must leave out
            // the entry being edited or it will clash with itself.
            var businessResult = new BusinessResult();

            foreach (var itemModeleQuantite in listeModeleQuantite)
            {
                // This is an ordinal, case-sensitive match, so "ab" and "AB" count as different
                // codes. A null code matches only a null entry.
                bool codeExiste = string.Equals(itemModeleQuantite.Code, codeSaisi);
                if (codeExiste)
                {
                    // The error is tied to the Code property of the model being checked, not to
                    // the list entry that clashed. Only the first clash is reported.
                    businessResult.AddError(() => modeleQuantite.Code, BusinessErrorKindsCompta.Common.UniciteCode, BusinessErrorResCompta.Common.UniciteCode);
                    return businessResult;
                }
            }

            return businessResult;
        }


        /// <summary>
        /// Effectue certaines règles de contrôles sur un modele de quantité.
        /// </summary>
        /// <param name="modeleQuantite">modèle de quantité à contrôler.</param>
        /// <returns>résultat du processus contenant les erreurs.</returns>
        public static BusinessResult ControlerModeleQuantite(ModeleQuantite modeleQuantite)
        {
            var businessResult = new BusinessResult();

            // Code and label are checked on their own, so both errors can be returned together.
            // The same resource message is used for both.
            if (string.IsNullOrEmpty(modeleQuantite.Code))
            {
                businessResult.AddError(() => modeleQuantite.Code, BusinessErrorKindsCompta.Common.DonneeObligatoire, BusinessErrorResCompta.Analytique.Parametrages.ModelesQuantites.ModeleQuantiteObligatoire);
            }
            if (string.IsNullOrEmpty(modeleQuantite.Libelle))
            {
                businessResult.AddError(() => modeleQuantite.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire, BusinessErrorResCompta.Analytique.Parametrages.ModelesQuantites.ModeleQuantiteObligatoire);
            }
            return businessResult;
        }

        /// <summary>
        /// Uniquité des masques des modèles des quantités.
        /// </summary>
        /// <param name="codeActivite">code activité à contrôler.</param>
        /// <param name="codeSaisi">masque saisi à vérifier.</param>
        /// <param name="listeLigneModeleActivite">liste des lignes activité du modèle.</param>
        /// <returns>résultat du processu contenant les erreurs.</returns>
        public static BusinessResult ControlerUniciteMasque(CodeActivite codeActivite, string codeSaisi, List<LigneModeleActivite> listeLigneModeleActivite)
        {
            // Two masks clash when the compared activity codes are equal (Compare returns 0), so a
            // plain string match is not used here.
            var businessResult = new BusinessResult();

            // contrôle que le masque est unique parmi les masque des autres lignes.
            foreach (var itemLigne in listeLigneModeleActivite)
            {
                // The typed mask is split before comparing so it has the same shape as the
                // CodeActivite already stored on each line.
                bool masqueExiste = (CodeActiviteRules.Compare(itemLigne.CodeActivite, CodeActiviteRules.DecouperCodeActivite(codeSaisi)) == 0);
                if (masqueExiste)
                {
                    // Only the first clashing line is reported, and the error is tied to
                    // codeActivite.Code.
                    businessResult.AddError(() => codeActivite.Code, BusinessErrorKindsCompta.Analytique.Parametrages.ModelesQuantites.UniciteMasque, BusinessErrorResCompta.Analytique.Parametrages.ModelesQuantites.UniciteMasque);

                    return businessResult;
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Effectue certaines règles de contrôles sur une ligne modèle de quantité
        /// </summary>
        /// <param name="typeExercice">type d'exercice de la ligne contrôlée.</param>
        /// <param name="codeSaisi">code de quantité saisi.</param>
        /// <param name="typeExerciceSaisi">type d'exercice saisi.</param>
        /// <param name="listLigneModeleQuantite">liste des lignes modèle de quantité.</param>
        /// <returns>résultat du processus contenant les erreurs.</returns>
        public static BusinessResult ControlerLigneModeleQuantite(TypeExercice typeExercice, string codeSaisi, TypeExercice typeExerciceSaisi, List<LigneModeleQuantite> listLigneModeleQuantite)
        {
            // The list is expected to contain the line being checked, so a duplicate means two or
            // more lines share both code and exercise type. A single match is the line itself.
            var businessResult = new BusinessResult();

            // The code match uses the current culture, unlike the ordinal checks above. The same
            // code is allowed once for each TypeExercice.
            if (listLigneModeleQuantite.Where(x => x.QuantiteCode.CompareTo(codeSaisi, StringComparison.CurrentCulture) == 0 && x.TypeExercice == typeExerciceSaisi).Count() > 1)
            {
                // The error is tied to the typeExercice argument, not to the code.
                businessResult.AddError(() => typeExercice, BusinessErrorKindsCompta.Analytique.Parametrages.ModelesQuantites.CreationUniciteCodeEtTypeExercice, BusinessErrorResCompta.Analytique.Parametrages.ModelesQuantites.CreationUniciteCodeEtTypeExercice);

                return businessResult;
            }

            return businessResult;
        }


        /// <summary>
        /// Duplique une liste de modèle de quantité
        /// </summary>
        /// <param name="listeModeleQteSource">Liste à dupliquer</param>
        /// <param name="dossierId">Dossier cible</param>
        /// <param name="exerciceCibleId">Exercice cible</param>
        /// <param name="dicoCorrespIdAxe">Correspondance anciens identifiants d'axes dupliqués avec nouveaux</param>
        /// <param name="dicoCorrespIdQte">Correspondance anciens identifiants de quantités dupliquées avec nouveaux</param>
        /// <returns>Liste des nouvelles lignes</returns>
        public static List<ModeleQuantite> Dupliquer(List<ModeleQuantite> listeModeleQteSource,
                                                     Guid dossierId,
                                                     Guid exerciceCibleId,
                                                     Dictionary<Guid, Guid> dicoCorrespIdAxe,
                                                     Dictionary<Guid, Guid> dicoCorrespIdQte)
        {
            // Each model gets a new Id, but its DomaineId is kept from the source, so only the
            // file and the financial year change.
            var listeModeleQuantite = new List<ModeleQuantite>();
            foreach (ModeleQuantite modeleQuantite in listeModeleQteSource)
            {
                Guid modeleQteCibleId = Guid.NewGuid();
                var modeleQuantiteCible = Dupliquer(modeleQuantite, modeleQteCibleId, dossierId, modeleQuantite.DomaineId, exerciceCibleId, dicoCorrespIdAxe, dicoCorrespIdQte);
                listeModeleQuantite.Add(modeleQuantiteCible);
            }
            return listeModeleQuantite;
        }

        /// <summary>
        /// Duplique un modèle de quantité
        /// </summary>
        /// <param name="modeleQteSource">Modèle à dupliquer</param>
        /// <param name="modeleQteCibleId">Identifiant du modèle lors de la duplication</param>
        /// <param name="dossierCibleId">Dossier cible</param>
        /// <param name="domaineCibleId">Domaine cible</param>
        /// <param name="exerciceCibleId">Exercice cible</param>
        /// <param name="dicoCorrespIdAxe">Correspondance anciens identifiants d'axes dupliqués avec nouveaux</param>
        /// <param name="dicoCorrespIdQte">Correspondance anciens identifiants de quantités dupliquées avec nouveaux</param>
        /// <returns>Ligne résultat de la duplication</returns>
        public static ModeleQuantite Dupliquer(ModeleQuantite modeleQteSource,
                                               Guid modeleQteCibleId,
                                               Guid dossierCibleId,
                                               int domaineCibleId,
                                               Guid exerciceCibleId,
                                               Dictionary<Guid, Guid> dicoCorrespIdAxe,
                                               Dictionary<Guid, Guid> dicoCorrespIdQte)
        {
            // The new model keeps its code, label and order. Only the ids and the owning file,
            // domain and financial year are replaced.
            var modeleQuantiteCible = new ModeleQuantite()
            {
                Id = modeleQteCibleId,
                DomaineId = domaineCibleId,
                DossierId = dossierCibleId,
                ExerciceId = exerciceCibleId,
                Code = modeleQteSource.Code,
                Libelle = modeleQteSource.Libelle,
                Ordre = modeleQteSource.Ordre
            };

            // The new lists are filled below from the source lists, which must not be null.
            modeleQuantiteCible.ListeModeleActivite = new List<LigneModeleActivite>();
            foreach (var ligneModeleActivite in modeleQteSource.ListeModeleActivite)
            {
                Guid anaAxeCibleId;
                // If the axis is missing from the map, TryGetValue leaves anaAxeCibleId as
                // Guid.Empty, and that value is stored on the line.
                dicoCorrespIdAxe.TryGetValue(ligneModeleActivite.AnaAxeId, out anaAxeCibleId);

                var ligneCible = new LigneModeleActivite();
                // Activity lines get a new Id of their own. The quantity lines below get no Id
                // here.
                ligneCible.Id = Guid.NewGuid();
                // Lines point at the new model's Id, not the source's, so the copy has no link
                // back to the source model.
                ligneCible.ModeleQuantiteId = modeleQuantiteCible.Id;
                ligneCible.AnaAxeId = anaAxeCibleId;
                ligneCible.AnaAxeCode = ligneModeleActivite.AnaAxeCode;
                ligneCible.CodeActivite = ligneModeleActivite.CodeActivite;
                ligneCible.LibelleRegroupement = ligneModeleActivite.LibelleRegroupement;

                modeleQuantiteCible.ListeModeleActivite.Add(ligneCible);
            }

            modeleQuantiteCible.ListeModeleQuantite = new List<LigneModeleQuantite>();
            foreach (var ligneModeleQuantite in modeleQteSource.ListeModeleQuantite)
            {
                Guid quantiteCibleId;
                // dicoCorrespIdQte must already hold the quantity mapping, as filled by
                // QuantiteRules.Dupliquer on the list. Otherwise QuantiteId becomes Guid.Empty.
                dicoCorrespIdQte.TryGetValue(ligneModeleQuantite.QuantiteId, out quantiteCibleId);

                var ligneCible = new LigneModeleQuantite();
                ligneCible.ModeleQuantiteId = modeleQuantiteCible.Id;
                ligneCible.QuantiteId = quantiteCibleId;
                ligneCible.EstModifiable = ligneModeleQuantite.EstModifiable;
                ligneCible.Ordre = ligneModeleQuantite.Ordre;
                // The code and label are copied as they are, so they still read correctly even
                // when QuantiteId could not be mapped.
                ligneCible.QuantiteCode = ligneModeleQuantite.QuantiteCode;
                ligneCible.QuantiteLibelle = ligneModeleQuantite.QuantiteLibelle;
                ligneCible.TypeExercice = ligneModeleQuantite.TypeExercice;

                modeleQuantiteCible.ListeModeleQuantite.Add(ligneCible);
            }

            return modeleQuantiteCible;
        }

        public static readonly string CaracteresAlphaNumeriques = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
    }
}
