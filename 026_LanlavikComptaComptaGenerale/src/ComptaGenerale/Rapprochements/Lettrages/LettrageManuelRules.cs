using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public static class LettrageManuelRules
    {

        /// <summary>
        /// Vérifie que la classe de l'écriture est : 
        /// =Comptabilité standard 
        ///  =Bilan d’ouverture
        /// </summary>
        /// <param name="classeEcriture"></param>
        /// <returns></returns>
        public static bool VerifierClasseEcritureMvtLettrage(ClasseEcriture classeEcriture)
        {
            return classeEcriture == ClasseEcriture.Normale || classeEcriture == ClasseEcriture.AN;
        }
        /// <summary>
        /// Vérifie si le compte est GC et si la provenance de la pièce est GCGI.
        /// Si le compte est GC et ces écritures sont en provenance GCGI alors il faut vérifier la préférence permettant de lettrer les écritures;
        /// </summary>
        /// <param name="estCptGC">Si le compte est un compte collectif</param>
        /// <param name="provenance">La provenance de l'écriture comptable.</param>
        /// <param name="preferenceLettrageAutoriseGCGI">Si la préférence est activée</param>
        public static bool VérifierProvenanceMvtEcritureGCGI(bool estCptGC, ProvenanceEcriture provenance, bool preferenceLettrageAutoriseGCGI)
        {
            // Entries from the commercial manager on a collective account can be matched only when
            // the preference allows it; every other case passes.
            if (provenance.Equals(ProvenanceEcriture.GestionnaireCommercial) && estCptGC && !preferenceLettrageAutoriseGCGI)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Recherche dans la liste le lettrage ayant le code demandée et le Guid du compte le plus 
        /// Vérifie que le lettrage est partiel
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="codeLettrage"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public static LettrageManuel RechercherLettragePartiel(IEnumerable<LettrageManuel> liste, string codeLettrage, Guid compteId)
        {
            LettrageManuel resultat = null;
            // A null or empty list gives null. The code match ignores case, and only partial
            // matchings on the same account qualify.
            if (!EnumerableHelper.IsNullOrEmpty(liste))
            {
                resultat = liste.FirstOrDefault(l => l.Lettrage != null && string.Compare(l.Lettrage.Code, codeLettrage, StringComparison.OrdinalIgnoreCase) == 0
                                                    && GuidHelper.IsEqual(l.LettrageCompteId, compteId) && l.Lettrage.EstPartiel);
            }
            return resultat;
        }

        /// <summary>
        /// Recherche dans la liste le lettrage ayant le code demandée et le Guid du compte le plus 
        /// Vérifie que le lettrage est partiel
        /// </summary>
        /// <param name="listeLettrageManuelComplete"></param>
        /// <param name="codeLettrage"></param>
        /// <param name="compteId"></param>
        /// <param name="indicateur"></param>
        /// <returns></returns>
        public static LettrageManuel RechercherLettragePartielIndicateur(IEnumerable<LettrageManuel> listeLettrageManuelComplete, string codeLettrage, Guid compteId, int indicateur)
        {
            LettrageManuel result = null;
            // Only flag values 1 and 2 search for a partial matching; every other value returns
            // null.
            if(indicateur == 2 || indicateur == 1)
            {
                result = RechercherLettragePartiel(listeLettrageManuelComplete, codeLettrage, compteId);
            }
            
            return result;
        }
        /// <summary>
        /// Recherche dans la liste le lettrage ayant le code demandée et le Guid du compte le plus 
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="codeLettrage"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public static LettrageManuel RechercherLettrage(IEnumerable<LettrageManuel> liste, string codeLettrage, Guid compteId)
        {
            LettrageManuel resultat = null;
            if (!EnumerableHelper.IsNullOrEmpty(liste))
            {
                resultat = liste.FirstOrDefault(l => l.Lettrage != null && string.Compare(l.Lettrage.Code, codeLettrage, StringComparison.OrdinalIgnoreCase) == 0
                                                    && GuidHelper.IsEqual(l.LettrageCompteId, compteId));
            }
            return resultat;
        }

        /// <summary>
        /// A new manual matching starts as partial, with its value date set to the first movement's
        /// date and the matching mode set to manual.
        /// </summary>
        public static LettrageManuel CreerNouveauLettrage(Guid dossierId, Guid exerciceId, Guid mouvementId, Guid compteId, string codeLettrage,
            string codeUtilisateur, DateTime dateEcriture, decimal? solde, DateTime? dateModif)
        {
            var lettrageManuel = new LettrageManuel();

            lettrageManuel.LettrageCompteId = compteId;
            lettrageManuel.LettrageExerciceId = exerciceId;
            lettrageManuel.Lettrage = new Lettrage();

            lettrageManuel.Lettrage.Code = codeLettrage;
            lettrageManuel.Lettrage.Collaborateur = codeUtilisateur;
            // The matching's modification time is always the current local time, while each
            // movement may carry its own date.
            lettrageManuel.Lettrage.DateModification = DateTime.Now;
            lettrageManuel.Lettrage.DateValeur = dateEcriture;
            lettrageManuel.Lettrage.DossierId = dossierId;
            lettrageManuel.Lettrage.EstPartiel = true;
            lettrageManuel.Lettrage.Id = Guid.NewGuid();
            lettrageManuel.Lettrage.Mode = ModeLettrage.Manuel;
            lettrageManuel.Lettrage.ListeMvt = new List<IMvtLettrage>();

            AjouterMvtLettrage(lettrageManuel, mouvementId, dateEcriture, solde, dateModif);

            return lettrageManuel;
        }

        /// <summary>
        /// Requires that lettrage.Lettrage and its ListeMvt are not null. A missing solde leaves
        /// the movement's default balance untouched.
        /// </summary>
        public static void AjouterMvtLettrage(LettrageManuel lettrage, Guid mouvementId, DateTime datePiece, decimal? solde, DateTime? dateModif)
        {
            var mvtLettrage = new MvtLettrage();

            mvtLettrage.Id = mouvementId;
            mvtLettrage.DatePiece = datePiece;
            if (solde.HasValue)
            {
                mvtLettrage.Solde = solde.Value;
            }
            if (dateModif.HasValue)
            {
                mvtLettrage.DateModification = dateModif.Value;
            }
            else
            {
                mvtLettrage.DateModification = DateTime.Now;
            }
            lettrage.Lettrage.ListeMvt.Add(mvtLettrage);
            // The value date moves forward to the latest movement's day and never moves back,
            // since only the day part is compared.
            if (mvtLettrage.DatePiece.HasValue && DateHelper.ComparesDates(lettrage.Lettrage.DateValeur, mvtLettrage.DatePiece, DateComparisonType.DateOnly) < 0)
            {
                lettrage.Lettrage.DateValeur = mvtLettrage.DatePiece.Value;
            }
        }
        /// <summary>
        /// Permet de s'assurer que le lettrage est équilibré
        /// </summary>
        /// <param name="listeLettrage"></param>
        public static void ControlerMAJEquilibreLettrage(List<LettrageManuel> listeLettrage)
        {
            if (!EnumerableHelper.IsNullOrEmpty(listeLettrage))
            {
                // The loop runs backwards so RemoveAt does not shift the items still to be
                // visited. Null entries are left in the list.
                for (int i = listeLettrage.Count - 1; i >= 0; i--)
                {
                    var lettrage = listeLettrage[i];

                    if ((lettrage != null) && (lettrage.Lettrage != null))
                    {
                        if (EnumerableHelper.IsNullOrEmpty(lettrage.Lettrage.ListeMvt))
                        { // Retirer le lettrage de la liste car aucun mouvement associé
                            listeLettrage.RemoveAt(i);
                        }
                        else
                        {
                            // MAJ de l'indicateur de lettrage Partiel
                            lettrage.Lettrage.EstPartiel = !LettrageRules.VerifierEquilibreLettrage(lettrage.Lettrage);
                        }
                    }
                }
            }
        }
    }
}
