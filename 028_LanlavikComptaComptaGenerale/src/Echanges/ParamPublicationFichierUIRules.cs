using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Contient les règles métier propres à la couche UI des param de parametrage de publication de fichiers.
    /// </summary>
    public static class ParamPublicationFichierUIRules
    {
        /// <summary>
        /// Controle le code du paramétrage.
        /// </summary>
        /// <param name="paramPublicationFichierUI">Parametrage en cours.</param>
        /// <param name="code">Code choisi par l'utilisateur</param>
        /// <returns>Les messages d'erreurs/avertissements à afficher.</returns>
        public static BusinessResult ControlerCode(ParamPublicationFichierUI paramPublicationFichierUI, string code)
        {
            BusinessResult result = new BusinessResult();
            // A null or empty code gives a mandatory-data error on Code, sharing its message key
            // with the label check.
            if (Equals(null, code) || code.IsNullOrEmpty())
            {
                result.AddError(() => paramPublicationFichierUI.Code, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.CodeLibelleObligatoire");
            }

            return result;
        }

        /// <summary>
        /// Controle le libellé du paramétrage.
        /// </summary>
        /// <param name="paramPublicationFichierUI">Parametrage en cours.</param>
        /// <param name="libelle">Libellé choisi par l'utilisateur</param>
        /// <returns>Les messages d'erreurs/avertissements à afficher.</returns>
        public static BusinessResult ControlerLibelle(ParamPublicationFichierUI paramPublicationFichierUI, string libelle)
        {
            BusinessResult result = new BusinessResult();
            // Same rule as the code: a null or empty label is blocking, and the message key is
            // shared with the code check.
            if (Equals(null, libelle) || libelle.IsNullOrEmpty())
            {
                result.AddError(() => paramPublicationFichierUI.Libelle, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.CodeLibelleObligatoire");
            }

            return result;
        }

        /// <summary>
        /// Controle le parametrage en fonction du type du parametrage.
        /// </summary>
        /// <param name="paramPublicationFichierUI">Parametrage en cours.</param>
        /// <returns>Les messages d'erreurs/avertissements à afficher.</returns>
        public static BusinessResult ControlerParamPublicationFichier(ParamPublicationFichierUI paramPublicationFichierUI)
        {
            BusinessResult result = new BusinessResult();

            // Both checks run independently, so an empty flow-type list and an empty folder list
            // together yield two errors.
            if (!paramPublicationFichierUI.ListeTypeFluxFichier.HasElement())
            {
                result.AddError(() => paramPublicationFichierUI.ListeTypeFluxFichier, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.TypeFichierObligatoire");
            }

            if (!paramPublicationFichierUI.ListeRepertoireATraiter.HasElement())
            {
                result.AddError(() => paramPublicationFichierUI.ListeRepertoireATraiter, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.RepertoireAParcourirObligatoire");
            }

            return result;
        }

        /// <summary>
        /// Controle l'unicité du code.
        /// </summary>
        /// <param name="listeParametrageUI">Liste des paramétrages.</param>
        /// <param name="code">Code du paramétrage</param>
        /// <returns>Les messages d'erreurs à afficher.</returns>
        public static BusinessResult ControlerUniciteCode(List<ParamPublicationFichierUI> listeParametrageUI, string code)
        {
            BusinessResult result = new BusinessResult();

            // A null or empty list never yields a duplicate; the comparison is ordinal and
            // case-sensitive, so "ab" and "AB" count as different codes.
            if (listeParametrageUI.IsNotNullOrEmpty()
                && listeParametrageUI.FirstOrDefault(x => x.Code.IsNotNullOrEmpty() && x.Code.Equals(code)) != null)
            {
                // The error targets the code argument rather than a property of the parametrage,
                // so the field it is shown against depends on how the screen binds that
                // expression.
                result.AddError(() => code, COBusinessErrorKinds.UniciteCode, "ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.MessageUniciteCode");
            }

            return result;
        }

        /// <summary>
        /// Transforme l'objet métier <see cref="ParamPublicationFichier"/> en <see cref="ParamPublicationFichierUI"/>.
        /// </summary>
        /// <param name="paramPublicationFichier">Objet métier.</param>
        /// <returns>Objet <see cref="ParamPublicationFichierUI"/>.</returns>
        public static ParamPublicationFichierUI TransformerParamPublicationFichier(ParamPublicationFichier paramPublicationFichier)
        {
            // The flow-type list is assigned by reference, so the UI object and the business
            // object share the same list.
            ParamPublicationFichierUI paramPublicationFichierUI = new ParamPublicationFichierUI
            {
                Code = paramPublicationFichier.Code,
                EstEnvoiMailClient = paramPublicationFichier.EstEnvoiMailClient,
                EstEnvoiMailComptable = paramPublicationFichier.EstEnvoiMailComptable,
                Libelle = paramPublicationFichier.Libelle,
                ListeTypeFluxFichier = paramPublicationFichier.ListeTypeFluxFichier,
                RepertoireArchivage = paramPublicationFichier.RepertoireArchivage,
                ListeRepertoireATraiter = new List<RepertoireATraiterUI>()
            };
            // The empty folder list set just above is replaced here; each path string is wrapped
            // in its own RepertoireATraiterUI, and a null source list throws.
            paramPublicationFichierUI.ListeRepertoireATraiter = paramPublicationFichier.ListeRepertoireATraiter.Select(fic => new RepertoireATraiterUI { Value = fic }).ToList();
            return paramPublicationFichierUI;
        }

        /// <summary>
        /// Transforme l'objet UI <see cref="ParamPublicationFichierUI"/> en <see cref="ParamPublicationFichier"/>.
        /// </summary>
        /// <param name="paramPublicationFichierUI">Objet UI.</param>
        /// <returns>Objet <see cref="ParamPublicationFichier"/>.</returns>
        public static ParamPublicationFichier TransformerParamPublicationFichierUI(ParamPublicationFichierUI paramPublicationFichierUI)
        {
            ParamPublicationFichier paramPublicationFichier = new ParamPublicationFichier
            {
                Code = paramPublicationFichierUI.Code,
                EstEnvoiMailClient = paramPublicationFichierUI.EstEnvoiMailClient,
                EstEnvoiMailComptable = paramPublicationFichierUI.EstEnvoiMailComptable,
                Libelle = paramPublicationFichierUI.Libelle,
                ListeRepertoireATraiter = new List<string>(),
                ListeTypeFluxFichier = paramPublicationFichierUI.ListeTypeFluxFichier,
                RepertoireArchivage = paramPublicationFichierUI.RepertoireArchivage
            };
            // Only the Value of each UI item is kept, so empty or null entries still added by the
            // screen are carried over as they are.
            paramPublicationFichier.ListeRepertoireATraiter = paramPublicationFichierUI.ListeRepertoireATraiter.Select(fic => fic.Value).ToList();
            return paramPublicationFichier;
        }

        /// <summary>
        /// Controle l'unicité du repertoire à traiter.
        /// </summary>
        /// <param name="listeRepertoireATraiter">Liste des répertoires à traiter.</param>
        /// <param name="repertoire">Répertoire du paramétrage</param>
        /// <returns>Les messages d'erreurs à afficher.</returns>
        public static BusinessResult ControlerUniciteRepertoireATraiter(List<RepertoireATraiterUI> listeRepertoireATraiter, string repertoire)
        {
            BusinessResult result = new BusinessResult();

            // An empty candidate is never reported as a duplicate, and existing empty entries are
            // skipped; the comparison is case-sensitive.
            if (repertoire.IsNotNullOrEmpty()
                && listeRepertoireATraiter.FirstOrDefault(rep => rep.Value.IsNotNullOrEmpty() && rep.Value.Equals(repertoire)) != null)
            {
                result.AddError(() => repertoire, COBusinessErrorKinds.UniciteCode, "ComptaGenerale.Echanges.PublicationFichier.ControleUniciteContenuRepertoire");
            }

            return result;
        }
    }
}
