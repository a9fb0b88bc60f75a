namespace Lanlavik.Windows.Controls.Lookups.Internal
{
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Input;
	using Lanlavik.Data;
	using Lanlavik.Data.Query;
	using Lanlavik.Data.Query.Internal;
	using Diagnostics;
	using Windows.Lookups;
	using Windows.Lookups.Internal;

		
	/// <summary>
	///		Classe statique de trace pour le contrôle des lookups
	/// </summary>
	/// <remarks>
	///		NE JAMAIS EFFECTUER UNE ACTION SUSCEPTIBLE DE DÉCLENCHER UNE EXCEPTION DANS CETTE CLASSE
	/// </remarks>
	public static class TraceLookup
	{
		/// <summary>
		/// Shared by every lookup control in the process. Each entry and each Begin/End indentation
		/// level goes through this one instance.
		/// </summary>
		private static TraceHelper _traceHelper;

		/// <summary>
		///		Contient la valeur qui active ou désactive la trace
		/// </summary>
		private static bool _isActive;

		/// <summary>
		/// Zero by default, so every group is recorded once IsActive is set, and parameter contents
		/// stay hidden.
		/// </summary>
		private static TraceLookupOptions _options;

		/// <summary>
		///		Constructeur statique : enregistre les descripteurs utilisés par la trace
		/// </summary>
		/// <remarks>
		///		EN CAS DE MODIFICATION DE CETTE CLASSE, NE PAS OUBLIER DE METTRE À JOUR LA CLASSE 'Lanlavik.Controls.Lookups.Trace'
		/// </remarks>
		[SuppressMessage("Lanlavik.Style", "GT0142:ForbiddenCallCheck")]
		[SuppressMessage("Lanlavik.Style", "GT0030:AvoidUsingStaticConstructor", Justification = "Code existant")]
		static TraceLookup()
		{
			// Tracing starts switched off. Until IsActive is set, no entry method formats or
			// describes anything.
			_isActive = false;

			// Built before the descriptors are registered. The descriptor lambdas receive their
			// helper as an argument and do not capture this field.
			_traceHelper = new TraceHelper("ZALNETRO.Lookup");

			// Registering
			TraceHelper.RegisterDescriptor(
				typeof(ILookupModule),
				(anObject, traceHelper) =>
				{
					// The cast relies on the helper calling this descriptor only for ILookupModule
					// instances. The class remarks ask that nothing here throw.
					var lookup = (ILookupModule) anObject;

					// The current kind is described through the helper, so its text comes from the
					// LookupKindBase descriptor below, in the form "Id(TypeName)".
					return string.Format(
						CultureInfo.CurrentCulture,
						"LookupKind.Id={0}",
						traceHelper.ToDescriptionWithContents(lookup.CurrentKind));
				});

			// Registering
			TraceHelper.RegisterDescriptor(
				typeof(Lanlavik.Windows.Lookups.LookupKindBase),
				(anObject, traceHelper) =>
				{
					var lookup = (Lanlavik.Windows.Lookups.LookupKindBase) anObject;

					return string.Format(
						CultureInfo.CurrentCulture,
						"{0}({1})",
						lookup.Id,
						lookup.GetType().Name);
				});

			// Registering
			TraceHelper.RegisterDescriptor(
				typeof(LookupManagerBase),
				(anObject, traceHelper) =>
				{
					var lookup = (LookupManagerBase) anObject;

					// Kind and Control are described with contents through the registered
					// LookupKindBase and FrameworkElement descriptors, which gives one line such
					// as "LookupKind.Id=X(KindType), Control=Name=MyLookup".
					return string.Format(
						CultureInfo.CurrentCulture,
						"LookupKind.Id={0}, Control={1}",
						traceHelper.ToDescriptionWithContents(lookup.Kind),
						traceHelper.ToDescriptionWithContents(lookup.Control));
				});

			// Registering
			TraceHelper.RegisterDescriptor(
				typeof(BindingBehavior),
				(anObject, traceHelper) =>
				{
					var lookup = (BindingBehavior) anObject;

					// Only the type name is written, so two behaviours of the same type look the
					// same in the trace.
					return string.Format(
						CultureInfo.CurrentCulture,
						"{0}",
						lookup.GetType().Name);
				});

			// Registering
			// Déclaration de du contenu pour les objets de type FrameworkElement
			// pour le contrôle Lookup
			TraceHelper.RegisterDescriptor(
				typeof(FrameworkElement),
				(anObject, traceHelper) =>
				{
					// Registered for FrameworkElement, so it applies to any control passed as a
					// sender or shown as LookupManagerBase.Control, unless a more specific
					// descriptor is chosen for the type.
					var frameworkElement = (FrameworkElement) anObject;

					// Fallback order is Name, then Uid, then the type name, so an element always
					// gets a non-empty description even when both Name and Uid are empty.
					if (!string.IsNullOrEmpty(frameworkElement.Name))
					{
						return string.Format(
							CultureInfo.CurrentCulture,
							"Name={0}",
							frameworkElement.Name);
					}

					if (!string.IsNullOrEmpty(frameworkElement.Uid))
					{
						return string.Format(
							CultureInfo.CurrentCulture,
							"Uid={0}",
							frameworkElement.Uid);
					}

					return string.Format(
						CultureInfo.CurrentCulture,
						"TypeName={0}",
						frameworkElement.GetType().Name);
				});

			// Registering
			TraceHelper.RegisterDescriptor(
				typeof(QueryFilterParams),
				(anObject, traceHelper) =>
				{
					var queryFilterParams = (QueryFilterParams) anObject;

					// Criteria and Paths go through ToDescription, so whether their contents
					// appear depends on ShowParametersContents. CountMax and Operator are always
					// written as plain values.
					return string.Format(
						CultureInfo.CurrentCulture,
						"Criteria={0},CountMax={1},Operator={2},Paths={3}",
						traceHelper.ToDescription(queryFilterParams.Criteria),
						queryFilterParams.CountMax,
						queryFilterParams.Operator,
						traceHelper.ToDescription(queryFilterParams.Paths));
				});

			// Registering
			TraceHelper.RegisterDescriptor(
				typeof(QuerySearchParams),
				(anObject, traceHelper) =>
				{
					var querySearch = (QuerySearchParams) anObject;

					// Formatted like the filter descriptor, with Orientation and StartItem added.
					// StartItem goes through the helper and can be empty when no start item is
					// set.
					return string.Format(
						CultureInfo.CurrentCulture,
						"Criteria={0},Orientation={1},Operator={2},Paths={3},StartItem={4}",
						traceHelper.ToDescription(querySearch.Criteria),
						querySearch.Orientation,
						querySearch.Operator,
						traceHelper.ToDescription(querySearch.Paths),
						traceHelper.ToDescription(querySearch.StartItem));
				});
		}

		/// <summary>
		///		Active ou désactive la trace
		/// </summary>
		/// <value><c>true</c> = activation, <c>false</c> ou non défini = désactivation</value>
		public static bool IsActive
		{
			get { return _isActive; }
			set { _isActive = value; }
		}

		/// <summary>
		/// Group filter for the internal trace methods. Step, StepBegin and StepEnd never consult
		/// it and depend only on IsActive.
		/// </summary>
		public static TraceLookupOptions Options
		{
			get { return _options; }
			set
			{
				// Stored before the helper flag is updated, so a getter read during the update
				// already sees the new options.
				_options = value;

				// Derived again on every assignment, so the helper's ShowParametersContents always
				// follows the last Options value. Setting Options to a value without this flag
				// switches contents display off, even if it was on before.
				_traceHelper.ShowParametersContents = (_options & TraceLookupOptions.ShowParametersContents)
				                                      == TraceLookupOptions.ShowParametersContents;
			}
		}

		/// <summary>
		/// The flags tested here all read "NoTraceFor...", so a set flag means "do not record this
		/// group". The boolean is inverted to match that meaning, and callers AND it with IsActive.
		/// </summary>
		private static bool CheckAllowedOptions(TraceLookupOptions checkedOptions)
		{
			// Returns true when at least one flag of checkedOptions is missing from Options, so
			// the trace is allowed unless every flag passed is set. With Options =
			// NoTraceForPlugins, checking NoTraceForPlugins gives false (suppressed) and checking
			// NoTraceForSelectionProcess gives true (recorded). Passing zero always gives false,
			// because zero AND anything equals zero.
			return !(((checkedOptions & Options) == checkedOptions));
		}

		#region Private methods

		/// <summary>
		///		Ajoute une ligne dans la trace pour l'exécution d'une méthode
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		/// <param name="method">Nom de la méthode (désignation fonctionnelle)</param>
		/// <param name="format">Format du contenu du paramètre</param>
		/// <param name="parameters">Argument de la méthode</param>
		private static void Trace(object sender, string method, string format, params object[] parameters)
		{
			// A single line that does not change the indentation depth.
			Trace(sender, TraceAppendLineMode.InLine, method, format, parameters);
		}

		/// <summary>
		///		Ajoute une ligne dans la trace pour l'exécution d'une méthode
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		/// <param name="mode">Permet de préciser si la ligne ajoutée est un début ou une fin de méthode</param>
		/// <param name="method">Nom de la méthode (désignation fonctionnelle)</param>
		/// <param name="format">Format du contenu du paramètre</param>
		/// <param name="parameters">Argument de la méthode</param>
		private static void Trace(object sender, TraceAppendLineMode mode, string method, string format, params object[] parameters)
		{
			// Formatting of the arguments uses the invariant culture, while the descriptors use
			// the current culture. Numbers inside a description can therefore follow the user's
			// locale, while the surrounding text does not. A format with stray braces would throw
			// here.
			var argument = string.Format(CultureInfo.InvariantCulture, format, parameters);

			var parameter = new TraceParameter
			{
				Sender = sender,
				Mode = mode,
				CallName = method,
				CallType = CallType.Method,
				Argument = argument
			};

			_traceHelper.AppendLine(parameter);
		}

		/// <summary>
		///		Ajoute une ligne dans la trace pour l'exécution d'une méthode
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		/// <param name="method">Nom de la méthode (désignation fonctionnelle)</param>
		private static void Trace(object sender, string method)
		{
			// A single line with no argument text, at the current depth.
			Trace(sender, TraceAppendLineMode.InLine, method);
		}

		/// <summary>
		///		Ajoute une ligne dans la trace pour l'exécution d'une méthode
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		/// <param name="mode">Permet de préciser si la ligne ajoutée est un début ou une fin de méthode</param>
		/// <param name="method">Nom de la méthode (désignation fonctionnelle)</param>
		private static void Trace(object sender, TraceAppendLineMode mode, string method)
		{
			var parameter = new TraceParameter
			{
				Sender = sender,
				Mode = mode,
				CallName = method,
				CallType = CallType.Method
			};

			// Every Begin mode raises the depth and every End mode lowers it. A Begin without its
			// matching End leaves all later lines shifted one level in.
			_traceHelper.AppendLine(parameter);
		}

		#endregion
		
		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'LoadItems'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void LoadItems_Begin(object sender, bool callInitialize, QueryParamsBase queryParams)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				// The description of queryParams is computed only inside the guard, so
				// ToDescription costs nothing while tracing is off. The End counterpart uses the
				// same guard so that the pair stays balanced.
				Trace(sender, TraceAppendLineMode.Begin, "LoadItems", "callInitialize := '{0}', filterParams := '{1}'",
				      callInitialize,
				      _traceHelper.ToDescription(queryParams));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'LoadItems'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void LoadItems_End(object sender, bool callInitialize, QueryParamsBase queryParams)
		{
			// Must be checked against the same option as LoadItems_Begin. If Options changes
			// between the two calls, only one of the pair is written and the indentation drifts.
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, TraceAppendLineMode.End, "LoadItems", "callInitialize := '{0}', filterParams := '{1}'",
				      callInitialize,
				      _traceHelper.ToDescription(queryParams));
			}
		}
		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CallInitialize'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CallInitialize_Begin(object sender, InitializeTrigger trigger)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, TraceAppendLineMode.Begin, "CallInitialize", "trigger := '{0}'", trigger);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CallInitialize'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CallInitialize_End(object sender, InitializeTrigger trigger)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, TraceAppendLineMode.End, "CallInitialize", "trigger := '{0}'", trigger);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CreateInitializeParams'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CreateInitializeParams(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, "CreateInitializeParams");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'Initialize'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void Initialize(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, "Initialize");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'KeyToItem'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void KeyToItem_Begin(object sender, object key)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				// The call name written is "KeyToEntity", not "KeyToItem". Searching the trace for
				// KeyToItem will not find this entry.
				Trace(sender, TraceAppendLineMode.Begin, "KeyToEntity", "key := '{0}'", _traceHelper.ToDescription(key));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'KeyToItem'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void KeyToItem_End(object sender, object key)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				// Must match KeyToItem_Begin, both in the option checked and in the call name,
				// "KeyToEntity".
				Trace(sender, TraceAppendLineMode.End, "KeyToEntity", "key := '{0}'", _traceHelper.ToDescription(key));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'UnknownValueToNewEntity'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void UnknownValueToNewEntity(object sender, string text)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, "UnknownValueToNewEntity", "text := '{0}'", _traceHelper.ToDescription(text));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'SaveNewEntity'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void SaveNewEntity(object sender, object item)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, "SaveNewEntity", "item := '{0}'", _traceHelper.ToDescription(item));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'TextToView'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void TextToView_Begin(object sender, string text)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, TraceAppendLineMode.Begin, "TextToView", "text := '{0}'", _traceHelper.ToDescription(text));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'TextToView'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void TextToView_End(object sender, string text)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, TraceAppendLineMode.End, "TextToView", "text := '{0}'", _traceHelper.ToDescription(text));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'ClearFilters'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void ClearFilters_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, TraceAppendLineMode.Begin, "ClearFilters");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'ClearFilters'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void ClearFilters_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, TraceAppendLineMode.End, "ClearFilters");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CreateParams'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CreateParams(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, "CreateParams");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'ThrowBusinessResultInternal'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void ThrowBusinessResultInternal(object sender, BusinessResult br)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, "ThrowBusinessResultInternal", "br := '{0}'", _traceHelper.ToDescription(br));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'KeyToEntity'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void KeyToEntity(object sender, object key)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForBaseLookupMethod))
			{
				Trace(sender, "KeyToEntity", "key := '{0}'", _traceHelper.ToDescription(key));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'ViewToText'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void ViewToText(object sender, object view)
		{
			// ViewToText and ViewToLongText share their own option, so they can be silenced
			// separately from the base lookup methods.
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForViewToText))
			{
				Trace(sender, "ViewToText", "view := '{0}'", _traceHelper.ToDescription(view));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'ViewToLongText'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void ViewToLongText(object sender, object view)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForViewToText))
			{
				Trace(sender, "ViewToLongText", "view := '{0}'", _traceHelper.ToDescription(view));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'EntityToKey'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void EntityToKey(object sender, object item)
		{
			// EntityToKey has its own option, separate from KeyToEntity, which is governed by
			// NoTraceForBaseLookupMethod.
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForEntityToKey))
			{
				Trace(sender, "EntityToKey", "item := '{0}'", _traceHelper.ToDescription(item));
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour l'événement 'Search'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void Search_Begin(object sender, QuerySearchParams param, bool withAutocompletion)
		{
			// Search and Filter are grouped under the plugins option. Silencing it hides both
			// Begin and End.
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForPlugins))
			{
				// withAutocompletion is written as a bool formatted with the invariant culture,
				// which gives "True" or "False".
				Trace(sender, TraceAppendLineMode.Begin, "Search", "param := '{0}', withAutocompletion := '{1}'",
				      _traceHelper.ToDescription(param), withAutocompletion);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour l'événement 'Search'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void Search_End(object sender, QuerySearchParams param, bool withAutocompletion)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForPlugins))
			{
				Trace(sender, TraceAppendLineMode.End, "Search", "param := '{0}', withAutocompletion := '{1}'",
				      _traceHelper.ToDescription(param), withAutocompletion);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour l'événement 'Filter'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void Filter_Begin(object sender, QueryFilterParams param, bool withAutocompletion)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForPlugins))
			{
				Trace(sender, TraceAppendLineMode.Begin, "Filter", "param := '{0}', withAutocompletion := '{1}'",
				      _traceHelper.ToDescription(param), withAutocompletion);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour l'événement 'Filter'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void Filter_End(object sender, QueryFilterParams param, bool withAutocompletion)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForPlugins))
			{
				Trace(sender, TraceAppendLineMode.End, "Filter", "param := '{0}', withAutocompletion := '{1}'",
				      _traceHelper.ToDescription(param), withAutocompletion);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'AllowUpdateSource'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void AllowUpdateSource(object sender)
		{
			// All commit, cancel, keyboard, focus and mouse entries from here to the end share
			// NoTraceForSelectionProcess, so one flag silences the whole selection flow.
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, "AllowUpdateSource");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'BeforeUpdateSource'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void BeforeUpdateSource_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				// The Begin/End marker is part of the call name itself. The mode still sets the
				// indentation.
				Trace(sender, TraceAppendLineMode.Begin, "BeforeUpdateSource_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'BeforeUpdateSource'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void BeforeUpdateSource_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "BeforeUpdateSource_- End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'AfterUpdateSource'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void AfterUpdateSource(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, "AfterUpdateSource");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'UpdateSourceOfFrameworkElement'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void UpdateSourceOfFrameworkElement_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "UpdateSourceOfFrameworkElement_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'UpdateSourceOfFrameworkElement'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void UpdateSourceOfFrameworkElement_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "UpdateSourceOfFrameworkElement_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommiting'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommiting(object sender)
		{
			// This is a flat line with no depth change, unlike OnCommiting_Begin and
			// OnCommiting_End, which open and close a level.
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, "OnCommiting");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommiting'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommiting_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "OnCommiting_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommiting'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommiting_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnCommiting_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommited'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommited(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, "OnCommited");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommited'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommited_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "OnCommited_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommited'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommited_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnCommited_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CommitWithEditModeButWithoutUpdateSource'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CommitWithEditModeButWithoutUpdateSource_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "CommitWithEditModeButWithoutUpdateSource_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CommitWithEditModeButWithoutUpdateSource'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CommitWithEditModeButWithoutUpdateSource_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "CommitWithEditModeButWithoutUpdateSource_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CommitNewSelectedRow'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CommitNewSelectedRow_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "CommitNewSelectedRow_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CommitNewSelectedRow'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CommitNewSelectedRow_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "CommitNewSelectedRow_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'Commit'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void Commit_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "Commit_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'Commit'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void Commit_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "Commit_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommitSelectionExecuted'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommitSelectionExecuted(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, "OnCommitSelectionExecuted");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CloseAndCommitLookup'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CloseAndCommitLookup_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "CloseAndCommitLookup_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'CloseAndCommitLookup'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void CloseAndCommitLookup_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "CloseAndCommitLookup_-_End");
			}
		}
		
		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'BeforeCancel'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void BeforeCancel_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "BeforeCancel_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'BeforeCancel'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void BeforeCancel_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "BeforeCancel_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'AfterCancel'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void AfterCancel_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "AfterCancel_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'AfterCancel'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void AfterCancel_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "AfterCancel_-_End");
			}
		}
		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCancel'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCancel_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "OnCancel_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCancel'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCancel_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnCancel_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewKeyDown'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewKeyDown_Begin(object sender, Key key)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				// The key enum is formatted through the invariant culture, so the entry shows the
				// Key member name, for example "Key=Enter".
				Trace(sender, TraceAppendLineMode.Begin, "OnPreviewKeyDown_-_Begin", "Key={0}", key);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewKeyDown'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewKeyDown_End(object sender, Key key)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnPreviewKeyDown_-_End", "Key={0}", key);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnKeyDown'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnKeyDown_Begin(object sender, Key key)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "OnKeyDown_-_Begin", "Key={0}", key);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnKeyDown'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnKeyDown_End(object sender, Key key)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnKeyDown_-_End", "Key={0}", key);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewTabKeyDown'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewTabKeyDown_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "OnPreviewTabKeyDown_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewTabKeyDown'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewTabKeyDown_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnPreviewTabKeyDown_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewLostKeyboardFocus'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewLostKeyboardFocus_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "OnPreviewLostKeyboardFocus_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewLostKeyboardFocus'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewLostKeyboardFocus_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnPreviewLostKeyboardFocus_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewGotKeyboardFocus'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewGotKeyboardFocus_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.Begin, "OnPreviewGotKeyboardFocus_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewGotKeyboardFocus'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewGotKeyboardFocus_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnPreviewGotKeyboardFocus_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommandPreviewExecuted'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommandPreviewExecuted_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				// The name written is "OnPreviewCommandExecuted", which differs from the method
				// name. Searches on the trace must use the written form.
				Trace(sender, TraceAppendLineMode.Begin, "OnPreviewCommandExecuted_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnCommandPreviewExecuted'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnCommandPreviewExecuted_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{
				Trace(sender, TraceAppendLineMode.End, "OnPreviewCommandExecuted_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewMouseLeftButtonUp'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewMouseLeftButtonUp_Begin(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{				
				Trace(sender, TraceAppendLineMode.Begin, "OnPreviewMouseLeftButtonUp_-_Begin");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode 'OnPreviewMouseLeftButtonUp'
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		internal static void OnPreviewMouseLeftButtonUp_End(object sender)
		{
			if (IsActive && CheckAllowedOptions(TraceLookupOptions.NoTraceForSelectionProcess))
			{				
				Trace(sender, TraceAppendLineMode.End, "OnPreviewMouseLeftButtonUp_-_End");
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode courante
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		/// <param name="StepDescription">Description de l'étape dont l'exécution démarre</param>
		public static void Step(object sender, string StepDescription)
		{
			// Always written while IsActive is true, whatever the Options flags. StepDescription
			// becomes the call name, with no argument text.
			if (IsActive)
			{
				Trace(sender, TraceAppendLineMode.InLine, StepDescription);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode courante
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		/// <param name="StepDescription">Description de l'étape dont l'exécution démarre</param>
		public static void StepBegin(object sender, string StepDescription)
		{
			if (IsActive)
			{
				// Opens a level that only StepEnd closes. Callers must pair them on every path,
				// including early returns.
				Trace(sender, TraceAppendLineMode.Begin, StepDescription);
			}
		}

		/// <summary>
		///		Ajoute la description (valeur du paramètre) dans la trace
		///	    pour la méthode courante
		/// </summary>
		/// <param name="sender">Objet qui envoie l'information</param>
		/// <param name="StepDescription">Description de l'étape dont l'exécution démarre</param>
		public static void StepEnd(object sender, string StepDescription)
		{
			if (IsActive)
			{
				// Closes the level opened by StepBegin. It is not tied to any option, so it never
				// stays unwritten while StepBegin was written, provided IsActive does not change
				// in between.
				Trace(sender, TraceAppendLineMode.End, StepDescription);
			}
		}
	}
}
