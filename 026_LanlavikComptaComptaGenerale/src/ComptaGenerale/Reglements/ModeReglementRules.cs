/*
 * Helpers for a dossier's payment modes (ModeReglementCO): duplicating a mode into another
 * dossier, perimeter and account, building the message that lists where a mode is still used, and
 * finding a mode from a code. Lookup goes through DonnerModeReglement, which matches a mode code
 * exactly. If no mode code is given, it calls DonnerTypeReglement instead. That method first tries
 * a case-insensitive code match among the dossier's modes. Failing that, it asks
 * TypeReglementRules to turn the code into a standard TypeReglement and takes the first mode of
 * that type.
 */
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public static class ModeReglementRules
    {
        public static ModeReglementCO DupliquerModeReglement(Guid dossierId, Guid perimetreId, Guid? compteId, ModeReglementCO modeRgltSource)
        {
            ModeReglementCO regl = CloneableManager.DeepCopy(modeRgltSource);

            // The copy gets a new Id so it can sit alongside the source. Only Id, DossierId,
            // PerimetreId and CompteId are overwritten; the other properties come from the source.
            regl.Id = Guid.NewGuid();
            regl.DossierId = dossierId;
            regl.PerimetreId = perimetreId;
            regl.CompteId = compteId;

            return regl;
        }

        /// <summary>
        /// Builds one line per piece of text: the header, the in-use line naming the mode, one line
        /// per account (none when listeCompte is null), then one line with the combined count; e.g.
        /// nbEcriture 3 and nbEcheanceMvt 2 give one line reporting 5, and both at 0 give no count
        /// line.
        /// </summary>
        public static string CreerMessageErreurFinalVerifierEstDossierModeReglementSupprimable(
            string modeReglement, List<string> listeCompte, int nbEcriture, int nbEcheanceMvt)
        {
            StringBuilder message = new StringBuilder();
            message.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.DossierModeReglement.EnteteSuppressionImpossible"));
            message.AppendLine(string.Format(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.DossierModeReglement.ModeReglementEstUtilise"), modeReglement));
            if (listeCompte != null)
            {
                foreach (var compte in listeCompte)
                {
                    message.AppendLine(string.Format(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.DossierModeReglement.ModeReglementEstUtiliseParCompte"), compte));
                }
            }
            if (nbEcheanceMvt > 0 || nbEcriture > 0)
            {
                message.AppendLine(string.Format(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.DossierModeReglement.ModeReglementEstUtiliseParEcritureEcheance"), nbEcheanceMvt + nbEcriture));
            }
            
            return message.ToString();
        }


        /// <summary>
        /// Renvoie le type de reglement du code fourni.
        /// </summary>
        /// <param name="codeReglement"></param>
        /// <param name="modesDossier"></param>
        /// <returns></returns>
        public static ModeReglementCO DonnerTypeReglement(string codeReglement, List<ModeReglementCO> modesDossier)
        {
            // A null code returns null without searching the list.
            if (codeReglement == null)
                return null;

            // First pass: a dossier mode whose code matches ignoring case, e.g. "CH" finds a mode
            // coded "ch"; this wins over the standard-type fallback.
            ModeReglementCO mreglement = modesDossier.FirstOrDefault(m => string.Equals(m.Code.ToUpperInvariant(), codeReglement.ToUpperInvariant()));
            if (mreglement != null)
            {
                return mreglement;
            }

            // Fallback: the switch in TypeReglementRules is case-sensitive and lists lowercase
            // codes, so "ch" gives Cheque while "CH" gives no type and null here.
            TypeReglement? typeReglement = TypeReglementRules.DonnerTypeReglement(codeReglement);
            if (!typeReglement.HasValue)
            {
                return null;
            }
            // First dossier mode of that type, or null if none; codes sharing a type (au, pa and
            // ti all give Autres) resolve to the same mode.
            return modesDossier.FirstOrDefault(m => m.TypeReglement == typeReglement.Value);
        }

        /// <summary>
        /// Donne un mode de réglement en fonction d'un code associé à un mode de réglement ou à un type de réglement
        /// </summary>
        /// <param name="codeModeRglt"></param>
        /// <param name="codeTypeRglt"></param>
        /// <param name="listeModeRglt"></param>
        /// <returns>
        /// * Si <paramref name="codeModeRglt"/>  vaut <see langword="null"/>, retourne appelle <see cref="DonnerTypeReglement"/> en passant <paramref name="codeTypeRglt"/> <br/>
        /// * Si rien n'a été trouvé, retourne <see langword="null"/> 
        /// </returns>
        public static ModeReglementCO DonnerModeReglement(string codeModeRglt, string codeTypeRglt, List<ModeReglementCO> listeModeRglt)
        {
            ModeReglementCO result;

            // A non-blank mode code is matched exactly and case-sensitively, with no type
            // fallback; only a null, empty or whitespace mode code hands off to codeTypeRglt.
            if (!string.IsNullOrWhiteSpace(codeModeRglt))
            {
                result = listeModeRglt.FirstOrDefault(m => string.Equals(m.Code, codeModeRglt));
            }
            else
            {
                result = DonnerTypeReglement(codeTypeRglt, listeModeRglt);
            }

            return result;
        }
    }
}
