using System;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Process;
using Lanlavik.Progiciel.Data.Treatment;

using P = Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public static class ClotureEtatProcessusRules
    {
        #region Création/Modification du processus

        public static ClotureEtatProcessus InitialiserEtatProcessus(Guid dossierId, Guid exerciceId, Guid utilisateurId, string codeUtilisateur, EtapeProcessusCloture etapesAFaire)
        {
            return new ClotureEtatProcessus()
            {
                DossierId = dossierId,
                ExerciceId = exerciceId,
                CodeUtilisateur = codeUtilisateur,
                UtilisateurId = utilisateurId,
                NomMachine = Environment.MachineName,
                DateCreation = DateTime.Now,
                EtapesAFaire = etapesAFaire,
                Etat = WorkStateProcessus.Newed
            };
        }

        public static bool EstProcessusTermine(this ClotureEtatProcessus etatProcessusCloture)
        {
            EtapeProcessusCloture etapesAFaire = etatProcessusCloture.EtapesAFaire;

            //On retire l'état cette étape n'est réellement effectué aux yeux des termes du dommaine, c'est un état purement technique
            etapesAFaire = etapesAFaire & ~EtapeProcessusCloture.IntegrationCommunauteEnrichieTraitee;

            //On retire l'état cette étape n'est réellement effectué aux yeux des termes du dommaine, c'est un état purement technique
            etapesAFaire = etapesAFaire & ~EtapeProcessusCloture.RucheRafraichie;


            // Done only when terminated, idle, and the finished steps match the remaining steps
            // exactly; an extra finished step also fails the test.
            return etatProcessusCloture.Etat == WorkStateProcessus.Finished && etatProcessusCloture.EstTraitementEnCours == false &&
                etapesAFaire == etatProcessusCloture.EtapesTerminees;
        }

        public static bool EstProcessusFinalise(ClotureEtatProcessus etatProcessusCloture)
        {
            return EstProcessusTermine(etatProcessusCloture) && etatProcessusCloture.EstFinalise;
        }

        public static bool EstEnErreur(this ClotureEtatProcessus etatProcessusCloture)
        {
            return etatProcessusCloture.Etat == WorkStateProcessus.Error;
        }

        /// <summary>
        /// Vrai si le processus peut être repris : processus hors finalisation et sans traitement en cours,
        /// même utilisateur sur le même poste, ou aucune activité depuis au moins une heure.
        /// </summary>
        public static bool EstPossibleReprendreProcessus(ClotureEtatProcessus etatProcessusCloture, string codeUtilisateur, string nomMachine)
        {
            bool retour = false;


            // En l'état actuel du processus, on peut lancer le processus tant que l'état est différent de Finalisation
            if (
                etatProcessusCloture.Etat == WorkStateProcessus.Finalisation
                && etatProcessusCloture.EstTraitementEnCours == false
               )
            {
                retour = false;
                //Le processus est marqué comme finalisation, on ne doit plus le traiter car il est en train de se rafraichir
            }
            //En théorie, cette condition est deja remplie. On la laisse tout de meme pour ne pas impacter les autres fonctionnement selon le point de vue 

            if (retour == false &&
                    (
                        etatProcessusCloture.Etat != WorkStateProcessus.Finalisation
                        && etatProcessusCloture.EstTraitementEnCours == false
                    )
                )
            {
                retour = true;
                //Condition standard des processus
                //Le processus n'est pas en finalisation et ne se parcours pas
            }

            // Reached when work is in progress or the process is finalising: only the same user on
            // the same machine, or one hour without change, allows a resume.
            if (retour == false)
            {
                if (string.Equals(codeUtilisateur, etatProcessusCloture.CodeUtilisateur, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(nomMachine, etatProcessusCloture.NomMachine, StringComparison.OrdinalIgnoreCase))
                {
                    // Si l'utilisateur qui a lancé le processus est le même et que le poste est le meme
                    retour = true;
                }
                else if (DateTime.Now.Subtract(etatProcessusCloture.DateModification).TotalMinutes >= 60)
                {
                    // Sinon, si ça fait + d'une heure qu'on n'a pas eu d'activité de la part du processus en cours, on autorise à reprendre le processus
                    retour = true;
                }
            }


            return retour;
        }
        #endregion

        #region Méthodes autour du Business Result
        /// <summary>
        /// Merger le Business Result dans le processus de clôture
        /// </summary>
        public static void MergeBusinessResult(ClotureEtatProcessus etatProcessusCloture, BusinessResult br, bool estFinTraitement)
        {
            // Captured before the success branch resets EtapeEnCours, so warnings below are still
            // tagged with the step that produced them.
            EtapeProcessusCloture etape_en_cours = etatProcessusCloture.EtapeEnCours;
            if (br.IsSuccess)
            {
                etatProcessusCloture.EstTraitementEnCours = false;
                if (estFinTraitement)
                {
                    // Si l'étape est terminé, on ajoute à la liste des étapes terminées
                    etatProcessusCloture.EtapesTerminees |= etatProcessusCloture.EtapeEnCours;

                    // On remet l'étape à valeur nulle
                    etatProcessusCloture.EtapeEnCours = EtapeProcessusCloture.None;
                }
            }
            else
            {
                etatProcessusCloture.EstTraitementEnCours = false;
                etatProcessusCloture.Etat = WorkStateProcessus.Error;
                // Errors are appended to any earlier text, one per line, then cut to 1000
                // characters.
                foreach (var violation in br.AllErrors())
                {
                    if (!string.IsNullOrEmpty(etatProcessusCloture.Erreur))
                    {
                        etatProcessusCloture.Erreur += Environment.NewLine;
                    }
                    etatProcessusCloture.Erreur += violation.Message;
                }
                etatProcessusCloture.Erreur = etatProcessusCloture.Erreur.Tronquer(1000);
            }

            if (br.HasViolations(BusinessViolationLevel.Warning))
            {
                foreach (var violation in br.AllWarnings())
                {
                    // Warnings already present in Details are skipped, so repeated merges do not
                    // duplicate them.
                    if (etatProcessusCloture.Details == null || !etatProcessusCloture.Details.Contains(violation.Message))
                    {
                        if (!string.IsNullOrEmpty(etatProcessusCloture.Details))
                        {
                            etatProcessusCloture.Details += Environment.NewLine;
                        }
                        etatProcessusCloture.Details += violation.Message;
                    }
                }
                etatProcessusCloture.Details = etatProcessusCloture.Details.Tronquer(1000);

                etatProcessusCloture.EtapesEnWarning = etatProcessusCloture.EtapesEnWarning | etape_en_cours;

                // Warnings are cleared from the caller's result after being copied, so they are
                // not reported again.
                br.ClearWarnings();
            }
        }

        /// <summary>
        /// Crée un BusinessResult à partir du processus savoir s'il a été en erreur ou non.
        /// </summary>
        public static BusinessResult CreateBusinessResult(ClotureEtatProcessus etatProcessusCloture)
        {
            var brResult = new BusinessResult();

            // A null state gives an empty, successful result.
            if (etatProcessusCloture != null)
            {
                if (EstEnErreur(etatProcessusCloture))
                {
                    brResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, etatProcessusCloture.Erreur);
                }

                // A warning is rebuilt only when a step is flagged and Details has text.
                if (etatProcessusCloture.EtapesEnWarning != EtapeProcessusCloture.None && !string.IsNullOrEmpty(etatProcessusCloture.Details))
                {
                    brResult.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, etatProcessusCloture.Details);
                }
            }

            return brResult;
        }

        public static Progiciel.Data.Treatment.TreatmentState ObtenirEtatTraitementResultat(Data.BusinessResult<Enumerations.ResultatCloture> brResultatCloture)
        {
            TreatmentState etatTraitement;
            // Any value other than Aucun means errors, whatever violations the result holds.
            if (brResultatCloture.Value == Enumerations.ResultatCloture.Succes)
            {
                if (brResultatCloture.HasViolations(BusinessViolationLevel.Warning))
                {
                    etatTraitement = TreatmentState.Warning;
                }
                else
                {
                    etatTraitement = TreatmentState.Success;
                }
            }
            else
            {
                etatTraitement = TreatmentState.Error;
            }

            return etatTraitement;
        }
        #endregion

        public static void RazProcessus(ClotureEtatProcessus etatProcessusCloture, EtapeProcessusCloture etapesAFaire)
        {
            etatProcessusCloture.Erreur = null;
            // The current step is kept only if it is still among the requested steps; HasFlag is
            // true for Rien, so Rien stays.
            if (!etapesAFaire.HasFlag(etatProcessusCloture.EtapeEnCours))
            {
                etatProcessusCloture.EtapeEnCours = EtapeProcessusCloture.None;
            }

            etatProcessusCloture.EtapesAFaire = etapesAFaire;
            // Finished steps are added back to the steps to do so EstProcessusTermine can still
            // match them.
            etatProcessusCloture.EtapesAFaire = etatProcessusCloture.EtapesAFaire | etatProcessusCloture.EtapesTerminees;

            etatProcessusCloture.Etat = WorkStateProcessus.Newed;
        }

        public static bool PeutSupprimerProcessus(BusinessResult br, EtapeProcessusCloture etapesAFaire)
        {
            bool retour = false;
            if (br.IsSuccess)
            {
                retour = true;
            }
            else
            {

                // On failure, deletion is allowed only when neither product step is among the
                // steps to do.
                if (
                    !(etapesAFaire.HasFlag(EtapeProcessusCloture.ProduitsRealisesEnCours))
                    && !(etapesAFaire.HasFlag(EtapeProcessusCloture.ProduitsConstatesEnCours))
                    )
                {
                    retour = true;
                }
            }
            return retour;
        }
    }
}
