using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Automation;
using System.Windows.Automation.Peers;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Provides an item that displays wizard link's description
	/// </summary>
	public class WizardLink : ListBoxItem, ICommandSource
	{
		#region Variables

		/// <summary>
		/// Identifies the <see cref="Title"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty;

		/// <summary>
		/// Identifies the <see cref="Description"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DescriptionProperty;

		/// <summary>
		/// Identifies the <see cref="Command"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CommandProperty;

		/// <summary>
		/// Identifies the <see cref="CommandParameter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CommandParameterProperty;

		/// <summary>
		/// Identifies the <see cref="CommandTarget"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CommandTargetProperty;

		#endregion
		#region Construct

		static WizardLink()
		{
			// The default style key points at WizardLink, so the theme style for this type is used
			// instead of the ListBoxItem style.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardLink), new FrameworkPropertyMetadata(typeof(WizardLink)));
			// Properties are registered without default metadata, so each one starts as null.
			TitleProperty = DependencyProperty.Register("Title", typeof(String), typeof(WizardLink));

			DescriptionProperty = DependencyProperty.Register("Description", typeof(String), typeof(WizardLink));

			// Command, CommandParameter and CommandTarget back the ICommandSource members. This
			// class only stores them and does not execute the command itself.
			CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(WizardLink));

			CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(Object), typeof(WizardLink));

			CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(WizardLink));
		}
		#endregion
		#region Publics

		/// <summary>
		/// Gets or sets the title of the wizard link
		/// </summary>
		public String Title
		{
			// This is only a wrapper. Bindings, styles and templates set the dependency property
			// directly and skip this setter, so no logic may be added here.
			set
			{
				SetValue(TitleProperty, value);
			}
			get
			{
				return (String)GetValue(TitleProperty);
			}
		}

		/// <summary>
		/// Gets or sets the description of the wizard link
		/// </summary>
		public String Description
		{
			set
			{
				SetValue(DescriptionProperty, value);
			}
			get
			{
				return (String)GetValue(DescriptionProperty);
			}
		}

		/// <summary>
		/// Gets or sets the windows link command
		/// </summary>
		public ICommand Command
		{
			set
			{
				SetValue(CommandProperty, value);
			}
			get
			{
				return (ICommand)GetValue(CommandProperty);
			}
		}

		/// <summary>
		/// Gets or sets the command parameter
		/// </summary>
		public Object CommandParameter
		{
			set
			{
				SetValue(CommandParameterProperty, value);
			}
			get
			{
				return (Object)GetValue(CommandParameterProperty);
			}
		}
		
		/// <summary>
		/// Gets or sets the command target
		/// </summary>
		public IInputElement CommandTarget
		{
			set
			{
				SetValue(CommandTargetProperty, value);
			}
			get
			{
				return (IInputElement)GetValue(CommandTargetProperty);
			}
		}
		#endregion
    }
}
