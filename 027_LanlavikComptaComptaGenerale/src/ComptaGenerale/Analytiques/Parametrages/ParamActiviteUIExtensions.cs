using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Passage des activités (<see cref="Activite"/>) à leur objet de saisie (<see cref="ParamActiviteUI"/>) et retour.
    /// </summary>
    public static class ParamActiviteUIExtensions
    {
        /// <summary>
        /// Objet de saisie portant les valeurs de l'activité.
        /// </summary>
        /// <param name="activite">Activité source.</param>
        /// <returns>L'objet de saisie, ou null pour une activité nulle.</returns>
        public static ParamActiviteUI ActiviteVersParamActiviteUI(this IActivite activite)
        {
            if (activite == null)
            {
                return null;
            }

            ParamActiviteUI resultat = new ParamActiviteUI();
            Copier(activite, resultat);
            return resultat;
        }

        /// <summary>
        /// Objets de saisie des activités de la liste, dans le même ordre.
        /// </summary>
        /// <param name="listeActivite">Activités sources.</param>
        /// <returns>Les objets de saisie (vide pour une liste nulle).</returns>
        public static IEnumerable<ParamActiviteUI> ListeActiviteVersListeParamActiviteUI(this IEnumerable<Activite> listeActivite)
        {
            if (listeActivite == null)
            {
                return Enumerable.Empty<ParamActiviteUI>();
            }

            return listeActivite.Select(activite => activite.ActiviteVersParamActiviteUI()).ToList();
        }

        /// <summary>
        /// Activités portant les valeurs des objets de saisie, dans le même ordre.
        /// </summary>
        /// <param name="listeParamActiviteUI">Objets de saisie.</param>
        /// <returns>Les activités (vide pour une liste nulle).</returns>
        public static List<Activite> ListeParamActiviteUIVersListeActivite(this IEnumerable<ParamActiviteUI> listeParamActiviteUI)
        {
            List<Activite> resultat = new List<Activite>();

            if (listeParamActiviteUI != null)
            {
                foreach (ParamActiviteUI paramActivite in listeParamActiviteUI)
                {
                    Activite activite = new Activite();
                    Copier(paramActivite, activite);
                    resultat.Add(activite);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Recopie les valeurs d'une activité dans une autre (les listes sont recopiées, pas partagées).
        /// </summary>
        private static void Copier(IActivite source, IActivite destination)
        {
            destination.Id = source.Id;
            destination.DossierId = source.DossierId;
            destination.AxeAnalytiqueId = source.AxeAnalytiqueId;
            destination.ExerciceId = source.ExerciceId;
            destination.CodeActivite = source.CodeActivite;
            destination.Libelle = source.Libelle;
            destination.EstStructure = source.EstStructure;
            destination.EstAffectable = source.EstAffectable;
            destination.EstCreationSousActivitePossible = source.EstCreationSousActivitePossible;
            destination.ListeActiviteQuantite = source.ListeActiviteQuantite != null ? new List<ActiviteQuantite>(source.ListeActiviteQuantite) : null;
            destination.ListeLigneGroupeActivite = source.ListeLigneGroupeActivite != null ? new List<LigneGroupeActivite>(source.ListeLigneGroupeActivite) : null;
            destination.ActiRefCode = source.ActiRefCode;
            destination.EstRepriseResultatGroupeSousActivite = source.EstRepriseResultatGroupeSousActivite;
        }
    }
}
