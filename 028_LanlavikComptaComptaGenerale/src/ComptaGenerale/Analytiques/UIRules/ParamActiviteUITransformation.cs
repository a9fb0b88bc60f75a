using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    /// <summary>
    /// Maps activities to screen models and back, field by field.
    /// </summary>
    public static class ParamActiviteUITransformation
    {
        #region Conversion Activite en ParamActiviteUI
        /// <summary>
        /// (mapping)
        /// Créer un <see cref="ParamActiviteUI" /> à partir d'un <see cref="Activite" />
        /// </summary>
        /// <param name="activite">Objet <see cref="Activite" /> à convertir</param>
        /// <returns><see cref="ParamActiviteUI" /> correspondant</returns>
        public static ParamActiviteUI ActiviteVersParamActiviteUI(IActivite activite)
        {
            // Both lists are assigned by reference, not copied, so changes made through the screen
            // model affect the source activity's lists.
            ParamActiviteUI paramActiviteUI = new ParamActiviteUI();
            paramActiviteUI.Id = activite.Id;
            paramActiviteUI.DossierId = activite.DossierId;
            paramActiviteUI.ExerciceId = activite.ExerciceId;
            paramActiviteUI.AxeAnalytiqueId = activite.AxeAnalytiqueId;
            paramActiviteUI.ActiRefCode = activite.ActiRefCode;
            paramActiviteUI.Libelle = activite.Libelle;
            paramActiviteUI.EstAffectable = activite.EstAffectable;
            paramActiviteUI.EstCreationSousActivitePossible = activite.EstCreationSousActivitePossible;
            paramActiviteUI.EstRepriseResultatGroupeSousActivite = activite.EstRepriseResultatGroupeSousActivite;
            paramActiviteUI.EstStructure = activite.EstStructure;
            paramActiviteUI.CodeActivite = activite.CodeActivite;
            paramActiviteUI.ListeActiviteQuantite = activite.ListeActiviteQuantite;
            paramActiviteUI.ListeLigneGroupeActivite = activite.ListeLigneGroupeActivite;

            // The screen model always receives non-null lists, so screen code can add to them
            // without checking for null. A new empty list is not attached to the source activity.
            if (paramActiviteUI.ListeActiviteQuantite == null)
            {
                paramActiviteUI.ListeActiviteQuantite = new List<ActiviteQuantite>();
            }
			if (paramActiviteUI.ListeLigneGroupeActivite == null)
            {
                paramActiviteUI.ListeLigneGroupeActivite = new List<LigneGroupeActivite>();
            }

          // When the source lists are null, a round trip through ParamActiviteUIVersActivite gives
          // back empty lists, not null.
          return paramActiviteUI;
        }

        /// <summary>
        /// (mapping sur liste)
        /// Créer un <see cref="ParamActiviteUI" /> à partir d'un <see cref="Activite" />
        /// </summary>
        /// <param name="listeActivite">Liste d'objet <see cref="Activite" /> à convertir</param>
        /// <returns><see cref="ParamActiviteUI" /> correspondant</returns>
        public static List<ParamActiviteUI> ListeActiviteVersListeParamActiviteUI(IEnumerable<Activite> listeActivite)
        {
            // The conversion runs at once, and the returned list does not depend on later changes
            // to the input sequence. A null element throws from the field access.
            return new List<ParamActiviteUI>(listeActivite.Select(a => ActiviteVersParamActiviteUI(a)));
        }
        #endregion

        #region Conversion ParamActiviteUI en Activite
        /// <summary>
        /// (mapping)
        /// Créer un <see cref="Activite" /> à partir d'un <see cref="ParamActiviteUI" />
        /// </summary>
        /// <param name="paramActiviteUI">Objet <see cref="ParamActiviteUI" /> à convertir</param>
        /// <returns><see cref="Activite" /> correspondant</returns>
        public static Activite ParamActiviteUIVersActivite(ParamActiviteUI paramActiviteUI)
        {
            // The lists are passed by reference with no null replacement, so the activity shares
            // the same list instances as the screen model.
            return new Activite()
            {
                Id = paramActiviteUI.Id,
                DossierId = paramActiviteUI.DossierId,
                ExerciceId = paramActiviteUI.ExerciceId,
                AxeAnalytiqueId = paramActiviteUI.AxeAnalytiqueId,
                ActiRefCode = paramActiviteUI.ActiRefCode,
                Libelle = paramActiviteUI.Libelle,
                EstAffectable = paramActiviteUI.EstAffectable,
                EstCreationSousActivitePossible = paramActiviteUI.EstCreationSousActivitePossible,
                EstRepriseResultatGroupeSousActivite = paramActiviteUI.EstRepriseResultatGroupeSousActivite,
                EstStructure = paramActiviteUI.EstStructure,
                CodeActivite = paramActiviteUI.CodeActivite,
				ListeActiviteQuantite = paramActiviteUI.ListeActiviteQuantite,
                ListeLigneGroupeActivite = paramActiviteUI.ListeLigneGroupeActivite
            };
        }

        /// <summary>
        /// (mapping sur liste)
        /// Créer une liste d'<see cref="Activite" /> à partir d'une 
        /// liste de <see cref="ParamActiviteUI" />
        /// </summary>
        /// <param name="listeActivite">Liste d'objet <see cref="ParamActiviteUI" /> à convertir</param>
        /// <returns>Liste d'<see cref="Activite" /> correspondant</returns>
        public static List<Activite> ListeParamActiviteUIVersListeActivite(IEnumerable<ParamActiviteUI> listeActivite)
        {
            // The conversion runs at once, and the output keeps the input order.
            return new List<Activite>(listeActivite.Select(a => ParamActiviteUIVersActivite(a)));
        }
        #endregion
    }
}
