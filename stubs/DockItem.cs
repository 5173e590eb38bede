// Stand-in for the docking library that src/Window1.xaml names: a panel of the dock control.
namespace MindFusion.UI.Wpf
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using System.Windows.Media;

	/// <summary>
	/// A panel shown as a tab of its group. Its tab shows the Icon, the Header and a close button,
	/// which sends ApplicationCommands.Close with the item as parameter to the dock control.
	/// </summary>
	public class DockItem : TabItem
	{
		#region Dependency properties

		public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
			"Icon", typeof(ImageSource), typeof(DockItem));

		#endregion

		#region Constructor

		public DockItem()
		{
			RelativeSource self = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(DockItem), 1);

			FrameworkElementFactory icon = new FrameworkElementFactory(typeof(Image));
			icon.SetBinding(Image.SourceProperty, new Binding("Icon") { RelativeSource = self });
			FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
			text.SetBinding(TextBlock.TextProperty, new Binding());
			FrameworkElementFactory close = new FrameworkElementFactory(typeof(Button));
			close.SetValue(Button.ContentProperty, "x");
			close.SetValue(Button.MarginProperty, new Thickness(4, 0, 0, 0));
			close.SetValue(Button.CommandProperty, ApplicationCommands.Close);
			close.SetBinding(Button.CommandParameterProperty, new Binding() { RelativeSource = self });

			FrameworkElementFactory header = new FrameworkElementFactory(typeof(StackPanel));
			header.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
			header.AppendChild(icon);
			header.AppendChild(text);
			header.AppendChild(close);
			this.HeaderTemplate = new DataTemplate() { VisualTree = header };
		}

		#endregion

		#region Properties

		/// <summary>
		/// What the dock control's layout files, and its users, identify the item by.
		/// </summary>
		public string Id { get; set; }

		public ImageSource Icon
		{
			get { return (ImageSource)this.GetValue(IconProperty); }
			set { this.SetValue(IconProperty, value); }
		}

		#endregion
	}
}
