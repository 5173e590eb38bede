// Stand-in for the property-grid part of the library that src/Window1.xaml names.
namespace MindFusion.UI.Wpf
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;

	/// <summary>
	/// Lists the public properties of SelectedObject, a row each with the name and the value as
	/// text, in sections by category. Editing a row's text and pressing Enter, or leaving the row,
	/// sets the property. The rows are built when the grid is loaded, so that they reflect every
	/// setting whatever the order it came in.
	/// </summary>
	public class PropertyGrid : UserControl
	{
		#region Constructor

		public PropertyGrid()
		{
			this.Loaded += (s, e) => this.BuildRows();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The text shown at the top of the grid.
		/// </summary>
		public string Header { get; set; }

		public object SelectedObject { get; set; }

		/// <summary>
		/// Categorized, the only arrangement.
		/// </summary>
		public PropertyDisplayType PropertyDisplayType { get; set; }

		public bool ShowReadOnlyProperties { get; set; }

		/// <summary>
		/// Properties of these types, or of types derived from them, are left out.
		/// </summary>
		public List<Type> FilterTypeList { get; set; } = new List<Type>();

		/// <summary>
		/// The brush behind each section's title; null is none.
		/// </summary>
		public Brush SectionBackground { get; set; }

		public Thickness SectionMargin { get; set; }

		#endregion

		#region BuildRows

		private void BuildRows()
		{
			IEnumerable<PropertyDescriptor> shown = TypeDescriptor.GetProperties(this.SelectedObject).Cast<PropertyDescriptor>()
				.Where(p => (this.ShowReadOnlyProperties || !p.IsReadOnly) && !this.FilterTypeList.Any(t => t.IsAssignableFrom(p.PropertyType)));

			StackPanel sections = new StackPanel();
			foreach (IGrouping<string, PropertyDescriptor> category in shown.OrderBy(p => p.DisplayName).GroupBy(p => p.Category).OrderBy(g => g.Key))
			{
				StackPanel section = new StackPanel() { Margin = this.SectionMargin };
				section.Children.Add(new Border()
				{
					Background = this.SectionBackground,
					Child = new TextBlock() { Text = category.Key, FontWeight = FontWeights.Bold, Margin = new Thickness(2) }
				});
				foreach (PropertyDescriptor descriptor in category)
				{
					section.Children.Add(this.CreateRow(descriptor));
				}

				sections.Children.Add(section);
			}

			DockPanel content = new DockPanel();
			TextBlock header = new TextBlock() { Text = this.Header, FontWeight = FontWeights.Bold, Margin = new Thickness(4) };
			DockPanel.SetDock(header, Dock.Top);
			content.Children.Add(header);
			content.Children.Add(new ScrollViewer() { Content = sections });
			this.Content = content;
		}

		#endregion

		#region CreateRow

		/// <summary>
		/// A row of the property's name and a text box with its value.
		/// </summary>
		private Grid CreateRow(PropertyDescriptor descriptor)
		{
			TextBox value = new TextBox()
			{
				Text = this.GetText(descriptor),
				IsReadOnly = descriptor.IsReadOnly,
				Tag = descriptor
			};
			value.KeyDown += (s, e) =>
			{
				if (e.Key == Key.Enter)
				{
					this.ApplyText(value);
				}
			};
			value.LostKeyboardFocus += (s, e) => this.ApplyText(value);
			Grid.SetColumn(value, 1);

			Grid row = new Grid();
			row.ColumnDefinitions.Add(new ColumnDefinition());
			row.ColumnDefinitions.Add(new ColumnDefinition());
			row.Children.Add(new TextBlock() { Text = descriptor.DisplayName, Margin = new Thickness(4, 2, 4, 2) });
			row.Children.Add(value);
			return row;
		}

		#endregion

		#region GetText

		private string GetText(PropertyDescriptor descriptor)
		{
			return descriptor.Converter.ConvertToString(descriptor.GetValue(this.SelectedObject));
		}

		#endregion

		#region ApplyText

		/// <summary>
		/// Converts a row's edited text and sets the property; text that does not convert leaves
		/// the property as it was. The row shows the property's value again either way.
		/// </summary>
		private void ApplyText(TextBox value)
		{
			PropertyDescriptor descriptor = (PropertyDescriptor)value.Tag;
			if (value.Text == this.GetText(descriptor))
			{
				return;
			}

			try
			{
				descriptor.SetValue(this.SelectedObject, descriptor.Converter.ConvertFromString(value.Text));
			}
			catch (Exception)
			{
			}

			value.Text = this.GetText(descriptor);
		}

		#endregion
	}
}
