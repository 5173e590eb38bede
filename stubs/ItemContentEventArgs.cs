// Stand-in for the docking library that src/Window1.xaml names: the data of DockControl.ItemLoading.
namespace MindFusion.UI.Wpf
{
	using System;

	/// <summary>
	/// Carries the item that the dock control is about to show.
	/// </summary>
	public class ItemContentEventArgs : EventArgs
	{
		#region Constructor

		public ItemContentEventArgs(DockItem item)
		{
			this.Item = item;
		}

		#endregion

		#region Properties

		public DockItem Item { get; private set; }

		#endregion
	}
}
