/*
 * Runs one load-test method chosen by class and method name from the available UnitTestBase
 * subclasses, and builds a text report of the run. Choosing a method in the lookup fills
 * UnitTestParameters with either the class's default parameters as "key=value;" pairs or its
 * specialised parameter string. Execute parses that text back, creates the test instance and
 * starts the suite. The TestCompleted and TestSuitCompleted callbacks append per-test timings and
 * a final summary to InformationResult, reading the instance and exception that Execute stored in
 * the shared fields.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

using Lanlavik.Windows.Data;

using Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests.LoadTestsLauncher;
using Lanlavik.Compta.Common.LibrairiesTechniques.LoadTests;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.LoadTests;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.LoadTests
{
    public class LoadTestsLauncherModule : UIItemModule<LoadTests, LoadTestsView>
    {
        public LoadTestsLauncherModule()
        {
            // Both handlers are attached to static lookup and property events, once per module
            // instance.
            LoadTestsMethodLookupModule.LookupEvents[LoadTestsLauncherModule.MethodLookupProperty].Initialize += this.LoadTestsMethodLookupModule_initalize;
            MethodLookupProperty.Changed += MethodLookupProperty_Changing;

            // A numeric default lets Execute convert the duration even when the user never edits
            // it.
            this.UnitTestDuration = "0";
        }

        public static readonly ViewValueProperty<LoadTestsLauncherModule, string> ClassLookupProperty = new ViewValueProperty<LoadTestsLauncherModule, string>("ClassLookup");
        public static readonly ViewValueProperty<LoadTestsLauncherModule, string> MethodLookupProperty = new ViewValueProperty<LoadTestsLauncherModule, string>("MethodLookup");
        public static readonly ViewValueProperty<LoadTestsLauncherModule, string> UnitTestParametersProperty = new ViewValueProperty<LoadTestsLauncherModule, string>("UnitTestParameters");
        public static readonly ViewValueProperty<LoadTestsLauncherModule, string> InformationResultProperty = new ViewValueProperty<LoadTestsLauncherModule, string>("InformationResult");
        public static readonly ViewValueProperty<LoadTestsLauncherModule, string> UnitTestDurationProperty = new ViewValueProperty<LoadTestsLauncherModule, string>("UnitTestDuration");

        /// <summary>
        /// Shared with the completion callbacks: Execute resets the exception and stores the
        /// running test before the suite starts, and TestSuitDone reports from both.
        /// </summary>
        private Exception exceptionEnCours;
        private UnitTestBase unitTestBaseEnCours;

        void MethodLookupProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<LoadTests>, LoadTestsLauncherModule, string> e)
        {
            UnitTestBase unitTestBase;
            string unitTestParameters = string.Empty;
            string specializeParameters = string.Empty;

            // With no class chosen, the parameters are cleared to an empty string.
            if (this.ClassLookup != null)
            {
                // First throws InvalidOperationException when no test class has that exact name.
                unitTestBase = (UnitTestBase)Activator.CreateInstance(ReflexionTestHelper.GetTestClassTypes().First(item => item.Name.Equals(this.ClassLookup)));

                if (unitTestBase != null)
                {
                    specializeParameters = unitTestBase.SpecializeParameters(this.MethodLookup);

                    // Defaults are listed only when the specialised string is empty, so the result
                    // is one or the other. For Parameters {a:1, b:2} and no specialisation, the
                    // field becomes "a=1;b=2;".
                    if (unitTestBase.Parameters.IsNotNullOrEmpty() && specializeParameters.IsNullOrEmpty())
                        foreach (var parameter in unitTestBase.Parameters)
                            unitTestParameters += string.Format(CultureInfo.CurrentCulture, "{0}={1};", parameter.Key, parameter.Value);
                }
            }

            this.UnitTestParameters = unitTestParameters + specializeParameters;
        }

        internal void Execute(string className, string methodName)
        {
            UILoadTestHelper.UseThinkTime = false;
            LoadTestHelper.UseTraceMode = true;

            // Both lookups match names exactly and throw if nothing matches, before the test
            // instance is created.
            Type classType = ReflexionTestHelper.GetTestClassTypes().First(item => item.Name.Equals(className));
            var method = ReflexionTestHelper.GetTestClassMethodes(new System.Collections.Generic.List<Type> { classType }).First(item => item.Name.Equals(methodName));
            this.unitTestBaseEnCours = (UnitTestBase)Activator.CreateInstance(classType);
            // Convert.ToInt32 throws FormatException on non-numeric text, and this happens outside
            // the try block, so it is not added to the report.
            this.unitTestBaseEnCours.UnitTestDuration = Convert.ToInt32(this.UnitTestDuration);
            this.unitTestBaseEnCours.MethodNameToExecute = methodName;
            this.unitTestBaseEnCours.TestCompleted += this.TestDone;
            this.unitTestBaseEnCours.TestSuitCompleted += this.TestSuitDone;

            if (!string.IsNullOrEmpty(this.UnitTestParameters))
            {
                string[] parameters;
                this.unitTestBaseEnCours.Parameters = new System.Collections.Generic.Dictionary<string, string>();
                // Parses the lookup format back: "a=1;b=2;" gives keys a and b, and the trailing
                // empty segment has no '=' so it is skipped. A key given twice makes
                // Dictionary.Add throw.
                foreach (string parameter in this.UnitTestParameters.Split(';'))
                {
                    if (parameter.Contains('='))
                    {
                        parameters = parameter.Split('=');
                        this.unitTestBaseEnCours.Parameters.Add(parameters[0], parameters[1]);
                    }
                }
            }

            // Both are cleared before each run, so the summary's result flag and report text
            // describe only this run.
            this.exceptionEnCours = null;
            this.InformationResult = string.Empty;

            try
            {
                // The wait status is turned off either in the catch block or by TestSuitDone when
                // the suite completes.
                Wait.EnableWaitStatus();

                this.unitTestBaseEnCours.InitTestsSuit();
                UILoadTestHelper.ExecuteUnitTest(this.unitTestBaseEnCours, method.Name);
            }
            catch (System.Exception ex)
            {
                this.exceptionEnCours = ex;
                Wait.DisableWaitStatus();
                // The exception is kept for TestSuitDone and also written to the report at once.
                this.InformationResult += string.Format(CultureInfo.CurrentCulture, "\r\n___________________________________\r\n\r\n[Exception.Message]\r\n{0}\r\n\r\n[Exception.StackTrace]\r\n{1}\r\n\r\n[Exception.InnerException]\r\n{2}", ex.Message, ex.StackTrace, ex.InnerException);
            }
        }

        private void TestDone()
        {
            // Adds one line per completed test, with the execution counter and the suite
            // stopwatch's elapsed milliseconds at that point.
            this.InformationResult += string.Format("test n°{0} : {1} ms\r\n", this.unitTestBaseEnCours.NombreExecutionsTestEnCours, this.unitTestBaseEnCours.TestsSuitChrono.ElapsedMilliseconds);
        }

        private void TestSuitDone()
        {
            Wait.DisableWaitStatus();
            // Résultat prints True only when Execute caught no exception, and the end time is
            // taken when this callback runs.
            this.InformationResult += string.Format(CultureInfo.CurrentCulture, "\r\n[{0}.{1}()]\r\n___________________________________\r\n\r\nRésultat : {2}\r\n\r\nLogin : {3}\r\nUserId : {4}\r\nDomainId : {5}\r\n\r\nDébut : {6}\r\nFin   : {7}\r\nTemps : {8}\r\nNombre d'exécutions : {9}\r\nAutres informations : \r\n{10}\r\n", this.unitTestBaseEnCours.GetType(), this.unitTestBaseEnCours.MethodNameToExecute, this.exceptionEnCours == null, ClientContext.Current.AuthenticatedUser.Login, this.unitTestBaseEnCours.CurrentUserId, ClientContext.Current.DomainId, this.unitTestBaseEnCours.StartDateTime, DateTime.Now, this.unitTestBaseEnCours.TestsSuitChrono.ElapsedMilliseconds, this.unitTestBaseEnCours.NombreExecutionsTestEnCours, string.Join("\r\n", this.unitTestBaseEnCours.Informations.ToArray()));

            if (this.exceptionEnCours != null)
                this.InformationResult += string.Format(CultureInfo.CurrentCulture, "\r\n___________________________________\r\n\r\n[Exception.Message]\r\n{0}\r\n\r\n[Exception.StackTrace]\r\n{1}\r\n\r\n[Exception.InnerException]\r\n{2}", this.exceptionEnCours.Message, this.exceptionEnCours.StackTrace, this.exceptionEnCours.InnerException);
        }

        private void LoadTestsMethodLookupModule_initalize(object sender, InitializeLookupModuleEventArgs<ClassType> e)
        {
            // Hands the chosen class name to the method lookup when it initialises.
            e.Params.Name = this.GetValue(LoadTestsLauncherModule.ClassLookupProperty);
        }

        public string ClassLookup
        {
            get { return this.GetValue(ClassLookupProperty); }
            set { this.SetValue(ClassLookupProperty, value); }
        }

        public string MethodLookup
        {
            get { return this.GetValue(MethodLookupProperty); }
            set { this.SetValue(MethodLookupProperty, value); }
        }

        public string UnitTestParameters
        {
            get { return this.GetValue(UnitTestParametersProperty); }
            set { this.SetValue(UnitTestParametersProperty, value); }
        }

        public string InformationResult
        {
            get { return this.GetValue(InformationResultProperty); }
            set { this.SetValue(InformationResultProperty, value); }
        }

        public string UnitTestDuration
        {
            get { return this.GetValue(UnitTestDurationProperty); }
            set { this.SetValue(UnitTestDurationProperty, value); }
        }
    }
}
