// Stand-in for the docking library that src/Window1.xaml names: a group of tool panels.
namespace MindFusion.UI.Wpf
{
	using System.Windows.Controls;

	/// <summary>
	/// A group of tool panels in the dock control, each DockItem a tab.
	/// </summary>
	public class DockWindow : TabControl
	{
	}
}
