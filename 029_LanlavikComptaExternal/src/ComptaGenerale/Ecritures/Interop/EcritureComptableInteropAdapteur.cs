/*
 * Converts an entry received as interop data into the entry object handed on to entry generation.
 * The public method copies each header field one for one, then builds one movement per interop
 * movement through the private helper, keeping their order. The movements carry only the fields
 * the interop type has. Their TVA tiers, due dates and analytic allocation collections are set to
 * new empty lists rather than left null.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Interop
{
    /// <summary>
    /// Transformation des écritures reçues du monde natif en écritures comptables
    /// </summary>
    public static class EcritureComptableInteropAdapteur
    {
        /// <summary>
        /// Transforme une écriture interop en écriture comptable. Une écriture null donne null ;
        /// une écriture sans mouvement donne une écriture sans mouvement.
        /// </summary>
        public static EcritureComptableV1 EcritureInteropVersEcritureComptable(EcritureComptableInterop ecritureInterop)
        {
            if (ecritureInterop == null)
            {
                return null;
            }

            // Fields are copied as they are, including null strings; nothing is validated or
            // trimmed here.
            EcritureComptableV1 ecriture = new EcritureComptableV1
            {
                Id = ecritureInterop.Id,
                CodeExercice = ecritureInterop.CodeExercice,
                Provenance = ecritureInterop.Provenance,
                Journal = ecritureInterop.Journal,
                CompteContrepartie = ecritureInterop.CompteContrepartie,
                CollaCreation = ecritureInterop.CollaCreation,
                DatePiece = ecritureInterop.DatePiece,
                DateFacture = ecritureInterop.DateFacture,
                Libelle = ecritureInterop.Libelle,
                NoPiece = ecritureInterop.NoPiece,
                NoFacture = ecritureInterop.NoFacture,
                Site = ecritureInterop.Site,
                EstModifiable = ecritureInterop.EstModifiable
            };

            // A null Mouvements list is treated like an empty one: the entry keeps the empty list
            // its constructor created, so its Mouvements is never null.
            if (ecritureInterop.Mouvements != null)
            {
                foreach (MouvementComptableInterop mouvementInterop in ecritureInterop.Mouvements)
                {
                    // Movements are appended to ListeMouvements in the order of the interop list.
                    ecriture.ListeMouvements.Add(MouvementInteropVersMouvementComptable(mouvementInterop));
                }
            }

            // The returned entry's Mouvements property enumerates this same ListeMouvements list.
            return ecriture;
        }

        /// <summary>
        /// Transforme un mouvement interop en mouvement comptable, sans TVA tiers, échéance ni
        /// affectation analytique.
        /// </summary>
        private static MouvementComptable MouvementInteropVersMouvementComptable(MouvementComptableInterop mouvementInterop)
        {
            // The three collections are new empty lists, so code enumerating them gets no items
            // instead of meeting null.
            return new MouvementComptable
            {
                Id = mouvementInterop.Id,
                Compte = mouvementInterop.Compte,
                SensMontant = mouvementInterop.SensMontant,
                Montant = mouvementInterop.Montant,
                Libelle = mouvementInterop.Libelle,
                CodeTVA = mouvementInterop.CodeTVA,
                TauxTVA = mouvementInterop.TauxTVA,
                MontantHt = mouvementInterop.MontantHt,
                QualifiantMvt = mouvementInterop.QualifiantMvt,
                Numero = mouvementInterop.Numero,
                Quantite1 = mouvementInterop.Quantite1,
                Quantite2 = mouvementInterop.Quantite2,
                Date1 = mouvementInterop.Date1,
                Date2 = mouvementInterop.Date2,
                TVATiers = new List<ITVATiersV1>(),
                Echeances = new List<IEcheanceComptableV1>(),
                AffectationsAnalytiques = new List<IAffectationAnalytiqueComptableV1>()
            };
        }
    }
}
