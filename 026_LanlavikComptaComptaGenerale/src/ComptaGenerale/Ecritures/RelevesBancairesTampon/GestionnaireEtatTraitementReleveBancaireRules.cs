/*
 * Reduces several treatment states to one, ranking Error above Warning and Warning above Success.
 * The second method first turns the tray outcome into a state, then merges it with three others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    public static class GestionnaireEtatTraitementReleveBancaireRules
    {
        public static TreatmentState DeterminerEtatGlobal(List<TreatmentState> listeEtat)
        {
            TreatmentState etatGlobal;
            // Any Error wins, then any Warning; an empty list yields Success.
            if (listeEtat.Any(e => e == TreatmentState.Error))
            {
                etatGlobal = TreatmentState.Error;
            }
            else if (listeEtat.Any(e => e == TreatmentState.Warning))
            {
                etatGlobal = TreatmentState.Warning;
            }
            else
            {
                etatGlobal = TreatmentState.Success;
            }

            return etatGlobal;
        }

        public static TreatmentState DeterminerEtatGlobalRepartitionDepuisTampon(bool estTraitementEnSucces, Guid? idRapportNonIntegre, TreatmentState etatCollaboratif, TreatmentState etatDossier, RapportTraitementInfosBase infosRapportClientEquipe)
        {
            TreatmentState etatReleveBancaireTampon;
            // Example: success true and no unintegrated report id gives Success here. With
            // collaboratif Success, dossier Warning and client team Success, the overall result is
            // then Warning.
            if (estTraitementEnSucces && idRapportNonIntegre.IsNullOrEmpty())
            {
                etatReleveBancaireTampon = TreatmentState.Success;
            }
            else {
                etatReleveBancaireTampon = TreatmentState.Warning;
            }

            var listeEtat = new List<TreatmentState> { etatReleveBancaireTampon, etatCollaboratif, etatDossier, infosRapportClientEquipe.Etat };
            return DeterminerEtatGlobal(listeEtat);
        }
    }
}
