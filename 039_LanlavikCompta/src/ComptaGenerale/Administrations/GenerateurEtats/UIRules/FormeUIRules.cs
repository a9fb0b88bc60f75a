/*
 * Creates and validates forms for the report generator. CreerNouvelleForme fills a new form from
 * the parameters and the default UI context. It leaves code and label empty, so validation fails
 * until the user sets them. ControlerNouvelleForme adds a uniqueness check against the existing
 * forms and then merges in ControlerForme, which checks that the code and label are present and
 * that the two optional image paths have an allowed extension.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules
{
    public static class FormeUIRules
    {
        /// <summary>
        /// Extensions autorisées pour les fichiers images
        /// </summary>
        private static readonly List<String> ExtensionsAutorisees = new List<string>
        {
            "jpg",
            "jpeg",
            "bmp",
            "png",
        };

        /// <summary>
        /// Donner les valeurs initiales à une forme à créer
        /// </summary>
        /// <param name="perimetreRattachementId">Périmètre de rattachement</param>
        /// <param name="typeDeFormeCible">Type de forme cible</param>
        /// <returns>Forme nouvellement créée</returns>
        public static Forme CreerNouvelleForme(Guid perimetreRattachementId, TypeForme typeDeFormeCible)
        {
            // The domain and the creating collaborator are read from the static default context at
            // the time of the call. A non-null Version is always attached, which ControlerForme
            // relies on when it reads the image paths.
            return new Forme
            {
                PerimetreId = perimetreRattachementId,
                DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine,
                TypeForme = typeDeFormeCible,
                FormePropriete = 0,
                CollaCreation = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                EstStructure = false,
                EstUtilisableUniquementAppli = false,
                Version = new VersionForme
                {
                    NumeroVersion = "V1.00",
                    Libelle = "Version 1.00",
                    Statut = Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion.EnConstruction,
                    AccepteHautDocument = false,
                    AccepteBasDocument = false,
                    EstSommaire = false,
                    ClasseMetier = new List<VersionFormeClasseMetier>()
                }
            };
        }

        /// <summary>
        /// Valider la forme à créer au niveau métier
        /// </summary>
        /// <param name="formeAControler">Forme à contrôler</param>
        /// <param name="formeExistantes">Formes existantes</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult ControlerNouvelleForme(Forme formeAControler, ListView<ParamFormeView> formeExistantes)
        {
            var result = new BusinessResult();

            // A duplicate needs the same perimeter, the same TypeForme and a code equal through
            // EqualsIgnoreCase, so one code may be reused under another perimeter or type.
            if (formeExistantes.Where(f => f.PerimetreId.IsEqual(formeAControler.PerimetreId) && f.TypeForme == formeAControler.TypeForme && f.Code.EqualsIgnoreCase(formeAControler.Code)).Any())
            {
                result.AddError(() => formeAControler.Code, COBusinessErrorKinds.UniciteCode, "ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.ErreurCodeUnique");
            }

            // Merging keeps the uniqueness error and adds every field error, so one call reports
            // all the problems together.
            result.Merge(ControlerForme(formeAControler));

            return result;
        }

        /// <summary>
        /// Valider la forme à créer au niveau métier
        /// </summary>
        /// <param name="formeAControler">Forme à contrôler</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult ControlerForme(Forme formeAControler)
        {
            var result = new BusinessResult();

            // IsNullOrWhiteSpace also rejects a code made only of spaces.
            if (string.IsNullOrWhiteSpace(formeAControler.Code))
            {
                result.AddError(() => formeAControler.Code, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.ErreurCodeEtLibelleRequis");
            }

            if (string.IsNullOrWhiteSpace(formeAControler.Libelle))
            {
                result.AddError(() => formeAControler.Libelle, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.ErreurCodeEtLibelleRequis");
            }

            // Version is dereferenced directly, so a form whose Version is null throws here
            // instead of failing validation.
            if (!EstExtensionFichierAutorisee(formeAControler.Version.Image1))
            {
                result.AddError(() => formeAControler.Version.Image1, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.ErreurExtensionAutorisee");
            }

            if (!EstExtensionFichierAutorisee(formeAControler.Version.Image2))
            {
                result.AddError(() => formeAControler.Version.Image2, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.GenerateurEtats.SaisieFormeForm.ErreurExtensionAutorisee");
            }

            return result;
        }

        /// <summary>
        /// Méthode permet de controler si l'extension du fichier est autorisée
        /// </summary>
        /// <param name="cheminFichier">Chemin du fichier</param>
        /// <returns>Si l'extension du fichier est autorisée ou pas</returns>
        private static bool EstExtensionFichierAutorisee(string cheminFichier)
        {
            // Starts as true: with no path there is nothing to check, so the images stay optional.
            var estExtensionFichierAutorisee = true;
            if (!cheminFichier.IsNullOrEmpty())
            {
                // Path.GetExtension returns the last extension with its leading dot, or an empty
                // string when there is none.
                var ext = Path.GetExtension(cheminFichier);
                // The allowed list holds extensions without a dot, so the dot is stripped before
                // comparing. Example: "logo.PNG" gives ".PNG", then "PNG", which matches "png".
                ext = ext.Replace(".", "");
                // A path with no extension becomes "", which matches no entry, so that image is
                // refused.
                estExtensionFichierAutorisee = ExtensionsAutorisees.Where(e => e.EqualsIgnoreCase(ext)).Any();
            }

            return estExtensionFichierAutorisee;
        }
    }
}
