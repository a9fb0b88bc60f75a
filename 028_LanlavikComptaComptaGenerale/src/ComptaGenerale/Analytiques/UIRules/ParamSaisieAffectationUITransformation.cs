/*
 * Converts per-axis entry settings into a grid for the UI and back again. The forward Transformer
 * first adds a default setting for each axis that has none. It then builds one row per
 * PropParamSaisieAffectation value, in numeric order, and one column per setting whose axis is
 * known. Each row gets one cell per column. The reverse Transformer reads cell i of every row into
 * the setting it builds for column i, so it relies on the grid layout the forward pass produces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using Lanlavik.Exceptions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    public static class ParamSaisieAffectationUITransformation
    {
        public static ParamSaisieAffectationUI Transformer(Guid dossierId, Guid exerciceId, Guid entiteId, List<ParamSaisieAffectation> listeParamSaisieAffectation, IEnumerable<Axe> listeAxe)
        {
            // Both lists are required. listeAxe drives the default settings and the column titles,
            // and listeParamSaisieAffectation is completed in place.
            if (listeAxe == null)
            {
                throw new ArgumentNullException("listeAxe");
            }
            if (listeParamSaisieAffectation == null)
            {
                throw new ArgumentNullException("listeParamSaisieAffectation");
            }

            //Ajout des paramSaisieAffectation manquants (correspond a un axe qui ne possede pas de ligne en base)
            foreach (var axe in listeAxe)
            {
                // Matches on AxeId. If several settings share an axis, the first one counts for
                // this check.
                ParamSaisieAffectation paramSaisieAffectation = listeParamSaisieAffectation.FirstOrDefault(p => p.AxeId.Equals(axe.Id));
                if (paramSaisieAffectation == null)
                {
                    // The defaults are added to the caller's list, so they remain there after this
                    // method returns.
                    listeParamSaisieAffectation.Add(ParamSaisieAffectationRules.CreationParDefaut(axe,entiteId));
                }
            }
            //Initialisation de la classe
            int nbAxes = listeParamSaisieAffectation.Count;
            // Counts settings after completion, including any whose axis is absent from listeAxe.
            // For example, one axis plus one unmatched setting gives a count of 2, so EstMultiAxe
            // is true, but only one column is built.
            bool estMultiAxe = (nbAxes > 1);
            ParamSaisieAffectationUI ret = new ParamSaisieAffectationUI
            {
                EstMultiAxe = estMultiAxe,
                ContexteDossierId = dossierId,
                ContexteExerciceId = exerciceId
            };

            //Creation des lignes
            ret.ListeLigne = new List<ParamSaisieAffectationLigneUI>();
            // Rows follow the numeric value of each enum member, not its declaration order. A row
            // is created for every member, even one that CreerParamSaisieAffectationCelluleUI
            // rejects.
            foreach (PropParamSaisieAffectation propParamSaisieAffectation in Enum.GetValues(typeof(PropParamSaisieAffectation)).Cast<PropParamSaisieAffectation>().OrderBy(e => EnumHelper.GetNumericValue(e)))
            {
                ret.ListeLigne.Add(new ParamSaisieAffectationLigneUI
                {
                    PropParamSaisieAffectation = propParamSaisieAffectation,
                    EstMultiAxe = ret.EstMultiAxe,
                    ListeCellule = new List<ParamSaisieAffectationCelluleUI>(),
                });
            }

            
            ret.ListeColonne = new List<ParamSaisieAffectationColonneUI>();
            // The cell index in every row matches the column index, and the reverse conversion
            // depends on this to read cell i.
            foreach (var paramSaisieAffectation in listeParamSaisieAffectation)
            {
                // A setting whose axis is not found adds neither a column nor cells, which keeps
                // the cells and the columns aligned.
                Axe axe = listeAxe.FirstOrDefault(a => a.Id.Equals(paramSaisieAffectation.AxeId));

                //Creation des colonnes
                if (axe != null)
                {
                    // The tooltip joins code and label with a space, formatted with the current UI
                    // culture.
                    ret.ListeColonne.Add(new ParamSaisieAffectationColonneUI
                    {
                        AxeId = axe.Id,
                        Titre = axe.Libelle,
                        InfoBulle = string.Format(CultureInfo.CurrentUICulture, "{0} {1}", axe.Code, axe.Libelle)
                    });
                    foreach (ParamSaisieAffectationLigneUI paramSaisieAffectationLigne in ret.ListeLigne)
                    {
                        // Each row gets the cell for this column, filled according to the property
                        // the row stands for.
                        paramSaisieAffectationLigne.ListeCellule.Add(CreerParamSaisieAffectationCelluleUI(paramSaisieAffectationLigne.PropParamSaisieAffectation, paramSaisieAffectation));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds one grid cell. A new Guid is drawn on each call, so rebuilding the grid gives new
        /// cell ids. The découpe row carries a line list instead of a Valeur, and an enum value not
        /// handled here throws EnumException.
        /// </summary>
        private static ParamSaisieAffectationCelluleUI CreerParamSaisieAffectationCelluleUI(PropParamSaisieAffectation propParamSaisieAffectation,ParamSaisieAffectation paramSaisieAffectation)
        {
            ParamSaisieAffectationCelluleUI ret = new ParamSaisieAffectationCelluleUI();
            ret.Id = Guid.NewGuid();
            switch (propParamSaisieAffectation)
            {
                case PropParamSaisieAffectation.AxeVisible:
                    ret.Valeur = paramSaisieAffectation.EstZoneVisible;
                    break;
                case PropParamSaisieAffectation.ActiviteDecoupe:
                    ret.EstCelluleActiviteDecoupe = true;
                    ret.ListeLigneAffectationAnalytique = paramSaisieAffectation.ListeLigneAffectationAnalytique;
                    break;
                case PropParamSaisieAffectation.ArretZoneEnSaisie:
                    ret.Valeur = paramSaisieAffectation.EstArretZoneSaisie;
                    break;
                case PropParamSaisieAffectation.AffectationObligEnSaisie:
                    ret.Valeur = paramSaisieAffectation.EstAffectObligEnSaisie;
                    break;
                default:
                    throw new EnumException(propParamSaisieAffectation);
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds one setting per column from the grid. Settings are created in column order,
        /// with ids and context taken from the UI object and entiteId.
        /// </summary>
        public static List<ParamSaisieAffectation> Transformer(ParamSaisieAffectationUI paramSaisieAffectationUI, Guid entiteId)
        {
            if (paramSaisieAffectationUI == null)
            {
                throw new ArgumentNullException("paramSaisieAffectationUI");
            }

            var ret = new List<ParamSaisieAffectation>();
            // Starts from a default setting for the column's axis, then overwrites the four edited
            // properties from cell i of each row.
            for (int i = 0; i < paramSaisieAffectationUI.ListeColonne.Count; i++)
            {
                var paramSaisieAffectation = ParamSaisieAffectationRules.CreationParDefaut(paramSaisieAffectationUI.ContexteDossierId, paramSaisieAffectationUI.ContexteExerciceId, paramSaisieAffectationUI.ListeColonne[i].AxeId, entiteId);
                ret.Add(paramSaisieAffectation);
                foreach (ParamSaisieAffectationLigneUI paramSaisieAffectationLigne in paramSaisieAffectationUI.ListeLigne)
                {
                    switch (paramSaisieAffectationLigne.PropParamSaisieAffectation)
                    {
                        case PropParamSaisieAffectation.AxeVisible:
                            // The cast requires the cell's Valeur to hold a bool. A row with fewer
                            // than i+1 cells throws ArgumentOutOfRangeException.
                            paramSaisieAffectation.EstZoneVisible = (bool)paramSaisieAffectationLigne.ListeCellule[i].Valeur;
                            break;
                        case PropParamSaisieAffectation.ActiviteDecoupe:
                            paramSaisieAffectation.ListeLigneAffectationAnalytique = paramSaisieAffectationLigne.ListeCellule[i].ListeLigneAffectationAnalytique;
                            break;
                        case PropParamSaisieAffectation.ArretZoneEnSaisie:
                            paramSaisieAffectation.EstArretZoneSaisie = (bool)paramSaisieAffectationLigne.ListeCellule[i].Valeur;
                            break;
                        case PropParamSaisieAffectation.AffectationObligEnSaisie:
                            paramSaisieAffectation.EstAffectObligEnSaisie = (bool)paramSaisieAffectationLigne.ListeCellule[i].Valeur;
                            break;
                        default:
                            // An unrecognised row property stops the whole conversion with
                            // EnumException.
                            throw new EnumException(paramSaisieAffectationLigne.PropParamSaisieAffectation);
                    }
                }
            }
            return ret;
        }
    }
}
