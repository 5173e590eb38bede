// Stand-in for the docking library that src/Window1.xaml names: the dock control itself. It lays
// its groups out side by side in a grid; it has no dragging, floating or auto-hide.
namespace MindFusion.UI.Wpf
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Xml.Linq;

	/// <summary>
	/// Holds groups (DockWindow, TabbedDocument) of DockItems in Items, closes an item on
	/// ApplicationCommands.Close and saves and loads its layout as XML.
	/// </summary>
	public class DockControl : ItemsControl
	{
		#region Constructor

		public DockControl()
		{
			this.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(UniformGrid)));
			this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Close, this.OnCloseItem));
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised by LoadFromXml for each item it restores, before the item is shown.
		/// </summary>
		public event EventHandler<ItemContentEventArgs> ItemLoading;

		#endregion

		#region GetAllDockItems

		/// <summary>
		/// Adds every DockItem of every group to the list.
		/// </summary>
		public void GetAllDockItems(List<DockItem> list)
		{
			foreach (ItemsControl group in this.Items)
			{
				list.AddRange(group.Items.OfType<DockItem>());
			}
		}

		#endregion

		#region SaveToXml

		/// <summary>
		/// Writes the groups in order, each under the name of its kind, with the Id and Header of
		/// each of its items.
		/// </summary>
		public void SaveToXml(string fileName)
		{
			XElement layout = new XElement("DockControl");
			foreach (ItemsControl group in this.Items)
			{
				XElement groupElement = new XElement(group.GetType().Name);
				foreach (DockItem item in group.Items)
				{
					groupElement.Add(new XElement("DockItem", new XAttribute("Id", item.Id), new XAttribute("Header", item.Header)));
				}

				layout.Add(groupElement);
			}

			layout.Save(fileName);
		}

		#endregion

		#region LoadFromXml

		/// <summary>
		/// Replaces the groups with those saved by SaveToXml. Each item comes back with its Id and
		/// Header and no content, and ItemLoading is raised for it before it is shown.
		/// </summary>
		public void LoadFromXml(string fileName)
		{
			XElement layout = XElement.Load(fileName);
			this.Items.Clear();
			foreach (XElement groupElement in layout.Elements())
			{
				TabControl group = groupElement.Name == "TabbedDocument" ? new TabbedDocument() : (TabControl)new DockWindow();
				foreach (XElement itemElement in groupElement.Elements())
				{
					DockItem item = new DockItem() { Id = (string)itemElement.Attribute("Id"), Header = (string)itemElement.Attribute("Header") };
					this.ItemLoading?.Invoke(this, new ItemContentEventArgs(item));
					group.Items.Add(item);
				}

				this.Items.Add(group);
			}
		}

		#endregion

		#region OnCloseItem

		/// <summary>
		/// Takes the item in the command's parameter out of its group, and a group left empty out
		/// of the dock control.
		/// </summary>
		private void OnCloseItem(object sender, ExecutedRoutedEventArgs e)
		{
			foreach (ItemsControl group in this.Items)
			{
				if (group.Items.Contains(e.Parameter))
				{
					group.Items.Remove(e.Parameter);
					if (group.Items.Count == 0)
					{
						this.Items.Remove(group);
					}

					return;
				}
			}
		}

		#endregion
	}
}
