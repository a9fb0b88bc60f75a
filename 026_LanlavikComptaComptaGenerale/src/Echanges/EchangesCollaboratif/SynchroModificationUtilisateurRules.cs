/*
 * Builds and converts the user-modification records exchanged with a collaborative site. The
 * initializer fills only the user code and the two "modified" flags, so MotDePasse and
 * TelephoneFixe are left unset. The list transformer maps each V2 record to a
 * ModifsUtilisateurCollaboratif by copying five fields.
 */
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public static class SynchroModificationUtilisateurRules
    {
        /// <summary>
        /// Initialise la DV à transférer relative aux modifs utilisateur d'un site coll
        /// </summary>
        public static ModifsUtilisateurCollaboratifV2 InitialiserModifsUtilisateurCollaboratif(string codeUtilisateur, TypeDonneeModifieeUtilisateur typeDonneeModifiee)
        {
            return new ModifsUtilisateurCollaboratifV2
            {
                CodeUtilisateur = codeUtilisateur,
                EstMotDePasseModifie = typeDonneeModifiee.HasFlag(TypeDonneeModifieeUtilisateur.MotDePasse),
                EstTelephoneFixeModifie = typeDonneeModifiee.HasFlag(TypeDonneeModifieeUtilisateur.TelephoneFixe)
            };
        }

        public static List<ModifsUtilisateurCollaboratif> TransformerListeModifsUtilisateurCollaboratifV2(List<ModifsUtilisateurCollaboratifV2> listeModifsV2)
        {
            List<ModifsUtilisateurCollaboratif> liste = new List<ModifsUtilisateurCollaboratif>();
            // A null or empty input gives an empty list, never null.
            if (!EnumerableHelper.IsNullOrEmpty(listeModifsV2))
            {
                foreach (ModifsUtilisateurCollaboratifV2 modifsV2 in listeModifsV2)
                {
                    // There is one output per input element, in the same order, and nothing is
                    // filtered out.
                    liste.Add(TransformerModifsUtilisateurCollaboratifV2(modifsV2));
                }
            }
            return liste;
        }

        private static ModifsUtilisateurCollaboratif TransformerModifsUtilisateurCollaboratifV2(ModifsUtilisateurCollaboratifV2 modifsV2)
        {
            // The copy is field by field, so the V2 values and the new object stay separate
            // records.
            return new ModifsUtilisateurCollaboratif
            {
                CodeUtilisateur = modifsV2.CodeUtilisateur,
                EstMotDePasseModifie = modifsV2.EstMotDePasseModifie,
                EstTelephoneFixeModifie = modifsV2.EstTelephoneFixeModifie,
                MotDePasse = modifsV2.MotDePasse,
                TelephoneFixe = modifsV2.TelephoneFixe
            };
        }
    }
}
