// Stand-in for the property-grid part of the library that src/Window1.xaml names.
namespace MindFusion.UI.Wpf
{
	/// <summary>
	/// How a PropertyGrid arranges its rows.
	/// </summary>
	public enum PropertyDisplayType
	{
		/// <summary>
		/// In sections titled by each property's category.
		/// </summary>
		Categorized
	}
}
