using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data.Internal;
using Lanlavik.Rights;
using Exercice = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public static class RevisionsRules
    {
        private const string IconeViserBranche = "IconeHorsIsarevise";
        private const string IconeSuperviserBranche = "IconeSuperviser";
        private const string IconeViserEtSuperviserBranche = "IconeViserSuperviser";

        /// <summary>
        /// Filtre la liste des visa possible selon le type de visa à modifier.
        /// </summary>
        /// <param name="listeVisa">Liste tous les visas.</param>
        /// <param name="estPrestataire">Indique si l'utilisateur actif est un prestataire.</param>
        /// <returns>Liste de type TypeVisa</returns>
        public static BusinessResult<List<CptPerioVisa>> FiltrerListeVisaSelonTypeVisaAModifier(List<CptPerioVisa> listeVisa, bool estPrestataire)
        {
            BusinessResult<List<CptPerioVisa>> resultat = new BusinessResult<List<CptPerioVisa>>();
            if (!estPrestataire)
            {
                // Non-prestataire users only see client visas, prestataires only collaborator
                // visas; other visa types are always excluded. A null list throws.
                resultat.Value = listeVisa.FindAll(p => p.TypeVisa == TypeVisa.VisaClient);
            }
            else
            {
                resultat.Value = listeVisa.FindAll(p => p.TypeVisa == TypeVisa.Visa1);
            }

            return resultat;
        }

        /// <summary>
        /// Efface les informations d'un retrait visa.
        /// </summary>
        /// <param name="visaAViser">Le visa a manipuler.</param>
        /// <returns>le Visa mis a jour.</returns>
        public static BusinessResult<CptPerioVisa> EffacerInfoRetraitVisa(CptPerioVisa visaAViser)
        {
            BusinessResult<CptPerioVisa> resultat = new BusinessResult<CptPerioVisa>();

            // Mutates the visa passed in; the returned result holds the same instance.
            visaAViser.DtRetraitVisa = null;
            visaAViser.UtilisateurRetraitVisa = string.Empty;
            resultat.Value = visaAViser;
            return resultat;
        }

        /// <summary>
        /// Efface les informations de retrait du visa à viser.
        /// </summary>
        /// <param name="visaAViser">Le visa à viser.</param>
        public static void EffacerInfoRetraitVisa(ProgTrvPerioBrancheVisa visaAViser)
        {
            visaAViser.DtRetraitVisa = null;
            visaAViser.UtilisateurRetraitVisa = string.Empty;
        }

        /// <summary>
        /// Méthode qui indique si l'action sur la branche de programme de travail est une action du retrait d'un visa.
        /// </summary>
        /// <param name="ancienEtatVisa">L'ancien état de visa.</param>
        /// <param name="nouvelEtatVisa">Le nouvel état de visa.</param>
        /// <returns>Retourne true si l'action est un retrait du visa. Inversement retourne false.</returns>
        public static bool EstActionRetraitVisa(EtatVisa? ancienEtatVisa, EtatVisa nouvelEtatVisa)
        {
            // A visa is withdrawn when it goes from a visé state to a non-visé one. From a
            // non-visé or null old state, no change counts as a withdrawal.
            if (EstBrancheConsidereeVisee(ancienEtatVisa))
            {
                return !EstBrancheConsidereeVisee(nouvelEtatVisa);
            }

            return false;
        }

        /// <summary>
        /// Méthode qui indique si l'état du visa est considéré visé.
        /// </summary>
        /// <param name="etatVisa">L'état du visa.</param>
        /// <returns>Retourne true les état Visé, Hors Lanlavik Révisé et Visé Superviser. Inversement retourne false</returns>
        public static bool EstBrancheConsidereeVisee(EtatVisa? etatVisa)
        {
            // Null and every state not listed here count as not visé.
            return etatVisa == EtatVisa.Vise || etatVisa == EtatVisa.Verifie || etatVisa == EtatVisa.Verifie;
        }

        /// <summary>
        /// Méthode qui indique si l'état du visa est considéré non visé.
        /// </summary>
        /// <param name="etatVisa">L'état du visa.</param>
        /// <returns>Retourne true lors des états; Non Visé, Retiré et Retiré Superviser. Inversement retourne false</returns>
        public static bool EstBrancheConsidereeNonVisee(EtatVisa? etatVisa)
        {
            return !EstBrancheConsidereeVisee(etatVisa);
        }

        /// <summary>
        /// Renseigne les valeurs nécessaires du visa afin de le retirer.
        /// </summary>
        /// <param name="visaARetirer">le visa à retirer.</param>
        /// <param name="codeCollaborateur">le code collaborateur.</param>
        /// <returns>Retourne le résultat de la traitement.</returns>
        public static BusinessResult<CptPerioVisa> ValoriserInfoRetraitVisa(CptPerioVisa visaARetirer, string codeCollaborateur)
        {
            BusinessResult<CptPerioVisa> resultat = new BusinessResult<CptPerioVisa>();
            visaARetirer.EtatVisa = EtatVisa.Devise;
            // Local time is stored, not UTC; the caller's visa object is mutated and returned
            // inside the result.
            visaARetirer.DtRetraitVisa = DateTime.Now;
            visaARetirer.UtilisateurRetraitVisa = codeCollaborateur;
            resultat.Value = visaARetirer;
            return resultat;
        }

        /// <summary>
        /// Formater les informations afin d'afficher dans l'infobulle.
        /// </summary>
        /// <param name="visa">Le visa.</param>
        /// <param name="supervisa">Le supervisa.</param>
        /// <param name="possedeIsarevise">boolean qui indique si l'utilisateur posséde Isarevise.</param>
        /// <returns>L'infobulle à afficher.</returns>
        public static string FormaterInfobulle(CptPerioVisa visa, CptPerioVisa supervisa, bool possedeIsarevise)
        {
            string infobulleSupervisa = string.Empty;

            string infobulleVisa = FormaterLigneVisa(visa.EtatVisa, visa.DtPoseVisa, visa.UtilisateurPoseVisa, visa.DtRetraitVisa, visa.UtilisateurRetraitVisa);

            if (possedeIsarevise)
            {
                if (supervisa != null)
                {
                    infobulleSupervisa = FormaterLigneSupervisa(supervisa.EtatVisa, supervisa.DtPoseVisa, supervisa.UtilisateurPoseVisa, supervisa.DtRetraitVisa, supervisa.UtilisateurRetraitVisa);
                }
                else
                {
                    // With Isarevise but no supervisa, the tooltip shows the bare Supervisa label
                    // with no details so the second line is still present.
                    infobulleSupervisa = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.Supervisa");
                }
            }

            if (!string.IsNullOrEmpty(infobulleSupervisa))
            {
                // The supervisa line is added only when possedeIsarevise is true, since
                // infobulleSupervisa stays empty otherwise.
                return string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", infobulleVisa, Environment.NewLine, infobulleSupervisa);
            }

            return string.Format(CultureInfo.CurrentCulture, "{0}", infobulleVisa);
        }

        /// <summary>
        /// Formater la ligne visa afin d'afficher dans l'infobulle.
        /// </summary>
        /// <param name="etatVisa">L'état du visa.</param>
        /// <param name="datePoseVisa">La date de pose du visa.</param>
        /// <param name="utilisateurPoseVisa">L'utilisateur qui pose le visa.</param>
        /// <param name="dateRetraitVisa">La date du retrait du visa.</param>
        /// <param name="utilisateurRetraitVisa">L'utilisateur qui effectue le retrait du visa.</param>
        /// <returns>La ligne du visa à afficher dans l'infobulle.</returns>
        public static string FormaterLigneVisa(EtatVisa? etatVisa, DateTime? datePoseVisa, string utilisateurPoseVisa, DateTime? dateRetraitVisa, string utilisateurRetraitVisa)
        {
            string infobulleVisa = string.Empty;
            string infobulle = string.Empty;

            if (etatVisa != null)
            {
                if (datePoseVisa != null)
                {
                    // A null pose date leaves the visa part empty, so the line shows only the
                    // resource label and tabs.
                    infobulleVisa = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", datePoseVisa, " - ", utilisateurPoseVisa);
                    infobulle = infobulleVisa;
                }

                // && binds tighter than ||, so HorsBellatroReviseRetireSuperviser takes the withdrawal
                // format even with no pose or withdrawal date, giving "() - " followed by an empty
                // date when both are null.
                if (datePoseVisa != null && dateRetraitVisa != null && etatVisa.Equals(EtatVisa.Devise) || etatVisa.Equals(EtatVisa.Devise))
                {
                    string debutChaine = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", "(", infobulle, ") - ");
                    infobulleVisa = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}{3}", debutChaine, dateRetraitVisa, " - ", utilisateurRetraitVisa);
                }
            }

            // Two tabs after the Visa label and one after the Supervisa label keep both columns
            // aligned in the tooltip.
            return string.Format(CultureInfo.CurrentCulture, "{0}\t\t{1}", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.Visa"), infobulleVisa);
        }

        /// <summary>
        /// Formater la ligne supervisa afin d'afficher dans l'infobulle.
        /// </summary>
        /// <param name="etatVisa">L'état du visa.</param>
        /// <param name="datePoseVisa">La date de pose du visa.</param>
        /// <param name="utilisateurPoseVisa">L'utilisateur qui pose le visa.</param>
        /// <param name="dateRetraitVisa">La date du retrait du visa.</param>
        /// <param name="utilisateurRetraitVisa">L'utilisateur qui effectue le retrait du visa.</param>
        /// <returns>La ligne du supervisa a afficher dans l'infobulle.</returns>
        public static string FormaterLigneSupervisa(EtatVisa? etatVisa, DateTime? datePoseVisa, string utilisateurPoseVisa, DateTime? dateRetraitVisa, string utilisateurRetraitVisa)
        {
            string infobulleSupervisa = string.Empty;
            string infobulle = string.Empty;

            if (etatVisa != null)
            {
                if (datePoseVisa != null)
                {
                    infobulleSupervisa = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", datePoseVisa, " - ", utilisateurPoseVisa);
                    infobulle = infobulleSupervisa;
                }

                // Unlike the visa line, a pose date is not required here: a Retire supervisa with
                // a withdrawal date but no pose date renders as "() - date - user".
                // HorsBellatroReviseRetireSuperviser always takes this branch through the ||
                // precedence.
                if (dateRetraitVisa != null && etatVisa.Equals(EtatVisa.Devise) || etatVisa.Equals(EtatVisa.Devise))
                {
                    string debutChaine = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", "(", infobulle, ") - ");
                    infobulleSupervisa = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}{3}", debutChaine, dateRetraitVisa, " - ", utilisateurRetraitVisa);
                }
            }

            return string.Format(CultureInfo.CurrentCulture, "{0}\t{1}", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalanceForm.Supervisa"), infobulleSupervisa);
        }

        /// <summary>
        /// Permettant de définir le droit d'un visa client.
        /// </summary>
        /// <param name="possedeIsarevise">indique si le client possède la licence Isarevise ou non</param>
        /// <param name="possedeVisaIsarevise">indique si le client possède la licéance visa isarevise</param>
        /// <param name="periodeSituationId">indentifiant de la période de situation en session</param>
        /// <param name="estSituationClose">indique si la période de situation est close</param>
        /// <param name="estExerciceComplet">indique si l'exercice est complet</param>
        /// <param name="estExerciceClos">indique si l'exercice est clos</param>
        /// <param name="estPrest">indique si l'utilisateur est à la prestations</param>
        /// <returns>le droit à accorder au visa client</returns>
        public static RightType DroitVisaClientRules(bool possedeIsarevise, bool possedeVisaIsarevise, Guid? periodeSituationId, bool estSituationClose, bool estExerciceComplet, bool estExerciceClos, bool estPrest)
        {
            // Same locking conditions as EstVisaCollaNonModifiable, written inline from the period
            // id. A prestataire is read-only on the client visa even when nothing else locks it.
            if ((possedeIsarevise && possedeVisaIsarevise) || (GuidHelper.IsNullOrEmpty(periodeSituationId) && !estExerciceComplet) || (!GuidHelper.IsNullOrEmpty(periodeSituationId) && estSituationClose) || (estExerciceComplet && estExerciceClos))
            {
                return RightType.ReadOnly;
            }
            else if (estPrest)
            {
                return RightType.ReadOnly;
            }

            return RightType.Update;
        }

        /// <summary>
        /// Permettant de définir le droit d'un visa collaborateur.
        /// </summary>
        /// <param name="possedeIsarevise">indique si le client possède la licence Isarevise ou non</param>
        /// <param name="possedeVisaIsarevise">indique si le client possède la licéance visa isarevise</param>
        /// <param name="periodeSituationId">indentifiant de la période de situation en session</param>
        /// <param name="estSituationClose">indique si la période de situation est close</param>
        /// <param name="estExerciceComplet">indique si l'exercice est complet</param>
        /// <param name="estExerciceClos">indique si l'exercice est clos</param>
        /// <returns>le droit à accorder au visa collaborateur</returns>
        public static RightType DroitVisaCollaRules(bool possedeIsarevise, bool possedeVisaIsarevise, Guid? periodeSituationId, bool estSituationClose, bool estExerciceComplet, bool estExerciceClos)
        {
            if (EstVisaCollaNonModifiable(possedeIsarevise, possedeVisaIsarevise, !GuidHelper.IsNullOrEmpty(periodeSituationId), estSituationClose, estExerciceComplet, estExerciceClos))
            {
                return RightType.ReadOnly;
            }

            return RightType.Update;
        }

        /// <summary>
        /// Permettant de déterminer si le visa collaborateur est non modifiable.
        /// </summary>
        /// <param name="possedeIsarevise">indique si le client possède la licence Isarevise ou non</param>
        /// <param name="possedeVisaIsarevise">indique si le client possède la licéance visa isarevise</param>
        /// <param name="estSituationP">Vrai si c'est une situation particulière</param>
        /// <param name="estSituationClose">indique si la période de situation est close</param>
        /// <param name="estExerciceComplet">indique si l'exercice est complet</param>
        /// <param name="estExerciceClos">indique si l'exercice est clos</param>
        /// <returns>Vrai si c'est non modifiable sinon faux</returns>
        public static bool EstVisaCollaNonModifiable(bool possedeIsarevise, bool possedeVisaIsarevise, bool estSituationP, bool estSituationClose, bool estExerciceComplet, bool estExerciceClos)
        {
            // estSituationP means a situation period is in session. With neither a situation nor a
            // complete exercise, the visa is locked; otherwise a closed situation or a closed
            // complete exercise locks it. Holding both Isarevise licences locks it in every case.
            return (possedeIsarevise && possedeVisaIsarevise) || (!(estSituationP || estExerciceComplet) || (estSituationP && estSituationClose) || (estExerciceComplet && estExerciceClos));
        }

        /// <summary>
        /// Permettant de définir le droit d'un visa.
        /// </summary>
        /// <param name="estPrest">indique si le collaborateur est un prestataire ou pas</param>
        /// <param name="disponibiliteVisaClient">Le droit du visa client.</param>
        /// <param name="disponibiliteVisaColla">Le droit du visa collaborateur.</param>
        /// <returns>le droit à accorder au visa</returns>
        public static RightType DroitVisaRules(bool estPrest, RightType disponibiliteVisaClient, RightType disponibiliteVisaColla)
        {
            // A prestataire works on the collaborator visa, everyone else on the client visa,
            // which matches the filter in FiltrerListeVisaSelonTypeVisaAModifier.
            return estPrest ? disponibiliteVisaColla : disponibiliteVisaClient;
        }

        /// <summary>
        /// Permettant de définir le droit des visas de la grand livre.
        /// </summary>
        /// <param name="possedeVisaIsarevise">indique si le client possède la licéance visa isarevise</param>
        /// <param name="estSituationP">Vrai si c'est une situation particulière</param>
        /// <param name="estPeriodeClose">indique si la période en cours est clos</param>
        /// <param name="estExerciceComplet">indique si l'exercice est complet</param>
        /// <param name="etatSupervisa">L'état du visa.</param>
        /// <returns>le droit à accorder au visa</returns>
        public static RightType DroitVisaGL(bool possedeVisaIsarevise, bool estSituationP, bool estPeriodeClose, bool estExerciceComplet, EtatVisa etatSupervisa)
        {
            // The && pair groups inside the parentheses, so the right is read-only with the visa
            // licence, a closed period, no situation and no complete exercise, or a supervisa
            // already Vise. It is write access only when none of these hold.
            return possedeVisaIsarevise || estPeriodeClose || ((!estSituationP && !estExerciceComplet) || etatSupervisa.Equals(EtatVisa.Vise)) ? RightType.ReadOnly : RightType.Update;
        }

        /// <summary>
        /// Méthode convertissant un CptPerioVisa en objet CptPerioVisaStreaming.
        /// </summary>
        /// <param name="visa">Le visa à convertir.</param>
        /// <returns>Un CptPerioVisaStreaming.</returns>
        public static CptPerioVisaStreaming ConvertirVisaEnVisaStreaming(CptPerioVisa visa)
        {
            // Convertir un visa en visa streaming.
            CptPerioVisaStreaming visaStreaming = new CptPerioVisaStreaming
            {
                CompteId = visa.CompteId,
                DomaineId = visa.DomaineId,
                DtPoseVisa = visa.DtPoseVisa,
                DtRetraitVisa = visa.DtRetraitVisa,
                DossierId = visa.DossierId,
                EtatVisa = visa.EtatVisa,
                OrigineVisa = visa.OrigineVisa,
                Id = visa.Id,
                PeriodeId = visa.PeriodeId,
                TypeVisa = visa.TypeVisa,
                UtilisateurPoseVisa = visa.UtilisateurPoseVisa,
                UtilisateurRetraitVisa = visa.UtilisateurRetraitVisa
            };

            // Les deux attributs suivants sont des enums, il faut les renseigner à nouveau.
            if (visaStreaming.EtatVisa.Equals(EtatVisa.NonVise))
            {
                // The Equals result is discarded, so EtatVisa is never changed here; a NonVise
                // value passes through to the streaming visa as NonVise.
                visaStreaming.EtatVisa.Equals(EtatVisa.Devise);
            }

            // Same as above: OrigineVisa keeps its copied value, Automatisme stays Automatisme.
            if (visaStreaming.OrigineVisa.Equals(OrigineVisa.Revision))
            {
                visaStreaming.OrigineVisa.Equals(OrigineVisa.Manuel);
            }
            return visaStreaming;
        }

        /// <summary>
        /// Méthode convertissant un visaStreaming en objet CptPerioVisa
        /// </summary>
        /// <param name="visaStreaming">Le visaStreaming à convertir.</param>
        /// <returns>Un CptPerioVisa.</returns>
        public static CptPerioVisa ConvertirVisaStreamingEnVisa(CptPerioVisaStreaming visaStreaming)
        {
            // Convertir un visa streaming en visa.
            CptPerioVisa visa = new CptPerioVisa
            {
                CompteId = visaStreaming.CompteId,
                DomaineId = visaStreaming.DomaineId,
                DtPoseVisa = visaStreaming.DtPoseVisa,
                DtRetraitVisa = visaStreaming.DtRetraitVisa,
                DossierId = visaStreaming.DossierId,
                EtatVisa = visaStreaming.EtatVisa,
                OrigineVisa = visaStreaming.OrigineVisa,
                Id = visaStreaming.Id,
                PeriodeId = visaStreaming.PeriodeId,
                TypeVisa = visaStreaming.TypeVisa,
                UtilisateurPoseVisa = visaStreaming.UtilisateurPoseVisa,
                UtilisateurRetraitVisa = visaStreaming.UtilisateurRetraitVisa
            };

            // Les deux attributs suivants sont des enums, il faut les renseigner à nouveau.
            if (visa.EtatVisa.Equals(EtatVisa.NonVise))
            {
                // The Equals result is discarded, so a NonVise state is returned unchanged in the
                // new visa.
                visa.EtatVisa.Equals(EtatVisa.Devise);
            }

            if (visa.OrigineVisa.Equals(OrigineVisa.Revision))
            {
                visa.OrigineVisa.Equals(OrigineVisa.Manuel);
            }
            return visa;
        }

        /// <summary>
        /// Méthode permettant de contrôler si l'association des versions aux périodes peut être modifiée.
        /// </summary>
        /// <param name="periodeSelectionnee">Périodes de l'exercice, occurrence passée en paramètre.</param>
        /// <param name="exercice">le nom de l'exercice.</param>
        /// <returns>True si l'association peut être modifiée, false sinon.</returns>
        public static bool PeutModifierAssociation(Lanlavik.Compta.ComptaGenerale.Periodes.Periode periodeSelectionnee, Exercice exercice)
        {
            // An archived exercise, a closed period, or a period visa in Vise state blocks
            // reassigning versions; a period with no visa does not block it.
            return periodeSelectionnee.EtatPeriodeId != Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode.Close && (periodeSelectionnee.PerioVisa == null || periodeSelectionnee.PerioVisa.EtatVisaId != EtatVisa.Vise) && exercice.EstSvgArchive != true;
        }

        /// <summary>
        /// Méthode permettant d'obtenir le programme de travail sélectioné par défaut.
        /// </summary>
        /// <param name="ProgTrvSelectionne">Structure détaillée du programme de travail.</param>
        /// <param name="ProgTrvNMoins1">Programme de travail de l'exercice N-1(Utilisé lors de l'import).</param>
        /// <returns>La structure détaillée du programme de travail à sélectionner.</returns>
        public static VersionProgTravail ObtenirProgTrvSelectionneParDefaut(VersionProgTravail ProgTrvSelectionne, VersionProgTravail ProgTrvNMoins1)
        {
            // Falls back to the N-1 program only when nothing is selected; the result is null if
            // both are null.
            VersionProgTravail versionProgTrv = null;
            // Si aucun programme de travail n'est sélectionné, prendre celui de l'exercice N-1.
            if (ProgTrvSelectionne == null)
            {
                versionProgTrv = ProgTrvNMoins1;
            }
            // Sinon, prendre comme programme de travail par défaut, le programme de travail sélectionné.
            else
            {
                versionProgTrv = ProgTrvSelectionne;
            }

            return versionProgTrv;
        }

        /// <summary>
        /// Méthode permettant de controler la validité d'un programme de travail associé au domaine.
        /// </summary>
        /// <param name="progTravail">ProgTravail récupéré.</param>
        /// <returns>Success s'il y a un programme sur le domaine, False sinon.</returns>
        public static bool ControlerValiditeProgTrv(ProgTravailDomaine progTravail)
        {
            return progTravail != null && progTravail.EstActifSurDomaine;
        }

        /// <summary>
        /// Permet de donner la version associée selon la priorité des versions.
        /// </summary>
        /// <param name="listeVersion">Liste des versions associées.</param>
        /// <param name="domaineCourant">id du domaine courant.</param>
        /// <returns>Version associée correspondant à la priorité.</returns>
        public static VersionPrgTrvAsso DonnerVersionAssocie(List<VersionPrgTrvAsso> listeVersion, int domaineCourant)
        {
            VersionPrgTrvAsso progTrvAssoSelectionne = null;
            if (!EnumerableHelper.IsNullOrEmpty<VersionPrgTrvAsso>(listeVersion))
            {
                // The version for the current domain wins; the common domain version is the
                // fallback. Null or empty lists yield null.
                progTrvAssoSelectionne = listeVersion.Find(p => object.Equals(p.ProgTrvDomaineActivationId, domaineCourant));
                if (progTrvAssoSelectionne == null)
                {
                    progTrvAssoSelectionne = listeVersion.Find(p => object.Equals(p.ProgTrvDomaineActivationId, DomaineRules.ObtenirDomaineCommun()));
                }
            }

            return progTrvAssoSelectionne;
        }

        /// <summary>
        /// Permet de donner le programme de travail selon le périmètre du programme de travail et
        /// le code du programme de travail.
        /// </summary>
        /// <param name="listeProgDomaine">la liste de programme de travail du domaine.</param>
        /// <param name="progTrvPerimetreId">L'id du périmètre du programme de travail.</param>
        /// <param name="progTrvCode">Le code du programme de travail.</param>
        /// <returns>Le programme de travail.</returns>
        public static ProgTravailDomaine DonnerProgTravailDomaine(List<ProgTravailDomaine> listeProgDomaine, Guid progTrvPerimetreId, string progTrvCode)
        {
            ProgTravailDomaine progTrv = null;

            if (!EnumerableHelper.IsNullOrEmpty<ProgTravailDomaine>(listeProgDomaine))
            {
                // Code matching ignores case under the current culture; the first match in list
                // order is returned.
                progTrv = listeProgDomaine.Find(x => GuidHelper.IsEqual(x.Infos.PerimetreId, progTrvPerimetreId) && string.Equals(x.Infos.Code, progTrvCode, StringComparison.CurrentCultureIgnoreCase));
            }

            return progTrv;
        }

        /// <summary>
        /// Permet de donner la version du programme de travail selon le numéro de la version.
        /// </summary>
        /// <param name="listeVersion">Liste des versions.</param>
        /// <param name="progTrvVersionNo">Le numéro de la version.</param>
        /// <returns>la version du programme de travail.</returns>
        public static VersionProgTravail DonnerVersionProgTravail(List<VersionProgTravail> listeVersion, string progTrvVersionNo)
        {
            VersionProgTravail versionProgTrvPerio = null;

            if (!EnumerableHelper.IsNullOrEmpty<VersionProgTravail>(listeVersion))
            {
                // Version numbers compare case-insensitively under the current culture; the first
                // match is returned.
                versionProgTrvPerio = listeVersion.Find(v => string.Equals(v.Numero, progTrvVersionNo, StringComparison.CurrentCultureIgnoreCase));
            }

            return versionProgTrvPerio;
        }

        /// <summary>
        /// Évaluer si la condition du filtre évolué est valide.
        /// </summary>
        /// <param name="elementFiltreEvolue">L'élément du filtre évolué a évaluer.</param>
        /// <param name="exerciceP">l'exercice de travail.</param>
        /// <param name="fournisseurValDico">Le fournisseurValDico.</param>
        /// <param name="fournisseurFiltreEvolueCompta">Le fournisseurdu filtre.</param>
        /// <param name="fournisseurDictionnaire">Le fournisseur dictionnaire.</param>
        /// <param name="dossier">Dossier associé au filtre évolué.</param>
        /// <param name="modeFonctionnementAppli">Le mode de fonctionnement de l'application pour avoir la valeur de l'application.</param>
        /// <returns>Retourne true si l'évaluation réussi sinon retourne false.</returns>
        public static BusinessResult<bool> EvaluerConditionFiltreEvolue(FiltreEvolueCompta elementFiltreEvolue, Exercice exerciceP, IFournisseurValDico fournisseurValDico, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, IFournisseurDictionnaire fournisseurDictionnaire, Dossier dossier, ModeFonctionnementApplication modeFonctionnementAppli)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            // Starts as true, so a null filter or one with no assistant condition counts as
            // satisfied.
            resultat.Value = true;

            if (elementFiltreEvolue != null)
            {
                if (elementFiltreEvolue.PossedeAssistant && elementFiltreEvolue.AssistantCondition != null && elementFiltreEvolue.AssistantCondition.HasElement())
                {
                    BusinessResult<ValeurReference> valRef;
                    List<string> variablesNonTrouvees = null;
                    // dossier is dereferenced here, so it must not be null once the filter has an
                    // assistant condition.
                    valRef = FiltreEvolueComptaRules.DonnerValeurReference(elementFiltreEvolue, TypeEcriture.Reel, exerciceP, fournisseurValDico, fournisseurFiltreEvolueCompta, fournisseurDictionnaire, (modeFonctionnementAppli == ModeFonctionnementApplication.Prestataire), exerciceP.DossierId, dossier.Entreprise, out variablesNonTrouvees, false, null);

                    resultat.Merge(valRef);
                    BusinessResult<IList<FilterField>> result = null;

                    if (resultat.IsSuccess)
                    {
                        result = FiltreEvolueComptaRules.DonnerListeChampsAutorises(elementFiltreEvolue.AssistantCondition, modeFonctionnementAppli == ModeFonctionnementApplication.Prestataire, false, fournisseurFiltreEvolueCompta, fournisseurDictionnaire, false);
                        // Unknown variables are not treated as errors; they are passed as
                        // variablesNonTrouvees to the final check instead.
                        var erreurs = result.AllViolationsExcept(Lanlavik.Compta.Common.BusinessErrorKindsCompta.ValDico.VariableInexistante);
                        if (erreurs != null)
                        {
                            resultat.Violations.AddRange(erreurs);
                        }
                    }

                    if (resultat.IsSuccess)
                    {
                        // result is non-null here because the success check above only passes
                        // after result has been assigned.
                        resultat.Value = FiltreEvolueComptaRules.EstFiltreVerifie(elementFiltreEvolue.AssistantCondition, result.Value, variablesNonTrouvees, valRef.Value);
                    }
                }
            }

            // Any violation forces false, so callers never get a true value alongside errors.
            if (!resultat.IsSuccess)
            {
                resultat.Value = false;
            }

            return resultat;
        }

        /// <summary>
        /// Permet de savoir si la branche a une réponse avec au moins un commentaire en suspens non résolu.
        /// </summary>
        /// <param name="conditionBranche">La condition de la branche.</param>
        /// <returns>True si la branche a une réponse avec au moins un commentaire en suspens non résolu, false sinon/.</returns>
        public static bool PossedeCommPointEnSuspensNonResolu(ConditionProgTrvPerioBranche conditionBranche)
        {
            // Branche is dereferenced without a null check once conditionBranche is non-null.
            if (conditionBranche != null && conditionBranche.Branche.Reponse != null && conditionBranche.Branche.Reponse.ListeCommentaire != null && conditionBranche.Branche.Reponse.ListeCommentaire.HasElement())
            {
                foreach (ProgTrvPerioBrancheCommentaire commentaire in conditionBranche.Branche.Reponse.ListeCommentaire)
                {
                    // Only comments carrying a pending-point type count; plain comments and
                    // resolved ones are ignored.
                    if (commentaire.TypePointEnSuspens != null && !commentaire.EstResolu)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Indique si l'affichage de la réponse est coché.
        /// </summary>
        /// <returns>Toujours true.</returns>
        public static bool InitialiserConditionAffichageReponse()
        {
            return true;
        }

        /// <summary>
        /// Donner la chaine représentant le label dictionnaire à partir de la chaine du dictionnaire composé
        /// </summary>
        /// <param name="codeDicoCompose">Code dico composé représentant le label</param>
        /// <returns>La chaine représentant le label dictionnaire.</returns>
        public static string DonnerCodeDictionnaire(string codeDicoCompose)
        {
            // Retrait des 7 premières lettres suite à la modification du code dictionnaire fonctionnel
            return codeDicoCompose.Substring(7);
        }

        /// <summary>
        /// Dupliquer une branche source en une nouvelle branche.
        /// </summary>
        /// <param name="brancheSource">Branche source à dupliquer.</param>
        /// <param name="niveauContenu">
        ///     Pour préciser au DAO si il doit seulement sauvegarder les attributs de la branche ou la branche complète avec
        ///     le feuil
        /// </param>
        /// <returns>Nouvelle branche.</returns>
        public static ProgTrvPerioBranche DupliquerProgTrvPerioBranche(ProgTrvPerioBranche brancheSource, NiveauContenuProgTrvPerioBranche niveauContenu)
        {
            ProgTrvPerioBranche nouvelleBranche = new ProgTrvPerioBranche
            {
                CodeAffichage = brancheSource.CodeAffichage,
                Couleur = brancheSource.Couleur,
                DomaineId = brancheSource.DomaineId,
                DossierId = brancheSource.DossierId,
                EstActifCtrlBloquant = brancheSource.EstActifCtrlBloquant,
                EstActifCtrlCoherence = brancheSource.EstActifCtrlCoherence,
                EstActifInhiberSaisieCommentaire = brancheSource.EstActifInhiberSaisieCommentaire,
                EstActifPrendreCptOrphelins = brancheSource.EstActifPrendreCptOrphelins,
                EstActifVisaManuelInterdit = brancheSource.EstActifVisaManuelInterdit,
                EstActifVoirTousCpt = brancheSource.EstActifVoirTousCpt,
                EstCorbeille = brancheSource.EstCorbeille,
                EstSpecifiqueExo = brancheSource.EstSpecifiqueExo,
                EstSupervision = brancheSource.EstSupervision,
                Id = Guid.NewGuid(),
                IdFonctionnel = Guid.NewGuid(),
                IdFonctionnelChapitre = brancheSource.IdFonctionnelChapitre,
                IdFonctionnelCycle = brancheSource.IdFonctionnelCycle,
                IdFonctionnelParent = brancheSource.IdFonctionnelParent,
                IdFonctionnelPrecedent = brancheSource.IdFonctionnel,
                Libelle = brancheSource.Libelle,
                PeriodeId = brancheSource.PeriodeId,
                TypeBranche = brancheSource.TypeBranche,
                EstSpecifiqueDossier = true
            };

            // ajouter le feuil à la branche en fonction du niveau de contenu
            if ((niveauContenu & NiveauContenuProgTrvPerioBranche.FeuilTrv) == NiveauContenuProgTrvPerioBranche.FeuilTrv)
            {
                // Feuil is copied only when the AvecFeuil flag is set; a null source feuil then
                // throws inside the copy.
                nouvelleBranche.FeuilTrv = DupliquerProgTrvPerioBrancheFeuilTrv(brancheSource.FeuilTrv, nouvelleBranche.Id);
            }

            return nouvelleBranche;
        }

        /// <summary>
        /// Dupliquer un feuil de travail d'une branche source en un nouveau feuil.
        /// </summary>
        /// <param name="brancheSource">Feuil de la branche source à dupliquer.</param>
        /// <param name="brancheId">Id de la branche.</param>
        /// <returns>Nouveau feuil.</returns>
        public static ProgTrvPerioBrancheFeuilTrv DupliquerProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheFeuilTrv brancheSource, Guid brancheId)
        {
            ProgTrvPerioBrancheFeuilTrv nouvelleFeuil = new ProgTrvPerioBrancheFeuilTrv
            {
                BrancheId = brancheId,
                CodeFeuilTrv = brancheSource.CodeFeuilTrv,
                DomaineId = brancheSource.DomaineId,
                DossierId = brancheSource.DossierId,
                DtModifFeuilTrv = brancheSource.DtModifFeuilTrv,
                EstActifActuAuto = brancheSource.EstActifActuAuto,
                EstActifEcraserLibActu = brancheSource.EstActifEcraserLibActu,
                EstActifImportBalanceApresActu = brancheSource.EstActifImportBalanceApresActu,
                EstActifImportBalanceAvantActu = brancheSource.EstActifImportBalanceAvantActu,
                EstActifImportGLAuto = brancheSource.EstActifImportGLAuto,
                EstActifRepriseN1 = brancheSource.EstActifRepriseN1,
                EstNonImprimable = brancheSource.EstNonImprimable,
                FeuilTrvPerimetreId = brancheSource.FeuilTrvPerimetreId,
                PeriodeId = brancheSource.PeriodeId,
                TypeFeuille = brancheSource.TypeFeuille,
                IdFonctionnelFeuilTrv = brancheSource.IdFonctionnelFeuilTrv
            };

            // Si c'est une feuille de critères, ajout des critères à la branche.
            if (nouvelleFeuil.TypeFeuille == TypeFeuilTrv.Criteres && brancheSource.Criteres != null)
            {
                // Criteres is the same object as the source's, not a copy, so re-pointing its
                // BrancheId also changes the source feuil's criteres.
                nouvelleFeuil.Criteres = brancheSource.Criteres;
                nouvelleFeuil.Criteres.BrancheId = nouvelleFeuil.BrancheId;
                nouvelleFeuil.Criteres.DomaineId = brancheSource.DomaineId;
                nouvelleFeuil.Criteres.DossierId = brancheSource.DossierId;
                nouvelleFeuil.Criteres.PeriodeId = brancheSource.PeriodeId;
                nouvelleFeuil.ActionFeuilTrv = brancheSource.ActionFeuilTrv;
            }
            else if (brancheSource.Tableur != null)
            {
                // The Tableur is shared with the source the same way; its BrancheId is moved onto
                // the new branch.
                nouvelleFeuil.Tableur = brancheSource.Tableur;
                nouvelleFeuil.Tableur.DomaineId = brancheSource.DomaineId;
                nouvelleFeuil.Tableur.PeriodeId = brancheSource.PeriodeId;
                nouvelleFeuil.Tableur.DossierId = brancheSource.DossierId;
                nouvelleFeuil.Tableur.BrancheId = nouvelleFeuil.BrancheId;
            }

            return nouvelleFeuil;
        }

        /// <summary>
        /// Controller la validité du libellé de la branche.
        /// </summary>
        /// <param name="libelle">Libellé de la branche.</param>
        /// <returns>True si valide, false sinon.</returns>
        public static bool ControlerValiditeLibelleBranche(string libelle)
        {
            return !string.IsNullOrWhiteSpace(libelle);
        }

        /// <summary>
        /// Controller la validité du Code de la branche.
        /// </summary>
        /// <param name="code">Code de la branche.</param>
        /// <returns>True si valide, false sinon.</returns>
        public static bool ControlerValiditeCodeBranche(string code)
        {
            return !string.IsNullOrWhiteSpace(code);
        }

        /// <summary>
        /// Obtenir les branches cycle triées de la liste passée en paramètre.
        /// </summary>
        /// <param name="listeBrancheATrier">La liste d'information service à traiter.</param>
        /// <returns>Liste des branches cycle</returns>
        public static List<ProgTrvPerioBranche> TrierListeCycleDepuisListeProgTrvPerioBranche(List<ProgTrvPerioBranche> listeBrancheATrier)
        {
            List<ProgTrvPerioBranche> listeBrancheTriee = new List<ProgTrvPerioBranche>();

            // trie des branches
            RecupererBrancheSuivante(null, null, listeBrancheATrier, listeBrancheTriee);

            return listeBrancheTriee;
        }

        /// <summary>
        /// Récupérer la branche suivante de la liste.
        /// </summary>
        /// <param name="codeInterneParent">Code interne parent.</param>
        /// <param name="codeInternePrecedent">Code interne précédent.</param>
        /// <param name="listeBrancheATrier">la liste des branches à trier.</param>
        /// <param name="listeBrancheTriee">La liste des branches triée.</param>
        private static void RecupererBrancheSuivante(Guid? codeInterneParent, Guid? codeInternePrecedent, List<ProgTrvPerioBranche> listeBrancheATrier, List<ProgTrvPerioBranche> listeBrancheTriee)
        {
            // The chain starts from the branch with no parent and no predecessor and follows
            // IdFonctionnelPrecedent links. It stops at the first missing link or the first
            // non-cycle branch, so later cycles are dropped. A cyclic chain would recurse without
            // end.
            ProgTrvPerioBranche brancheSuivante = listeBrancheATrier.Where(brancheListe => GuidHelper.IsEqual(brancheListe.IdFonctionnelParent, codeInterneParent) && GuidHelper.IsEqual(brancheListe.IdFonctionnelPrecedent, codeInternePrecedent)).FirstOrDefault();

            if (brancheSuivante != null
                && brancheSuivante.TypeBranche == ProgTrvBrancheType.Cycle)
            {
                listeBrancheTriee.Add(brancheSuivante);
                RecupererBrancheSuivante(codeInterneParent, brancheSuivante.IdFonctionnel, listeBrancheATrier, listeBrancheTriee);
            }
        }

        /// <summary>
        /// Obtenir le nom du statut visa de la branche selon le type du visa d'une branche.
        /// </summary>
        /// <param name="branche">La branche dont on a besoin pour déterminer le statut.</param>
        /// <returns>Le nom du statut qui sera affiché dans l'interface.</returns>
        public static string ObtenirImageStatutBrancheProgTrvPerio(ProgTrvPerioBranche branche)
        {
            // Seule une branche cycle possédant des visas a un statut, on spécifie alors les types de visas.
            if (branche.TypeBranche.Equals(ProgTrvBrancheType.Cycle)
                && branche.ListeVisa != null && branche.ListeVisa.HasElement())
            {
                // On cherche le visa client
                ProgTrvPerioBrancheVisa visaClient = branche.ListeVisa.Where(progTrvVisa => progTrvVisa.TypeVisa == TypeVisa.VisaClient).FirstOrDefault();

                // On cherche le visa collaborateur
                ProgTrvPerioBrancheVisa visaCollaborateur = branche.ListeVisa.Where(progTrvVisa => progTrvVisa.TypeVisa == TypeVisa.Visa1).FirstOrDefault();

                // Seul le visaClient est visé : la branche est visée.
                if (visaClient != null
                    && visaClient.EtatVisa.Equals(EtatVisa.Vise)
                    && ((visaCollaborateur != null && !visaCollaborateur.EtatVisa.Equals(EtatVisa.Vise))
                         || visaCollaborateur == null))
                {
                    return IconeViserBranche;
                }

                // Seul le visaCollaborateur est visé : la branche est supervisée.
                if (visaCollaborateur != null
                    && visaCollaborateur.EtatVisa.Equals(EtatVisa.Vise)
                    && ((visaClient != null && !visaClient.EtatVisa.Equals(EtatVisa.Vise)) || visaClient == null))
                {
                    return IconeSuperviserBranche;
                }

                // Les deux sont visés
                if (visaClient != null
                    && visaClient.EtatVisa.Equals(EtatVisa.Vise) && visaCollaborateur != null && visaCollaborateur.EtatVisa.Equals(EtatVisa.Vise))
                {
                    return IconeViserEtSuperviserBranche;
                }
            }

            // Non-cycle branches, branches without visas, and branches where neither visa is Vise
            // get no icon.
            return null;
        }

        /// <summary>
        /// Permet de savoir si un commentaire est valide.
        /// </summary>
        /// <param name="commentaire">Le commentaire dont on veut vérifier la validité.</param>
        /// <returns>True si le commentaire est valide, false sinon.</returns>
        public static bool EstCommentaireValide(string commentaire)
        {
            // Si le champ commentaire est indiqué comme étant Read Only, sont contenu correspondra à escape (\u001b)
            if (commentaire?.Length == 1)
            {
                // A single escape character marks a read-only field's content, so it is treated as
                // invalid; null, empty and longer strings are valid.
                return !commentaire[0].Equals('\u001B');
            }

            return true;
        }

        /// <summary>
        /// Permet de renvoyer le commentaire si celui-ci est valide et non rempli avec des valeurs non attendues.
        /// </summary>
        /// <param name="commentaire">Le commentaire dont on veut vérifier la validité.</param>
        /// <returns>La valeur du commentaire si elle est valide, une valeur vide sinon.</returns>
        public static string CommentaireSiValide(string commentaire)
        {
            return EstCommentaireValide(commentaire) ? commentaire : string.Empty;
        }

        /// <summary>
        /// Formater les informations afin d'afficher e l'infobulle.
        /// </summary>
        /// <param name="infos">Les informations associées au feuil de travail.</param>
        /// <returns>L'infobulle à afficher.</returns>
        public static string InfoBulleInfosFeuilTrvConsultationAide(InfosFeuilTrvConsultationAide infos)
        {
            // The resource key holds the format with version, short date and perimeter label as
            // arguments; the outer Format with no arguments then runs the text again, so literal
            // braces in the values would throw.
            string infoBulle = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationAideBrancheForm.InfobulleFeuilTrv", infos.Version, infos.DtModif.ToShortDateString(), infos.LibellePerimetre));
            return infoBulle;
        }

        /// <summary>
        /// Donner la chaine à évaluer.
        /// </summary>
        /// <param name="chaine">La chaine représentant le texte d'aide rtf.</param>
        /// <returns>La chaine à évaluer.</returns>
        public static string DonnerChaineAEvaluer(string chaine)
        {
            string chaineAEvaluer = string.Empty;

            if (!string.IsNullOrWhiteSpace(chaine))
            {
                if (!Lanlavik.Data.RTFHelper.IsRtf(chaine))
                {
                    chaineAEvaluer = chaine;
                }
                else
                {
                    string chaineSansRtf = Data.RTFHelper.RTFToText(chaine);
                    if (!string.IsNullOrWhiteSpace(chaineSansRtf))
                    {
                        // RTF is reduced to plain text and trailing whitespace is trimmed; text
                        // that is blank after conversion gives an empty string.
                        chaineAEvaluer = chaineSansRtf.TrimEnd();
                    }
                }
            }

            return chaineAEvaluer;
        }

        /// <summary>
        /// Permet de savoir si un compte est autorisé par le cycle.
        /// </summary>
        /// <param name="idFoncCycle">L'id fonctionnel du cycle courant.</param>
        /// <param name="compte">Le compte dont on vérifie l'autorisation.</param>
        /// <param name="idFoncCycleSurCpt">L'id fonctionnel du cycle du compte s'il existe, null sinon.</param>
        /// <param name="listeIntervalleDetail">L'intervalle détaillé des comptes autorisés par le cycle.</param>
        /// <returns>True si le compte est autorisé par le cycle courant, false sinon.</returns>
        public static bool EstCompteAutorisePrCycle(Guid? idFoncCycle, string compte, Guid? idFoncCycleSurCpt, List<IntervalleDetail> listeIntervalleDetail)
        {
            // When both cycle ids are known, only the matching id decides and the account interval
            // is ignored.
            if (!GuidHelper.IsNullOrEmpty(idFoncCycleSurCpt) && !GuidHelper.IsNullOrEmpty(idFoncCycle))
            {
                return idFoncCycle.IsEqual(idFoncCycleSurCpt.Value);
            }

            return IntervalleRules.EstDansIntervalleDetail(compte, listeIntervalleDetail);
        }

        /// <summary>
        /// Donner le libellé correspondant à la navigation limitée.
        /// </summary>
        /// <param name="libelleNatureBranche">Libellé de la nature de la branche.</param>
        /// <param name="libelleBranche">Libellé de la branche.</param>
        /// <returns>Le libellé spécifique à la navigation limitée</returns>
        public static string DonnerLibelleNavigationLimitee(string libelleNatureBranche, string libelleBranche)
        {
            // Compares against the localized enum label, so the caller must pass the label in the
            // same culture; other natures give an empty string.
            if (libelleNatureBranche == Lanlavik.Data.EnumHelper.GetResourceString<ProgTrvBrancheType>(ProgTrvBrancheType.Cycle))
            {
                // Libellé de navigation limitée pour un cycle
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.LibelleNavigLimiteeCycle", libelleBranche);
            }
            else if (libelleNatureBranche == Lanlavik.Data.EnumHelper.GetResourceString<ProgTrvBrancheType>(ProgTrvBrancheType.Chapitre))
            {
                // Libellé de navigation limitée pour un chapitre
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.LibelleNavigLimiteeChapitre", libelleBranche);
            }

            return string.Empty;
        }
    }
}
