/*
 * Sends exercise operations to the native receiver "TExercicesInteropServiceReceiver": creation,
 * default and period changes, value carry-over, visa updates, fault markers and deletions, plus
 * the GCGI permission checks for modifying or deleting an exercise. Each public method builds its
 * argument, either an invariant-culture exercise code or an interop object serialized by
 * SoapFormater. It then issues one command through ExecuteToNativeWorld and returns the resulting
 * BusinessResult. The two PoserPanne overloads map a fault type to a numeric code and a parameter
 * string, and both send through InternalPoserPanne. In the other direction, CallFromNativeWorld
 * receives callbacks from the native side and acts only on trace-event requests.
 */
using System;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Exercices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Diagnostics;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
    public class ExercicesInteropServiceSender : CONativeObjectBase
    {
        /// <summary>
        /// Command names understood by the native receiver. Each public call ends in exactly one
        /// ExecuteToNativeWorld with one of these names.
        /// </summary>
        const string CST_COMMAND_CREER_EXERCICE = "CREER_EXERCICE";
        const string CST_COMMAND_MODIFIER_EXERCICE_PAR_DEFAUT = "MODIFIER_EXERCICE_PAR_DEFAUT";
        const string CST_COMMAND_REPORTER_VALEURS = "REPORTER_VALEURS";
        const string CST_COMMAND_EXERCICE_EXISTANT = "EXERCICE_EXISTANT";
        const string CST_COMMAND_GCGI_AUTORISER_MODIFICATION_EXERCICE = "GCGIAutoriserModificationExercice";
        const string CST_COMMAND_MODIFIER_EXERCICE = "MODIFIER_EXERCICE";
        const string CST_COMMAND_MAJ_INFOS_VISA_EXERCICE = "MAJ_INFOS_VISA_EXERCICE";
        const string CST_COMMAND_POSER_PANNE = "PoserPanne";
        const string CST_COMMAND_GCGI_AUTORISER_SUPPRESSION_EXERCICE = "GCGIAutoriserSuppressionExercice";
        const string CST_COMMAND_SUPPRIMER_DERNIER_EXERCICE = "SupprimerDernierExercice";
        /// <summary>
        /// SupprimerDernierExerciceClos is the method that sends this command.
        /// </summary>
        const string CST_COMMAND_SUPPRIMER_PREMIER_EXERCICE_CLOS = "SupprimerPremierExerciceClos";

        /// <summary>
        /// Valeurs du visa envoyées au monde natif par <see cref="MettreAjourInfosVisaExercice"/>.
        /// </summary>
        public static class ActionVisaValue
        {
            /// <summary>
            /// Le visa est retiré de l'exercice.
            /// </summary>
            public const short RetirerLeVisa = 0;

            /// <summary>
            /// Le visa est posé sur l'exercice.
            /// </summary>
            public const short PoserLeVisa = 1;
        }

        /// <summary>
        /// Only the receiver class name is passed to the base. Unlike the closing sender, no object
        /// provider is kept.
        /// </summary>
        public ExercicesInteropServiceSender()
            : base("TExercicesInteropServiceReceiver")
        {            
            
        }

        public BusinessResult CreerNouvelExercice(ExerciceInteropCreationExercice exerciceInterop)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            string parameters = SoapFormater.Serialize(exerciceInterop);

            this.ExecuteToNativeWorld(CST_COMMAND_CREER_EXERCICE, parameters, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult ModifierExerciceParDefaut(int iExeciceParDefaut)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            // The creation object is used as the carrier here, with only CodeExerciceN set to the
            // new default exercise code. No other member is assigned.
            ExerciceInteropCreationExercice definition = new ExerciceInteropCreationExercice() { CodeExerciceN = iExeciceParDefaut };
            string parameters = SoapFormater.Serialize(definition);

            this.ExecuteToNativeWorld(CST_COMMAND_MODIFIER_EXERCICE_PAR_DEFAUT, parameters, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult<Boolean> EstExercicePresent(int codeExercice)
        {
            BusinessResult localBusinessResult;
            // Value comes from the returned string alone, ordinal-equal to "1" meaning present,
            // and is computed before the status is merged. Callers must therefore read IsSuccess
            // to know whether Value came from a successful call.
            BusinessResult<Boolean> retourMethode = new BusinessResult<Boolean>() { Value = String.Equals(this.ExecuteToNativeWorld(CST_COMMAND_EXERCICE_EXISTANT, codeExercice.ToString(CultureInfo.InvariantCulture), out localBusinessResult), "1", StringComparison.Ordinal) };
            retourMethode.Merge(localBusinessResult);
            return retourMethode;
        }

        /// <summary>
        /// Sends only the code and the new bounds. The native answer comes back through the
        /// BusinessResult status, not through a returned value.
        /// </summary>
        public BusinessResult GCGIAutoriserModificationExercice(int codeExercice, DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            ExercicesInteropModificationExercice parametresInterop = new ExercicesInteropModificationExercice()
            {
                CodeExo = codeExercice,
                DateDebutNew = dateDebut,
                DateFinNew = dateFin
            };

            string serializedParametresInterop = SoapFormater.Serialize(parametresInterop);

            this.ExecuteToNativeWorld(CST_COMMAND_GCGI_AUTORISER_MODIFICATION_EXERCICE, serializedParametresInterop, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult ModifierExercice(int codeExercice, DateTime dateDebut, DateTime dateFin, String codeAlpha, EtatExercice etat, Boolean estClosProvisoire, DateTime ancienneDateFin)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            // EstClos is 1 only for EtatExercice.Clos, and EstClosProvisoire maps true/false to
            // 1/0. DateFinOld falls back to the new end date when ancienneDateFin is
            // DateTime.MinValue, so a new end D with no old date sends D for both.
            ExercicesInteropModificationExercice parametresInterop = new ExercicesInteropModificationExercice()
            {
                CodeExo = codeExercice,
                DateDebutNew = dateDebut,
                DateFinNew = dateFin,
                CodeAlpha = codeAlpha,
                EstClos = (etat == EtatExercice.Clos) ? 1 : 0,
                EstClosProvisoire = (estClosProvisoire) ? 1 : 0,
                DateFinOld = (ancienneDateFin.CompareTo(DateTime.MinValue) == 0) ? dateFin : ancienneDateFin
            };

            string serializedParametresInterop = SoapFormater.Serialize(parametresInterop);

            this.ExecuteToNativeWorld(CST_COMMAND_MODIFIER_EXERCICE, serializedParametresInterop, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult ModifierExercice(int codeExercice, DateTime dateDebut, DateTime dateFin, String codeAlpha, EtatExercice etat, Boolean estClosProvisoire)
        {
            // Passing DateTime.MinValue makes DateFinOld equal to dateFin, which means this
            // overload never reports an end-date change.
            return this.ModifierExercice(codeExercice, dateDebut, dateFin, codeAlpha, etat, estClosProvisoire, DateTime.MinValue);
        }

        public BusinessResult ReporterValeurs(ExerciceInteropCreationExercice exerciceInterop)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            string parameters = SoapFormater.Serialize(exerciceInterop);

            this.ExecuteToNativeWorld(CST_COMMAND_REPORTER_VALEURS, parameters, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult MettreAjourInfosVisaExercice(int codeExercice, short valeurVisa, DateTime dateVisa, string collaVisa)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            // The short is copied into Visa without checking. ActionVisaValue holds the two values
            // that callers pass.
            ExerciceInteropVisa parametresInterop = new ExerciceInteropVisa()
            {
                CodeExercice = codeExercice,
                CollaVisa = collaVisa,
                DateVisa = dateVisa,
                Visa = valeurVisa
            };

            string serializedParametresInterop = SoapFormater.Serialize(parametresInterop);

            this.ExecuteToNativeWorld(CST_COMMAND_MAJ_INFOS_VISA_EXERCICE, serializedParametresInterop, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult PoserPanne(TypePanneExercice typePanne, int codeExerciceTraitement)
        {
            ExerciceInteropPanne exerciceInteropPanne = new ExerciceInteropPanne();

            // Each handled fault type gets a fixed code and the processed exercise code as its
            // parameter string. A type not listed in this switch still sends an
            // ExerciceInteropPanne, but with neither CodePanne nor Parametres set.
            switch (typePanne)
            {
                case TypePanneExercice.CreerProvisoire:
                    exerciceInteropPanne.CodePanne = 24;
                    exerciceInteropPanne.Parametres = codeExerciceTraitement.ToString(CultureInfo.InvariantCulture);
                    break;
                case TypePanneExercice.ModificationException:
                    exerciceInteropPanne.CodePanne = 50;
                    exerciceInteropPanne.Parametres = codeExerciceTraitement.ToString(CultureInfo.InvariantCulture);
                    break;
                case TypePanneExercice.CloturerOuvrir:
                    exerciceInteropPanne.CodePanne = 51;
                    exerciceInteropPanne.Parametres = codeExerciceTraitement.ToString(CultureInfo.InvariantCulture);
                    break;
            }

            return this.InternalPoserPanne(exerciceInteropPanne);
        }

        public BusinessResult PoserPanne(TypePanneExercice typePanne, int codeExerciceTraitement, int codeExerciceSource)
        {
            ExerciceInteropPanne exerciceInteropPanne = new ExerciceInteropPanne();

            switch (typePanne)
            {
                case TypePanneExercice.IntegrationManuelle:
                    exerciceInteropPanne.CodePanne = 47;
                    // The parameters are the source code, then the processed code, separated by a
                    // semicolon; e.g. source 3 and processing 4 give "3;4".
                    exerciceInteropPanne.Parametres = codeExerciceSource.ToString(CultureInfo.InvariantCulture) + ";" + codeExerciceTraitement.ToString(CultureInfo.InvariantCulture);
                    break;
                case TypePanneExercice.IntegrationManuelleCloture:
                    exerciceInteropPanne.CodePanne = 52;
                    exerciceInteropPanne.Parametres = codeExerciceSource.ToString(CultureInfo.InvariantCulture) + ";" + codeExerciceTraitement.ToString(CultureInfo.InvariantCulture);
                    break;
            }

            return this.InternalPoserPanne(exerciceInteropPanne);
        }

        /// <summary>
        /// Shared by both PoserPanne overloads: it serializes the prepared fault object and sends
        /// it as a single PoserPanne command.
        /// </summary>
        private BusinessResult InternalPoserPanne(ExerciceInteropPanne exerciceInteropPanne)
        {
            BusinessResult myBusinessResult = new BusinessResult();
            string parameters = SoapFormater.Serialize(exerciceInteropPanne);

            this.ExecuteToNativeWorld(CST_COMMAND_POSER_PANNE, parameters, out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult GCGIAutoriserSuppressionExercice(int codeExercice)
        {
            // No result is created beforehand, because the out argument always assigns it.
            BusinessResult myBusinessResult;
            this.ExecuteToNativeWorld(CST_COMMAND_GCGI_AUTORISER_SUPPRESSION_EXERCICE, codeExercice.ToString(CultureInfo.InvariantCulture), out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult SupprimerDernierExercice(int codeExercice)
        {
            BusinessResult myBusinessResult;
            this.ExecuteToNativeWorld(CST_COMMAND_SUPPRIMER_DERNIER_EXERCICE, codeExercice.ToString(CultureInfo.InvariantCulture), out myBusinessResult);

            return myBusinessResult;
        }

        public BusinessResult SupprimerDernierExerciceClos(int codeExercice)
        {
            BusinessResult myBusinessResult;
            this.ExecuteToNativeWorld(CST_COMMAND_SUPPRIMER_PREMIER_EXERCICE_CLOS, codeExercice.ToString(CultureInfo.InvariantCulture), out myBusinessResult);

            return myBusinessResult;
        }

        /// <summary>
        /// Only "AppInsightTraceEvent", matched case-insensitively, is acted on, with Arguments
        /// used as the event name; other commands are ignored. An IWWarningException is shown as a
        /// warning dialog instead of propagating, and any other exception is not caught here.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            try
            {
                if (String.Equals(e.Command, "AppInsightTraceEvent", StringComparison.OrdinalIgnoreCase))
                {
                    this.AppInsightTraceEvent(e.Arguments);
                }
            }
            catch (IWWarningException ex)
            {
                DialogBox.Warning(ex.Message);
            }
        }

        private void AppInsightTraceEvent(string traceEventName)
        {
            // Forwards the event name unchanged to Trace.TrackEvent.
            Trace.TrackEvent(traceEventName);
        }

    }
}
