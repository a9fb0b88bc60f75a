/*
 * Validates entry model descriptions and re-targets them to another dossier. ValiderModeleEcriture
 * runs every rule in turn and gathers all failures in one BusinessResult instead of stopping at
 * the first. It also upper-cases the code and fills in a default category, so the caller's object
 * changes even when validation fails. The uniqueness check against the data provider runs only
 * once the code has passed the format rule. DupliquerEcritureModeleDescription gives a
 * description, its category, its linked entry and that entry's movement models fresh ids in the
 * target dossier.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

#nullable enable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public static class ModeleEcritureRules
    {
        public static BusinessResult ValiderModeleEcriture(EcritureModeleDescription modele, IFournisseurDonneesEcritureModele fournisseur)
        {
            var busRes = new BusinessResult();

            // Only these periodicities require JourEcheance1; Aucune and Quotidienne are not among
            // them.
            var periodiciteNecessite2Jours = new List<Enumerations.PeriodiciteEcritureModele>
            {
                Enumerations.PeriodiciteEcritureModele.Mensuelle,
                Enumerations.PeriodiciteEcritureModele.Trimestrielle,
                Enumerations.PeriodiciteEcritureModele.Semestrielle,
                Enumerations.PeriodiciteEcritureModele.Annuelle,
                Enumerations.PeriodiciteEcritureModele.Bimensuelle,
                Enumerations.PeriodiciteEcritureModele.Bimestrielle
            }.Contains(modele.Periodicite);

            // Only Mensuelle requires a second due day. Since it is also in the list above,
            // Mensuelle is the only periodicity for which both flags are true.
            var periodiciteNecessiteJourEcheance2 = new List<Enumerations.PeriodiciteEcritureModele>
            {
                Enumerations.PeriodiciteEcritureModele.Mensuelle
            }.Contains(modele.Periodicite);

            // A code made only of spaces is rejected, as well as a null or empty one.
            if (modele.Code.IsNullOrEmpty() || modele.Code.Trim().IsNullOrEmpty())
            {
                busRes.AddError(() => modele.Code, BusinessErrorKindsCompta.Ecriture.ModeleEcriDonneeRequise, "ComptaGenerale.Ecritures.ModelesEcritureErrors.CodeObligatoire");
            }
            else
            {
                // This rewrites the model's own Code before the format test, using the current
                // culture, so "ab 12" becomes "AB 12" and passes.
                modele.Code = modele.Code.ToUpper(System.Globalization.CultureInfo.CurrentCulture);
                // Accepts 1 to 6 characters from A–Z, digits and spaces. "ABCDEFG" (seven
                // characters) and "AB-1" both fail.
                var regex = new Regex("^[A-Z0-9 ]{1,6}$", RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
                if (!regex.IsMatch(modele.Code))
                {
                    busRes.AddError(() => modele.Code, BusinessErrorKindsCompta.Ecriture.ModeleEcriCodeIncorrect, "ComptaGenerale.Ecritures.ModelesEcritureErrors.CodeIncorrect");
                }
                else
                {
                    // Uniqueness is checked only for a well-formed code, so a malformed code
                    // yields a single format error and no provider call.
                    busRes.Merge(VerifierExistenceModeleEcriture(modele, fournisseur));
                }
            }

            // A missing category, or one with an empty label, is replaced by a new category in the
            // same dossier, with a fresh id and a label read from resources.
            if (modele.Categorie is null || modele.Categorie.Libelle.IsNullOrEmpty())
            {
                modele.Categorie = new EcritureModeleCategorie { IdDossier = modele.IdDossier, Id = Guid.NewGuid(), Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.CreationEcritureModeleForm.Aucune") };
            }

            if (modele.Periodicite != Enumerations.PeriodiciteEcritureModele.Aucune && modele.Periodicite != Enumerations.PeriodiciteEcritureModele.Quotidienne)
            {
                if (modele.ProchaineEcheance == null)
                {
                    busRes.AddError(() => modele.ProchaineEcheance, BusinessErrorKindsCompta.Ecriture.ModeleEcriDonneeRequise, "ComptaGenerale.Ecritures.ModelesEcritureErrors.DateProchaineEcheanceObligatoire");
                }
            }

            if (periodiciteNecessite2Jours)
            {
                if (modele.JourEcheance1 == null)
                {
                    busRes.AddError(() => modele.JourEcheance1, BusinessErrorKindsCompta.Ecriture.ModeleEcriDonneeRequise, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JourEcheance1Obligatoire");
                }
            }

            if (periodiciteNecessiteJourEcheance2)
            {
                if (modele.JourEcheance2 == null)
                {
                    busRes.AddError(() => modele.JourEcheance2, BusinessErrorKindsCompta.Ecriture.ModeleEcriDonneeRequise, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JourEcheance2Obligatoire");
                }
            }

            // This holds only for Mensuelle, where the first day must be strictly before the
            // second. For example, 10 and 25 pass, while 15 and 15 or 20 and 5 raise an error
            // attached to JourEcheance2.
            if (periodiciteNecessite2Jours && periodiciteNecessiteJourEcheance2)
            {
                if (modele.JourEcheance1 != null && modele.JourEcheance2 != null && modele.JourEcheance1 >= modele.JourEcheance2)
                {
                    busRes.AddError(() => modele.JourEcheance2, BusinessErrorKindsCompta.Ecriture.ModeleEcriJoursIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JourEcheance1Superieur");
                }
            }

            // Range checks apply only to days that are present, so a null day gets just the
            // required error above. Values such as 0 or 32 are rejected.
            if (periodiciteNecessite2Jours)
            {
                if (modele.JourEcheance1 != null && (modele.JourEcheance1 < 1 || modele.JourEcheance1 > 31))
                {
                    busRes.AddError(() => modele.JourEcheance1, BusinessErrorKindsCompta.Ecriture.ModeleEcriJoursIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JourCorrect");
                }
            }

            if (periodiciteNecessiteJourEcheance2)
            {
                if (modele.JourEcheance2 != null && (modele.JourEcheance2 < 1 || modele.JourEcheance2 > 31))
                {
                    busRes.AddError(() => modele.JourEcheance2, BusinessErrorKindsCompta.Ecriture.ModeleEcriJoursIncorrects, "ComptaGenerale.Ecritures.ModelesEcritureErrors.JourCorrect");
                }
            }

            return busRes;
        }

        private static BusinessResult VerifierExistenceModeleEcriture(EcritureModeleDescription modele, IFournisseurDonneesEcritureModele fournisseur)
        {
            var busRes = new BusinessResult();

            // A true value from the provider means the code is already taken.
            var businessResult = fournisseur.ModeleEcritureCodeExistant(modele.IdDossier, modele.Id, modele.Code);
            busRes.Merge(businessResult);
            // If the provider call fails, its errors are already merged and no duplicate error is
            // added.
            if (businessResult.IsSuccess)
            {
                var resultat = businessResult.Value;
                if (resultat)
                {
                    busRes.AddError(() => modele.Code, BusinessErrorKindsCompta.Ecriture.ModeleEcriCodeExiste, "ComptaGenerale.Ecritures.ModelesEcritureErrors.CodeExistant", modele.Code);
                }
            }

            return busRes;
        }

        public static EcritureModeleDescription DupliquerEcritureModeleDescription(Guid dossierCibleId, EcritureModeleDescription ecritureModeleDescSource)
        {
            // Only the reference is copied: the ids and dossier are rewritten on the caller's
            // object, and that same instance is returned.
            var cloneEcritureModeleDescription = ecritureModeleDescSource;
            cloneEcritureModeleDescription.Id = Guid.NewGuid();
            cloneEcritureModeleDescription.IdDossier = dossierCibleId;
            if (cloneEcritureModeleDescription.Categorie != null)
            {
                cloneEcritureModeleDescription.Categorie.Id = Guid.NewGuid();
                cloneEcritureModeleDescription.Categorie.IdDossier = dossierCibleId;
            }

            if (cloneEcritureModeleDescription.EcritureLiee != null)
            {
                cloneEcritureModeleDescription.EcritureLiee.Id = Guid.NewGuid();
                cloneEcritureModeleDescription.EcritureLiee.DossierId = dossierCibleId;
                // Must follow the assignment of the new description Id above, so that the linked
                // entry points to it.
                cloneEcritureModeleDescription.EcritureLiee.DescriptionId = cloneEcritureModeleDescription.Id;
                if (!cloneEcritureModeleDescription.EcritureLiee.ListeMouvementModele.IsNullOrEmpty())
                {
                    foreach (var mouvementModele in cloneEcritureModeleDescription.EcritureLiee.ListeMouvementModele)
                    {
                        mouvementModele.Id = Guid.NewGuid();
                        mouvementModele.DossierId = dossierCibleId;
                        // Each movement model is attached to the entry id renewed just above.
                        mouvementModele.EcritureId = cloneEcritureModeleDescription.EcritureLiee.Id;
                    }
                }
            }

            return cloneEcritureModeleDescription;
        }
    }
}
