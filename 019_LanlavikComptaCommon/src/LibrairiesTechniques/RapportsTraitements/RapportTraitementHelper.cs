using System;
using System.Collections.ObjectModel;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements
{
    /// <summary>
    /// Classe statique de création des rapports.
    /// </summary>
    public sealed class RapportTraitementHelper
    {
        private RapportTraitementHelper()
        {
        }

        /// <summary>
        /// Fonction de création de rapports de traitement.
        /// </summary>
        /// <param name="domaineId">Code du domaine de travail de l'utilisateur</param>
        /// <param name="grouping">Code du dossier.</param>
        /// <param name="codeUtilisateur">Code utilisateur du traitement.</param>
        /// <param name="titre">Titre du rapport.</param>
        /// <param name="nomOrdinateur">Nom de l'ordinateur ayant lancé le rapport.</param>
        /// <param name="typeTraitement">Identifiant du type de traitement.</param>
        /// <param name="idFonctionnel">Identifiant de l'objet fonctionnel concerné.</param>
        /// <param name="rapportId">Identifiant du rapport</param>
        /// <returns>Un rapport de traitement</returns>
        public static TreatmentReport Creer(int domaineId, string grouping, string codeUtilisateur, string titre, string nomOrdinateur, EnumTreatmentType typeTraitement, Guid? idFonctionnel, Guid rapportId)
        {
            // The shared overload sets the start date, the in-progress state and the application
            // version; the type is added afterwards.
            TreatmentReport rapportTraitement = Creer(domaineId, grouping, codeUtilisateur, titre, nomOrdinateur, idFonctionnel, rapportId);

            rapportTraitement.TreatmentType = new TreatmentType
            {
                Id = (short)EnumHelper.GetNumericValue(typeTraitement),
                TreatmentTypeValue = EnumHelper.GetResourceString(typeTraitement)
            };

            return rapportTraitement;
        }

        /// <summary>
        /// Fonction de création de rapports de traitement.
        /// </summary>
        /// <param name="domaineId">Code du domaine de travail de l'utilisateur</param>
        /// <param name="grouping">Code du dossier.</param>
        /// <param name="codeUtilisateur">Code utilisateur du traitement.</param>
        /// <param name="titre">Titre du rapport.</param>
        /// <param name="nomOrdinateur">Nom de l'ordinateur ayant lancé le rapport.</param>
        /// <param name="typeTraitement">Identifiant du type de traitement.</param>
        /// <param name="idFonctionnel">Identifiant de l'objet fonctionnel concerné.</param>
        /// <returns>Un rapport de traitement</returns>
        public static TreatmentReport Creer(int domaineId, string grouping, string codeUtilisateur, string titre, string nomOrdinateur, EnumTreatmentType typeTraitement, Guid? idFonctionnel = null)
        {
            // Each call creates a new report identifier.
            return Creer(domaineId, grouping, codeUtilisateur, titre, nomOrdinateur, typeTraitement, idFonctionnel, Guid.NewGuid());
        }

        /// <summary>
        /// Fonction de création de rapports de traitement.
        /// </summary>
        /// <param name="domaineId">Code du domaine de travail de l'utilisateur</param>
        /// <param name="grouping">Code du dossier.</param>
        /// <param name="codeUtilisateur">Code utilisateur du traitement.</param>
        /// <param name="titre">Titre du rapport.</param>
        /// <param name="nomOrdinateur">Nom de l'ordinateur ayant lancé le rapport.</param>
        /// <param name="typeTraitementId">Identifiant du type de traitement.</param>
        /// <param name="idFonctionnel">Identifiant de l'objet fonctionnel concerné.</param>
        /// <param name="rapportId">Identifiant du rapport</param>
        /// <returns>Un rapport de traitement</returns>
        public static TreatmentReport Creer(int domaineId, string grouping, string codeUtilisateur, string titre, string nomOrdinateur, short typeTraitementId, Guid? idFonctionnel, Guid rapportId)
        {
            TreatmentReport rapportTraitement = Creer(domaineId, grouping, codeUtilisateur, titre, nomOrdinateur, idFonctionnel, rapportId);

            // Only the type Id is set here; TreatmentTypeValue stays empty, unlike the enum
            // overload.
            rapportTraitement.TreatmentType = new TreatmentType
            {
                Id = typeTraitementId
            };

            return rapportTraitement;
        }

        private static TreatmentReport Creer(int domaineId, string grouping, string codeUtilisateur, string titre, string nomOrdinateur, Guid? idFonctionnel, Guid rapportId)
        {
            return new TreatmentReport
            {
                DomainId = domaineId,
                Grouping = grouping,
                UserCode = codeUtilisateur,
                Title = titre,
                ComputerName = nomOrdinateur,
                StartDate = DateTime.Now,
                TreatmentState = TreatmentState.InProgress,
                Id = rapportId,
                FunctionalId = idFonctionnel,
                VersionApplication = COVersionHelper.ObtenirVersionTortaliaFormatee()
            };
        }

        /// <summary>
        /// Fonction de modification de l'etat du rapport de traitement.
        /// </summary>
        /// <param name="rapportTraitement">Rapport concerné.</param>
        /// <param name="etatTraitement">Nouvel etat du rapport.</param>
        public static void ModifierEtat(TreatmentReport rapportTraitement, TreatmentState etatTraitement)
        {
            rapportTraitement.TreatmentState = etatTraitement;
        }

        /// <summary>
        /// Fonction de modification de l'etat du rapport de traitement.
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement à modifier.</param>
        /// <param name="br">Résultat du traitement concerné.</param>
        public static void ModifierEtat(TreatmentReport rapportTraitement, BusinessResult br)
        {
            // A null report or result does nothing.
            if (rapportTraitement != null)
            {
                if (br != null)
                {
                    // An error state is final here: later results cannot downgrade it to warning
                    // or success.
                    if (rapportTraitement.TreatmentState != TreatmentState.Error)
                    {
                        if (br.HasViolations())
                        {
                            // Violations on a successful result give a warning; violations on a
                            // failed result give an error.
                            if (br.IsSuccess)
                            {
                                rapportTraitement.TreatmentState = TreatmentState.Warning;
                            }
                            else
                            {
                                rapportTraitement.TreatmentState = TreatmentState.Error;
                            }
                        }
                        else
                        {
                            rapportTraitement.TreatmentState = TreatmentState.Success;
                        }
                    }
                }
            }
        }

        public static TreatmentState ConvertirEnEtat(BusinessResult br)
        {
            Requires.NotNull(br, nameof(br));

            // Error is the fallback for any combination not matched below.
            TreatmentState stateValue = TreatmentState.Error;

            if (br.HasViolations())
            {
                // Warning only when there is no critical violation and at least one information
                // violation; other violation mixes count as error.
                if (!br.HasViolations(BusinessViolationLevel.Error) && br.HasViolations(BusinessViolationLevel.Warning))
                {
                    stateValue = TreatmentState.Warning;
                }
                else
                {
                    stateValue = TreatmentState.Error;
                }
            }
            else
            {
                stateValue = TreatmentState.Success;
            }

            return stateValue;
        }

        /// <summary>
        /// Déterminer si le rapport de traitement est ok ( pas d'erreur d'execution )
        /// </summary>
        /// <param name="rapportTraitement">Rapport de traitement.</param>
        /// <returns>Valeur retournée indiquant la validité du rapport.</returns>
        public static bool EstTraitementOk(TreatmentReport rapportTraitement)
        {
            Requires.NotNull<TreatmentReport>(rapportTraitement, nameof(rapportTraitement));
            bool traitementValide = false;
            switch (rapportTraitement.TreatmentState)
            {
                // A report still in progress counts as OK.
                case TreatmentState.InProgress:
                case TreatmentState.Success:
                case TreatmentState.Warning:
                    traitementValide = true;
                    break;
                case TreatmentState.Error:
                case TreatmentState.Canceled:
                    traitementValide = false;
                    break;
                default:
                    // Any state not listed throws, so a new TreatmentState value must be added to
                    // this switch.
                    throw new InvalidOperationException(string.Format("{0} not exist", rapportTraitement.TreatmentState));
            }

            return traitementValide;
        }

        /// <summary>
        /// Fonction de réévaluation de l'état du rapport de traitement.
        /// </summary>
        /// <param name="rapportTraitement">Rapport concerné.</param>
        /// <param name="nouvelEtatTraitement">Nouvel état évalué correspondant aux actions réalisées.</param>
        public static void ReevaluerEtat(TreatmentReport rapportTraitement, TreatmentState nouvelEtatTraitement)
        {
            // States only move towards more severe: Encours takes any state, Succes anything but
            // Encours, Warning only Erreur; Erreur and Annule never change.
            switch (rapportTraitement.TreatmentState)
            {
                case TreatmentState.InProgress:
                    rapportTraitement.TreatmentState = nouvelEtatTraitement;

                    break;
                case TreatmentState.Success:
                    if (nouvelEtatTraitement != TreatmentState.InProgress)
                    {
                        rapportTraitement.TreatmentState = nouvelEtatTraitement;
                    }

                    break;
                case TreatmentState.Warning:
                    if (nouvelEtatTraitement == TreatmentState.Error)
                    {
                        rapportTraitement.TreatmentState = nouvelEtatTraitement;
                    }

                    break;
                default:
                    // Unlisted states throw, the same rule as in EstTraitementOk.
                    throw new InvalidOperationException(string.Format("{0} not exist", rapportTraitement.TreatmentState));
                case TreatmentState.Error:
                case TreatmentState.Canceled:
                    break;
            }
        }

        public static void ModifierType(TreatmentReport rapportTraitement, EnumTreatmentType typeRapport)
        {
            if (rapportTraitement.TreatmentType == null)
            {
                // A missing type is created so the Id can be set; an existing TreatmentTypeValue
                // is left unchanged.
                rapportTraitement.TreatmentType = new TreatmentType();
            }

            rapportTraitement.TreatmentType.Id = (short)EnumHelper.GetNumericValue(typeRapport);
        }

        /// <summary>
        /// Cette méthode permet d'ajout le résultat d'un traitement sous forme de texte dans le rapport de traitement.
        /// </summary>
        /// <param name="treatmentReport">Le rapport de traitement.</param>
        /// <param name="br">Le résultat du traitement.</param>
        public static void AjouterErreur(TreatmentReport treatmentReport, BusinessResult br)
        {
            System.Text.StringBuilder erreurBuilder = new System.Text.StringBuilder();

            // Each violation message goes on its own line; with no violation the empty text leaves
            // the comment unchanged.
            if (br.HasViolations())
            {
                foreach (BusinessViolation businessViolation in br.AllViolations())
                {
                    erreurBuilder.AppendLine(businessViolation.Message);
                }
            }

            CompleterCommentaireRapport(treatmentReport, erreurBuilder.ToString());
        }

        /// <summary>
        /// Fonction permettant d'ajouter du texte à un rapport de traitement.
        /// </summary>
        /// <param name="rapport">Le rapport de traitement à compléter.</param>
        /// <param name="texte">Le texte à ajouter à rapport fourni.</param>
        /// <param name="avecCRLF">Un boolean indiquant si l'on ajoute un saut de ligne dans le rapport de traitement.</param>
        public static void CompleterCommentaireRapport(TreatmentReport rapport, string texte, bool avecCRLF)
        {
            if (avecCRLF)
            {
                CompleterCommentaireRapport(rapport, texte + Environment.NewLine);
            }
            else
            {
                CompleterCommentaireRapport(rapport, texte);
            }
        }

        /// <summary>
        /// Cette méthode permet de retourner le texte inclus dans le rapport de traitement sous forme de texte.
        /// </summary>
        /// <param name="rapport">Le rapport de traitement.</param>
        /// <returns>Le texte du rapport de traitement.</returns>
        public static string DonnerCommentaireRapport(TreatmentReport rapport)
        {
            string commentaireRapport = string.Empty;
            if (!rapport.Comment.IsNullOrEmpty())
            {
                // A copy is made so the returned string does not share the report's char array.
                commentaireRapport = new string(rapport.Comment);
            }

            return commentaireRapport;
        }

        /// <summary>
        /// Ajouter un texte au commentaire dans le rapport
        /// </summary>
        /// <param name="rapport">Rapport traitement</param>
        /// <param name="lignes">Lignes à ajouter</param>
        public static void CompleterCommentaireRapport(TreatmentReport rapport, string lignes)
        {
            if (rapport != null)
            {
                // A null or empty text never changes the comment.
                if (!lignes.IsNullOrEmpty())
                {
                    if (rapport.Comment.IsNullOrEmpty())
                    {
                        rapport.Comment = lignes.ToCharArray();
                    }
                    else
                    {
                        // The comment is stored as a char array, so appending rebuilds the whole
                        // array: for example "ab" plus "c" gives a new array "abc".
                        rapport.Comment = (DonnerCommentaireRapport(rapport) + lignes).ToCharArray();
                    }
                }
            }
        }

        /// <summary>
        /// Cette méthode permet de terminer un rapport de traitement en modifiant sa date de fin au moment de l'appel de la méthode.
        /// Elle permet en outre d'attribuer au rapport de traitement un état de fin. 
        /// </summary>
        /// <param name="rapport">Le rapport de traitement.</param>
        /// <param name="etat">Le type d'état de fin.</param>
        public static void TerminerRapport(TreatmentReport rapport, TreatmentState etat)
        {
            // The end date is set before the state and regardless of it.
            rapport.EndDate = DateTime.Now;
            RapportTraitementHelper.ModifierEtat(rapport, etat);
        }

        /// <summary>
        /// Cette méthode permet de terminer un rapport de traitement en modifiant sa date de fin au moment de l'appel de la méthode.
        /// Elle permet en outre d'attribuer au rapport de traitement l'état correspondant au résultat fourni en paramètre.
        /// </summary>
        /// <param name="rapport">Le rapport de traitement.</param>
        /// <param name="br">Le résultat du traitement à utiliser pour attribuer au rapport l'état approprié.</param>
        public static void TerminerRapport(TreatmentReport rapport, BusinessResult br)
        {
            rapport.EndDate = DateTime.Now;
            RapportTraitementHelper.ModifierEtat(rapport, br);
        }

        /// <summary>
        /// Cette méthode permet d'ajouter les informations d'un traitement dans un rapport de traitement.
        /// </summary>
        /// <param name="rapport">Le rapport de traitement.</param>
        /// <param name="information">Les informations du traitement.</param>
        public static void AjouterInformation(TreatmentReport rapport, TreatmentReportInformation information)
        {
            if(rapport.TreatmentReportInformations == null)
            {
                // The collection is created even when information is null, so after a call it is
                // never null.
                rapport.TreatmentReportInformations = new Collection<TreatmentReportInformation>();
            }

            if (information != null)
            {
                rapport.TreatmentReportInformations.Add(information);
            }
        }
    }
}
