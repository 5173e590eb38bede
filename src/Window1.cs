/*
 * Builds a demo window whose dock control holds panels named after development tool windows, with
 * all panel contents built in code. The constructor gives the docked items declared in markup
 * their content from GetContent. GetContent dispatches on a display name and assembles toolbars,
 * tree views, a property grid and a list view from shared brushes and images. Tree nodes carry
 * their icon kind in Tag, so SetTreeViewItemIcon can swap book icons as nodes expand and collapse.
 * Menu handlers save and load the layout through a file and recreate a panel when no dock item
 * with its Id is found. OnItemLoading fills in items that arrive without content.
 */
namespace MindFusion.UI.Wpf.Samples.CS.DockControl
{
	using System.Collections.Generic;
	using System.IO;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;

	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		#region Private variables

		/// <summary>
		/// Shared by every toolbar built here: the first brush paints the 1-pixel separators, the
		/// second the toolbar background. Each BitmapImage below is created once and reused as the
		/// Source of many Image controls.
		/// </summary>
		private Brush toolBarSeparateBrush = new SolidColorBrush(Color.FromArgb(255, 133, 145, 162));
		private Brush toolBarBackground = new SolidColorBrush(Color.FromArgb(255, 188, 199, 216));
		/// <summary>
		/// Relative URIs beginning with a slash resolve against the application's own resources, so
		/// each referenced file has to be part of the application under Resources.
		/// </summary>
		private BitmapImage openHS = new BitmapImage(new System.Uri("/Resources/openHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage saveHS = new BitmapImage(new System.Uri("/Resources/saveHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage cutHS = new BitmapImage(new System.Uri("/Resources/CutHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage copyHS = new BitmapImage(new System.Uri("/Resources/CopyHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage pasteHS = new BitmapImage(new System.Uri("/Resources/PasteHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage deleteHS = new BitmapImage(new System.Uri("/Resources/DeleteHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage printPreviewHS = new BitmapImage(new System.Uri("/Resources/PrintPreviewHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage mergeHS = new BitmapImage(new System.Uri("/Resources/MergeHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage help = new BitmapImage(new System.Uri("/Resources/Help.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage property = new BitmapImage(new System.Uri("/Resources/property.png", System.UriKind.RelativeOrAbsolute));

		/// <summary>
		/// bookopen, bookclosed and topic are the node icons chosen by SetTreeViewItemIcon, and
		/// backImage fills the banner of the tabbed document.
		/// </summary>
		private BitmapImage logo = new BitmapImage(new System.Uri("/Resources/logo.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage bookopen = new BitmapImage(new System.Uri("/Resources/bookopen.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage bookclosed = new BitmapImage(new System.Uri("/Resources/bookclosed.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage topic = new BitmapImage(new System.Uri("/Resources/topic.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage backImage = new BitmapImage(new System.Uri("/Resources/backImage.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage commentHS = new BitmapImage(new System.Uri("/Resources/CommentHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage documentHS = new BitmapImage(new System.Uri("/Resources/DocumentHS.png", System.UriKind.RelativeOrAbsolute));
		private BitmapImage sortHS = new BitmapImage(new System.Uri("/Resources/SortHS.png", System.UriKind.RelativeOrAbsolute));

		#endregion

		public Window1()
		{
			// Must run first, because it creates dockControl and the named dock items whose
			// Content is assigned below.
			this.InitializeComponent();

			// Each call builds a new element tree, since a WPF element can have only one visual
			// parent and the same panel may be requested again later by OnItemLoading or a menu
			// item.
			this.properties.Content = GetContent("Properties");
			this.solutionExplorer.Content = GetContent("Solution Explorer");
			this.tabbedDocument.Content = GetContent("Tabbed Document");
			this.errorList.Content = GetContent("Error List");
			this.pendingCheckins.Content = GetContent("Pending Checkins");
			this.findSymbolResults.Content = GetContent("Find Symbol Results");
			this.toolbox.Content = GetContent("Toolbox");

			// Items that reach OnItemLoading without content are filled by the same GetContent
			// builder used above.
			this.dockControl.ItemLoading += OnItemLoading;
		}

		#region OnItemLoading

		/// <summary>
		/// Fills an item's content only when it is null, so content already present is kept. The Id
		/// strings have no spaces while GetContent keys do, hence the explicit pairs; an Id not
		/// listed here leaves the content null.
		/// </summary>
		private void OnItemLoading(object sender, ItemContentEventArgs e)
		{
			if (e.Item.Content == null)
			{
				if (e.Item.Id == "TabbedDocument")
				{
					e.Item.Content = GetContent("Tabbed Document");
				}
				if (e.Item.Id == "Properties")
				{
					e.Item.Content = GetContent("Properties");
				}
				if (e.Item.Id == "SolutionExplorer")
				{
					e.Item.Content = GetContent("Solution Explorer");
				}
				if (e.Item.Id == "Toolbox")
				{
					e.Item.Content = GetContent("Toolbox");
				}
				if (e.Item.Id == "PendingCheckins")
				{
					e.Item.Content = GetContent("Pending Checkins");
				}
				if (e.Item.Id == "ErrorList")
				{
					e.Item.Content = GetContent("Error List");
				}
				if (e.Item.Id == "FindSymbolResults")
				{
					e.Item.Content = GetContent("Find Symbol Results");
				}
			}
		}

		#endregion

		#region FilterPropertyGrid

		/// <summary>
		/// Builds a fresh list of framework types on each call; GetContent assigns it to
		/// FilterTypeList of the grid that shows dockControl, so this list is where the set of
		/// filtered property types is changed.
		/// </summary>
		private List<System.Type> FilterPropertyGrid(PropertyGrid grid)
		{
			return new List<System.Type>
			{
				typeof(System.Windows.Style),
				typeof(System.Windows.Input.CommandBindingCollection),
				typeof(System.Windows.TriggerActionCollection),
				typeof(System.Windows.TriggerCollection),
				typeof(System.Windows.Controls.ControlTemplate),
				typeof(System.Windows.DataTemplate),
				typeof(System.Windows.Controls.ItemsPanelTemplate),
				typeof(System.Windows.Media.Transform),
				typeof(System.Windows.Markup.XmlLanguage),
				typeof(System.Windows.Input.InputBinding),
				typeof(System.Windows.Input.InputBindingCollection),
				typeof(System.Windows.Controls.GroupStyle),
				typeof(System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.GroupStyle>),
				typeof(System.Windows.ResourceDictionary),
				typeof(System.Windows.DependencyObjectType),
				typeof(System.Windows.Threading.Dispatcher),
				typeof(System.Windows.Data.BindingGroup),
				typeof(System.Windows.Controls.StyleSelector),
				typeof(System.Windows.Controls.GroupStyleSelector),
				typeof(System.Windows.Controls.DataTemplateSelector),
				typeof(System.Windows.Controls.ContextMenu),
				typeof(System.Windows.Media.Effects.BitmapEffect),
				typeof(System.Windows.Media.Effects.BitmapEffectInput),
				typeof(System.Windows.Input.Cursor),
				typeof(System.Windows.Media.Geometry),
				typeof(System.Windows.Input.InputScope),
				typeof(System.Windows.Media.Effects.Effect)
			};
		}

		#endregion

		#region CreateTreeView

		/// <summary>
		/// Creates a borderless tree with 2-pixel padding; with hideScrollBar its scroll bars are
		/// hidden once its template exists.
		/// </summary>
		private TreeView CreateTreeView(bool hideScrollBar)
		{
			TreeView treeView = new TreeView();
			treeView.Padding = new Thickness(2);
			treeView.Margin = new Thickness(0, 0, 0, 0);
			treeView.BorderThickness = new Thickness(0);

			if (hideScrollBar)
			{
				// The lookup waits for Loaded because template parts such as the inner
				// ScrollViewer exist only after the template is applied. Hidden keeps the content
				// scrollable but draws no bars. If the template has no part with this name,
				// FindName returns null and the bars are left as they are.
				treeView.Loaded += 	new RoutedEventHandler((ss, ee) =>
				{
					TreeView tree = ss as TreeView;
					ScrollViewer scroll = tree.Template.FindName("_tv_scrollviewer_", tree) as ScrollViewer;
					if (scroll != null)
					{
						scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
						scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
					}
				});
			}

			return treeView;
		}

		#endregion

		#region AddTreeViewItem

		/// <summary>
		/// Shorthand for a node without a checkbox.
		/// </summary>
		private void AddTreeViewItem(ItemsControl itemsControl, string header, string iconType)
		{
			AddTreeViewItem(itemsControl, header, iconType, false);
		}

		/// <summary>
		/// Builds a tree node whose header is a horizontal StackPanel of an optional checkbox, an
		/// icon and a text. The iconType string is stored in Tag and read back by
		/// SetTreeViewItemIcon. With "noIcon", the text goes first instead of last.
		/// </summary>
		private void AddTreeViewItem(ItemsControl itemsControl, string header, string iconType, bool withCheckBox)
		{
			// Header children in order are the checkbox border (if any), the icon border and the
			// text; for noIcon the text moves to index 0. SetTreeViewItemIcon relies on this exact
			// order to find the icon.
			StackPanel stackPanel = new StackPanel();
			stackPanel.Orientation = Orientation.Horizontal;

			// checkBox
			if (withCheckBox)
			{
				Border checkBoxBorder = new Border();
				checkBoxBorder.Background = Brushes.White;
				checkBoxBorder.Margin = new Thickness(-1, 0, 0, 0);
				CheckBox checkBox = new CheckBox();
				checkBox.Margin = new Thickness(0, 0, 4, 0);
				checkBox.VerticalAlignment = VerticalAlignment.Center;
				checkBox.Padding = new Thickness(0);
				checkBoxBorder.Child = checkBox;
				stackPanel.Children.Add(checkBoxBorder);
			}

			// icon
			Border iconBorder = new Border();
			iconBorder.Background = Brushes.White;
			iconBorder.Margin = new Thickness(0, 0, 0, 0); 
			Image icon = new Image();
			icon.Margin = new Thickness(-1, 1, 3, 1);
			iconBorder.Child = icon;
			stackPanel.Children.Add(iconBorder);

			// header
			if (iconType == "noIcon")
			{
				TextBlock text = new TextBlock();
				text.Text = header;
				text.Margin = new Thickness(3, 0, 3, 0);
				// Inserted at index 0, so without a checkbox the children are the text and then
				// the icon border, putting the icon at index 1 as SetTreeViewItemIcon expects.
				stackPanel.Children.Insert(0, text);
			}
			else
			{
				TextBlock text = new TextBlock();
				text.Text = header;
				text.Margin = new Thickness(3, 0, 3, 0);
				stackPanel.Children.Add(text);
			}

			// node
			TreeViewItem item = new TreeViewItem();
			// Tag stores the icon kind: "isExpandable" gives the book icons, "noIcon" an invisible
			// icon, and any other value, null included, the topic icon.
			item.Tag = iconType;
			// Expanded and Collapsed bubble, so toggling a nested node also runs this handler on
			// each ancestor, which only reapplies the ancestor's current icon; the sender is the
			// node that owns the handler.
			item.Expanded += new RoutedEventHandler((s, e) => { SetTreeViewItemIcon(s); });
			item.Collapsed += new RoutedEventHandler((s, e) => { SetTreeViewItemIcon(s); });
			// Marking the request handled stops the surrounding ScrollViewer from scrolling to a
			// node when it is selected or focused.
			item.RequestBringIntoView += new RequestBringIntoViewEventHandler((s, e) => { e.Handled = true; });
			item.Header = stackPanel;
			// Sets the first icon while the node is still collapsed, so expandable nodes start
			// with bookclosed; setting IsExpanded to true later raises Expanded and swaps in
			// bookopen.
			SetTreeViewItemIcon(item);
			itemsControl.Items.Add(item);
		}

		/// <summary>
		/// Finds the icon by position in the header: index 1 for noIcon, otherwise Count - 2, the
		/// child just before the text. Example: with a checkbox the header has 3 children, so the
		/// index is 1; without one it has 2, so the index is 0.
		/// </summary>
		private void SetTreeViewItemIcon(object sender)
		{
			TreeViewItem item = sender as TreeViewItem;
			int iconIndex = ((string)item.Tag == "noIcon") ? 1 : (item.Header as StackPanel).Children.Count - 2; 
			Image icon = ((item.Header as StackPanel).Children[iconIndex] as Border).Child as Image;

			// if noicon
			if ((string)item.Tag == "noIcon")
			{
				// A noIcon node still gets a Source below but is fully transparent, so it keeps
				// the same indentation as nodes with a visible icon.
				icon.Opacity = 0;
			}

			// if isExpandable
			if ((string)item.Tag == "isExpandable")
			{
				// Reads IsExpanded at the time of the call; the Expanded and Collapsed handlers
				// call this after the state has already changed.
				if (item.IsExpanded)
				{
					icon.Source = bookopen;
				}
				else
				{
					icon.Source = bookclosed;
				}
			}
			else
			{
				// Every other kind lands here, so noIcon nodes also get topic while staying
				// invisible.
				icon.Source = topic;
			}

			// Forces an immediate layout pass so the header resizes to the new image at once.
			item.InvalidateMeasure();
			item.InvalidateArrange();
			item.UpdateLayout();
		}

		#endregion

		#region CreateToolBar

		/// <summary>
		/// Returns an empty toolbar in the shared background colour; callers add its buttons and
		/// separators.
		/// </summary>
		private ToolBar CreateToolBar()
		{
			ToolBar toolBar = new ToolBar();
			toolBar.Background = toolBarBackground;
			// Template parts exist only after Loaded; OverflowGrid and MainPanelBorder are names
			// of parts of the toolbar's template. Collapsing the overflow area hides its drop-down
			// button, and zeroing the border's margin, its corners and its parent grid's margin
			// lets the toolbar fill its 25-pixel row edge to edge. If FindName returns null for a
			// part, that step is skipped.
			toolBar.Loaded += new RoutedEventHandler((s, e) => 
			{
				ToolBar tool = s as ToolBar;
				Grid overflowGrid = tool.Template.FindName("OverflowGrid", tool) as Grid;
				if (overflowGrid != null)
				{
					overflowGrid.Visibility = Visibility.Collapsed;
				}
				Border mainPanelBorder = tool.Template.FindName("MainPanelBorder", tool) as Border;
				if (mainPanelBorder != null)
				{
					mainPanelBorder.Margin = new Thickness();
					mainPanelBorder.CornerRadius = new CornerRadius(0);

					(mainPanelBorder.Parent as Grid).Margin = new Thickness(0);
				}
			});

			return toolBar;
		}

		#endregion

		#region GetContent

		/// <summary>
		/// Maps a display name to a newly built element tree for one panel; a name that matches no
		/// branch falls through to null. Every branch creates all of its elements anew, so returned
		/// trees are never shared between dock items.
		/// </summary>
		private object GetContent(string contentType)
		{
			if (contentType == "Properties")
			{
				PropertyGrid propertyGrid = new PropertyGrid();
				// The grid shows the dock control itself, so the panel lists dockControl's own
				// properties. Its background uses the same colour components as toolBarBackground.
				propertyGrid.Background = new SolidColorBrush(Color.FromArgb(255, 188, 199, 216));
				propertyGrid.SectionBackground = null;
				propertyGrid.Name = "propertyGrid";
				propertyGrid.Header = "DockControl";
				propertyGrid.SectionMargin = new Thickness(0);
				propertyGrid.SelectedObject = this.dockControl;
				propertyGrid.PropertyDisplayType = PropertyDisplayType.Categorized;
				propertyGrid.ShowReadOnlyProperties = false;

				propertyGrid.FilterTypeList = FilterPropertyGrid(propertyGrid);
				return propertyGrid;
			}
			else if (contentType == "Solution Explorer")
			{
				// Row 0 is a fixed 25-pixel toolbar row; the star-sized row 1 takes the rest and
				// holds the tree. The other tool panels below use the same two-row pattern.
				Grid solutionExplorer = new Grid();
				solutionExplorer.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(25) });
				solutionExplorer.RowDefinitions.Add(new RowDefinition());

				ToolBar toolBar = CreateToolBar();
				toolBar.Items.Add(new Button() { Content = new Image() { Source = property }, ToolTip = "Properties (Alt + Enter)" });
				toolBar.Items.Add(new Separator() { Background = this.toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = copyHS }, ToolTip = "Show All Files" });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = saveHS }, ToolTip = "Refresh" });
				toolBar.Items.Add(new Separator() { Background = this.toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = printPreviewHS }, ToolTip = "View Class Diagram" });
				solutionExplorer.Children.Add(toolBar);

				// create tree
				TreeView treeView = CreateTreeView(false);

				AddTreeViewItem(treeView, "Properties", "isExpandable");

				AddTreeViewItem(treeView, "References", "isExpandable");

				AddTreeViewItem(treeView, "Resources", "isExpandable");

				AddTreeViewItem(treeView, "App.xaml", "isExpandable");

				AddTreeViewItem(treeView, "Window1.xaml", "isExpandable");

				// Children are attached by position among the top-level nodes: 0 Properties, 1
				// References, 2 Resources, 3 App.xaml, 4 Window1.xaml. Reordering the calls above
				// therefore changes which folder receives which files.
				for (int i = 0; i < treeView.Items.Count; i++)
				{
					TreeViewItem item = treeView.Items[i] as TreeViewItem;

					// add Properites nodes 
					if (i == 0)
					{
						AddTreeViewItem(item, "AssemblyInfo.cs", null);
						AddTreeViewItem(item, "Resources.resx", "isExpandable");
						AddTreeViewItem(item, "Settings.settings", "isExpandable");

						// add nested nodes
						for (int j = 1; j < item.Items.Count; j++)
						{
							// j starts at 1 because index 0 is AssemblyInfo.cs, which gets no
							// children; index 1 is Resources.resx and index 2 is
							// Settings.settings.
							TreeViewItem nestedItem = item.Items[j] as TreeViewItem;
							if (j == 1)
							{
								AddTreeViewItem(nestedItem, "Resources.Designer.cs", null);
							}

							if (j == 2)
							{
								AddTreeViewItem(nestedItem, "Settings.Designer.cs", null);
							}
						}

						// Expanding raises Expanded, which switches this node's icon to bookopen.
						item.IsExpanded = true;
					}

					// add References nodes
					if (i == 1)
					{
						AddTreeViewItem(item, "MindFusion.Common.Wpf", null);
						AddTreeViewItem(item, "MindFusion.UI.Wpf", null);
						AddTreeViewItem(item, "PresentationCore", null);
						AddTreeViewItem(item, "PresentationFramework", null);
						AddTreeViewItem(item, "System", null);
						AddTreeViewItem(item, "System.Core", null);
						AddTreeViewItem(item, "System.Data", null);
						AddTreeViewItem(item, "System.Data.DataSetExtensions", null);
						AddTreeViewItem(item, "System.Xml", null);
						AddTreeViewItem(item, "System.Xml.Linq", null);
						AddTreeViewItem(item, "WindowsBase", null);
						item.IsExpanded = true;
					}

					// add resources nodes
					if (i == 2)
					{
						AddTreeViewItem(item, "bookclosed.png", null);
						AddTreeViewItem(item, "bookopen.png", null);
						AddTreeViewItem(item, "topic.png", null);
					}

					// add App.xaml node
					if (i == 3)
					{
						AddTreeViewItem(item, "App.xaml.cs", null);
					}

					// add Window1.xaml node
					if (i == 4)
					{
						AddTreeViewItem(item, "Window1.xaml.cs", null);
					}
				}

				// The tree goes below the toolbar, which stays in the default row 0.
				Grid.SetRow(treeView, 1);
				solutionExplorer.Children.Add(treeView);
				return solutionExplorer;
			}
			else if (contentType == "Tabbed Document")
			{
				// Row 0 is a 100-pixel banner and row 1 holds the text; the single star column
				// fills the whole width.
				Grid document = new Grid()
				{
					RowDefinitions =
					{
						new RowDefinition() { Height = new GridLength(100) },
						new RowDefinition()
					},
					ColumnDefinitions =
					{
						new ColumnDefinition() { Width = new GridLength(3, GridUnitType.Star) }
					}
				};

				Border background = new Border();
				background.Background = new SolidColorBrush(Color.FromArgb(255, 240, 241, 243));
				// Spans larger than the defined rows and columns are clamped by WPF, so the border
				// covers the whole grid. As the first child added, it is drawn behind everything
				// else.
				Grid.SetColumnSpan(background, 2);
				Grid.SetRowSpan(background, 2);
				document.Children.Add(background);

				Image image = new Image()
				{
					Source = backImage,
					Stretch = System.Windows.Media.Stretch.Fill
				};
				// Height 100 matches row 0, and Stretch.Fill scales the image to that box
				// regardless of its aspect ratio.
				Border imageBorder = new Border()
				{
					Child = image,
					Height = 100
				};

				StackPanel imageSP = new StackPanel();
				imageSP.Children.Add(imageBorder);
				Grid.SetColumnSpan(imageSP, 2);
				document.Children.Add(imageSP);

				TextBlock caption = new TextBlock();
				caption.FontSize = 18;
				caption.Text = "DockControl Sample";
				caption.Margin = new Thickness(15, 10, 15, 10);
				// Bottom alignment in row 0 puts the caption over the lower part of the banner
				// image, since both share the row and the caption is added later.
				caption.VerticalAlignment = VerticalAlignment.Bottom;
				document.Children.Add(caption);

				TextBlock text = new TextBlock();
				text.Text = "This sample illustrates the docking component. Various windows are initially docked to the sides of the container. The windows can be docked and undocked interactively by clicking on their headers with the mouse and dragging.";
				text.TextWrapping = TextWrapping.Wrap;
				text.Margin = new Thickness(15, 10, 15, 10);
				Grid.SetRow(text, 1);
				document.Children.Add(text);

				return document;
			}
			else if (contentType == "Error List")
			{
				Grid errorList = new Grid();
				errorList.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(25) });
				errorList.RowDefinitions.Add(new RowDefinition());

				ToolBar toolBar = CreateToolBar();
				
				// Three count buttons share one layout, an icon and then a caption with a 4-pixel
				// gap, with 1-pixel separators between them.
				Button count1BTN = new Button();
				StackPanel sp1 = new StackPanel();
				sp1.Orientation = Orientation.Horizontal;
				sp1.Children.Add(new Image() { Source = saveHS });
				sp1.Children.Add(new TextBlock() { Margin = new Thickness(4, 0, 0, 0), Text = "0 Errors" });
				count1BTN.Content = sp1;
				toolBar.Items.Add(count1BTN);
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				
				Button count2BTN = new Button();
				StackPanel sp2 = new StackPanel();
				sp2.Orientation = Orientation.Horizontal;
				sp2.Children.Add(new Image() { Source = saveHS });
				sp2.Children.Add(new TextBlock() { Margin = new Thickness(4, 0, 0, 0), Text = "0 Warnings" });
				count2BTN.Content = sp2;
				toolBar.Items.Add(count2BTN);
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				
				Button count3BTN = new Button();
				StackPanel sp3 = new StackPanel();
				sp3.Orientation = Orientation.Horizontal;
				sp3.Children.Add(new Image() { Source = saveHS });
				sp3.Children.Add(new TextBlock() { Margin = new Thickness(4, 0, 0, 0), Text = "0 Messages" });
				count3BTN.Content = sp3;
				toolBar.Items.Add(count3BTN);
				errorList.Children.Add(toolBar);

				GridView gridView = new GridView();
				// Builds five columns whose header text is also the binding path, so each row
				// object needs properties named Description, File, Line, Column and Project; a
				// name that does not match leaves that cell empty.
				for (int i = 0; i < 5; i++)
				{
					string titleText = "";
					if (i == 0)
					{
						titleText = "Description";
					}
					if (i == 1)
					{
						titleText = "File";
					}
					if (i == 2)
					{
						titleText = "Line";
					}
					if (i == 3)
					{
						titleText = "Column";
					}
					if (i == 4)
					{
						titleText = "Project";
					}
					// DisplayMemberBinding shows the bound value as plain text in each cell.
					GridViewColumn gridViewColumn = new GridViewColumn() { Header = titleText, DisplayMemberBinding = new System.Windows.Data.Binding(titleText) };
					gridView.Columns.Add(gridViewColumn);
				}

				ListView listView = new ListView();
				listView.BorderThickness = new Thickness(0);
				// The rows are fixed sample entries, with Line and Column stored as strings.
				GridViewItem item1 = new GridViewItem();
				item1.Description = "Argument missing";
				item1.File = "Window1.xaml.cs";
				item1.Line = "147";
				item1.Column = "41";
				item1.Project = "DockControl";
				listView.Items.Add(item1);

				GridViewItem item2 = new GridViewItem();
				item2.Description = "Argument missing";
				item2.File = "Window1.xaml.cs";
				item2.Line = "127";
				item2.Column = "31";
				item2.Project = "DockControl";
				listView.Items.Add(item2);

				GridViewItem item3 = new GridViewItem();
				item3.Description = "The name 'x' does not exist in the current context";
				item3.File = "Window1.xaml.cs";
				item3.Line = "134";
				item3.Column = "37";
				item3.Project = "DockControl";
				listView.Items.Add(item3);

				listView.View = gridView;
				Grid.SetRow(listView, 1);
				errorList.Children.Add(listView);

				return errorList;
			}
			else if (contentType == "Pending Checkins")
			{
				// Layout: the toolbar in row 0, then a grid with a 300-pixel Name column and a
				// Change type column, each with a header cell above a tree.
				Grid pendingCheckins = new Grid();
				pendingCheckins.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(25) });
				pendingCheckins.RowDefinitions.Add(new RowDefinition());

				ToolBar toolBar = CreateToolBar();
				
				// check in button
				Button checkInBTN = new Button();
				StackPanel sp1 = new StackPanel();
				sp1.Orientation = Orientation.Horizontal;
				// The tooltip is set on both the image and the text, so hovering over either part
				// shows it.
				sp1.Children.Add(new Image() { Source = pasteHS, ToolTip = "Check In" });
				sp1.Children.Add(new TextBlock() { Margin = new Thickness(4, 0, 0, 0), Text = "Check In", ToolTip = "Check In" });
				checkInBTN.Content = sp1;
				toolBar.Items.Add(checkInBTN);
				
				// comments button
				Button commentsBTN = new Button();
				StackPanel sp2 = new StackPanel();
				sp2.Orientation = Orientation.Horizontal;
				sp2.Children.Add(new Image() { Source = commentHS, ToolTip = "Comments" });
				sp2.Children.Add(new TextBlock() { Margin = new Thickness(4, 0, 0, 0), Text = "Comments", ToolTip = "Comments" });
				commentsBTN.Content = sp2;
				toolBar.Items.Add(commentsBTN);
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = documentHS }, ToolTip = "Options" });
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = sortHS }, ToolTip = "Sort" });
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = property }, ToolTip = "Column" });
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = copyHS }, ToolTip = "Tree View" });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = saveHS }, ToolTip = "Flat View" });
				pendingCheckins.Children.Add(toolBar);

				// create title
				Grid titleGrid = new Grid();
				titleGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(300) });
				titleGrid.ColumnDefinitions.Add(new ColumnDefinition());
				titleGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) });
				titleGrid.RowDefinitions.Add(new RowDefinition());
				// Row 2 is past the two defined rows, so WPF clamps it to the last row and the
				// title grid fills the area below the toolbar.
				Grid.SetRow(titleGrid, 2);
				pendingCheckins.Children.Add(titleGrid);

				for (int i = 0; i < 2; i++)
				{
					TextBlock text = new TextBlock();
					text.Margin = new Thickness(4, 0, 0, 0);
					// The nested borders draw a header cell: the inner one adds a white top and
					// left edge on a light fill, and the outer one a grey edge on the other three
					// sides.
					Border border = new Border()
					{
						BorderThickness = new Thickness(1, 1, 0, 0),
						BorderBrush = Brushes.White,
						Background = new SolidColorBrush(Color.FromArgb(255, 240, 240, 240)),
						Child = text
					};
					Border tempBorder = new Border()
					{
						BorderThickness = new Thickness(0, 1, 1, 1),
						BorderBrush = new SolidColorBrush(Color.FromArgb(255, 160, 160, 160)),
						Child = border
					};
					
					if (i == 0)
					{
						text.Text = "Name";
					}
					else
					{
						text.Text = "Change type";
						// Only the second header moves to column 1; the first stays in the default
						// column 0.
						Grid.SetColumn(tempBorder, 1);
					}

					titleGrid.Children.Add(tempBorder);
				}

				// tree
				TreeView tree1 = CreateTreeView(true);
				// Each loop below runs exactly once, because every level has a single child when
				// it is visited. Each pass expands its node and adds the next level, ending with
				// eight file nodes under the third folder.
				AddTreeViewItem(tree1, "Items below solution 'MindFusion.UI.Wpf.2010'", "isExpandable", true);
				for (int i = 0; i < tree1.Items.Count; i++)
				{
					TreeViewItem item1 = tree1.Items[i] as TreeViewItem;
					item1.IsExpanded = true;
					AddTreeViewItem(item1, "Files below 'MindFusion.UI.Wpf.2010'", "isExpandable", true);
					for (int j = 0; j < item1.Items.Count; j++)
					{
						TreeViewItem item2 = item1.Items[j] as TreeViewItem;
						item2.IsExpanded = true;
						AddTreeViewItem(item2, "MindFusion.UI.Wpf", "isExpandable", true);
						for (int k = 0; k < item2.Items.Count; k++)
						{
							TreeViewItem item3 = item2.Items[k] as TreeViewItem;
							item3.IsExpanded = true;
							AddTreeViewItem(item3, "ButtonElement.cs", null, true);
							AddTreeViewItem(item3, "Dock.cs", null, true);
							AddTreeViewItem(item3, "DockEventArgs.cs", null, true);
							AddTreeViewItem(item3, "DockItem.cs", null, true);
							AddTreeViewItem(item3, "DockItemState.cs", null, true);
							AddTreeViewItem(item3, "DockLocation.cs", null, true);
							AddTreeViewItem(item3, "DockVisibilityConverter.cs", null, true);
							AddTreeViewItem(item3, "PropertyGrid.cs", null, true);
						}
					}
				}

				// tree1 goes in row 1, column 0, below the Name header.
				Grid.SetRow(tree1, 1);
				titleGrid.Children.Add(tree1);

				// content
				TreeView tree2 = CreateTreeView(true);
				// tree2 gives the Change type column eleven nodes: three blank ones for tree1's
				// three folder levels and eight "Content" nodes for its eight files, so both trees
				// hold the same number of nodes.
				AddTreeViewItem(tree2, "", "noIcon");
				AddTreeViewItem(tree2, "", "noIcon");
				AddTreeViewItem(tree2, "", "noIcon");
				for (int i = 0; i < 8; i++)
				{
					AddTreeViewItem(tree2, "Content", "noIcon");
				}
				Grid.SetRow(tree2, 1);
				Grid.SetColumn(tree2, 1);
				titleGrid.Children.Add(tree2);

				// grid splitter
				GridSplitter gridSplitter = new GridSplitter();
				gridSplitter.VerticalAlignment = VerticalAlignment.Stretch;
				// The splitter sits at the right edge of column 0, and the -2 right margin pushes
				// it slightly toward column 1. Its RowSpan of 5 is clamped to the two rows, so it
				// covers header and tree. ShowsPreview draws a preview line while dragging, and
				// the 300-pixel column is resized when the mouse is released.
				gridSplitter.HorizontalAlignment = HorizontalAlignment.Right;
				gridSplitter.Width = 5;
				gridSplitter.Background = System.Windows.Media.Brushes.Transparent;
				gridSplitter.Margin = new Thickness(0, 0, -2, 0);
				gridSplitter.ShowsPreview = true;
				Grid.SetRowSpan(gridSplitter, 5);
				titleGrid.Children.Add(gridSplitter);

				return pendingCheckins;
			}
			else if (contentType == "Toolbox")
			{
				// Same toolbar-over-content layout as the other panels, with a wrapped message in
				// row 1.
				Grid toolboxGrid = new Grid()
				{
					RowDefinitions =
					{
						new RowDefinition() { Height = new GridLength(25) },
						new RowDefinition()
					}
				};

				ToolBar toolBar = CreateToolBar();
				toolBar.Items.Add(new Button() { Content = new Image() { Source = saveHS }, ToolTip = "Save" });
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = copyHS }, ToolTip = "Copy" });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = pasteHS }, ToolTip = "Paste" });
				toolboxGrid.Children.Add(toolBar);

				TextBlock text = new TextBlock();
				text.Margin = new Thickness(15, 10, 15, 10);
				text.TextWrapping = TextWrapping.Wrap;
				text.Text = "There are no usable controls in this group." + "Drag an item into this text to add it to the toolbox.";
				Grid.SetRow(text, 1);
				toolboxGrid.Children.Add(text);

				return toolboxGrid;
			}
			else if (contentType == "Find Symbol Results")
			{
				// Same layout as the toolbox panel, with placeholder text in row 1.
				Grid findSymbolResultsGrid = new Grid()
				{
					RowDefinitions =
					{
						new RowDefinition() { Height = new GridLength(25) },
						new RowDefinition()
					}
				};

				ToolBar toolBar = CreateToolBar();
				toolBar.Items.Add(new Button() { Content = new Image() { Source = saveHS }, ToolTip = "Save" });
				toolBar.Items.Add(new Separator() { Background = toolBarSeparateBrush, Width = 1 });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = copyHS }, ToolTip = "Copy" });
				toolBar.Items.Add(new Button() { Content = new Image() { Source = pasteHS }, ToolTip = "Paste" });
				findSymbolResultsGrid.Children.Add(toolBar);

				TextBlock text = new TextBlock();
				text.Margin = new Thickness(15, 10, 15, 10);
				text.TextWrapping = TextWrapping.Wrap;
				text.Text = "<Empty Content>";
				Grid.SetRow(text, 1);
				findSymbolResultsGrid.Children.Add(text);

				return findSymbolResultsGrid;
			}

			// Reached for any other name, including the Id spellings without spaces.
			return null;
		}

		#endregion

		#region MenuItem_Click

		/// <summary>
		/// Dispatches on the x:Name of the clicked menu item; a name not listed does nothing.
		/// </summary>
		private void MenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			MenuItem menuItem = sender as MenuItem;
			if (menuItem.Name == "save")
			{
				// The layout goes to a file named SaveXml with a relative path, so it is written
				// to the process's current directory, where the load branch also looks for it.
				this.dockControl.SaveToXml("SaveXml");
			}
			else if (menuItem.Name == "load")
			{
				// Checking for the file first makes load do nothing until a layout has been saved.
				if (File.Exists("SaveXml"))
				{
					this.dockControl.LoadFromXml("SaveXml");
				}
			}
			else if (menuItem.Name == "close")
			{
				// Goes through Application.Current, so it closes whichever window is registered as
				// the main window.
				Application.Current.MainWindow.Close();
			}
			else if (menuItem.Name == "tabbedDocumentMenuItem")
			{
				// Each panel branch recreates its item only when no dock item with that Id exists,
				// so repeated clicks never add duplicates. The Id must match the one used in
				// OnItemLoading and IsItemVisible.
				if (!IsItemVisible("TabbedDocument"))
				{
					DockItem tabbedDocument = new DockItem()
					{
						Name = "tabbedDocument",
						Header = "Tabbed Document",
						Id = "TabbedDocument",
						Icon = documentHS,
						Content = GetContent("Tabbed Document")
					};
					// The tabbed document is wrapped in a TabbedDocument group, while each tool
					// panel below gets its own DockWindow before being added to dockControl.
					TabbedDocument tabbedDocumentGroup = new TabbedDocument();
					tabbedDocumentGroup.Items.Add(tabbedDocument);

					this.dockControl.Items.Add(tabbedDocumentGroup);
				}
			}
			else if (menuItem.Name == "propertiesMenuItem")
			{
				if (!IsItemVisible("Properties"))
				{
					// Properties and the other tool panels all use the property image as their
					// icon.
					DockItem properties = new DockItem()
					{
						Name = "properties",
						Header = "Properties",
						Id = "Properties",
						Icon = property,
						Content = GetContent("Properties")
					};
					DockWindow dockWindow = new DockWindow();
					dockWindow.Items.Add(properties);

					this.dockControl.Items.Add(dockWindow);
				}
			}
			else if (menuItem.Name == "solutionExplorerMenuItem")
			{
				if (!IsItemVisible("SolutionExplorer"))
				{
					DockItem solutionExplorer = new DockItem()
					{
						Name = "solutionExplorer",
						Header = "Solution Explorer",
						Id = "SolutionExplorer",
						Icon = property,
						Content = GetContent("Solution Explorer")
					};
					DockWindow dockWindow = new DockWindow();
					dockWindow.Items.Add(solutionExplorer);

					this.dockControl.Items.Add(dockWindow);
				}
			}
			else if (menuItem.Name == "toolboxMenuItem")
			{
				if (!IsItemVisible("Toolbox"))
				{
					DockItem toolbox = new DockItem()
					{
						Name = "toolbox",
						Header = "Toolbox",
						Id = "Toolbox",
						Icon = property,
						Content = GetContent("Toolbox")
					};
					DockWindow dockWindow = new DockWindow();
					dockWindow.Items.Add(toolbox);

					this.dockControl.Items.Add(dockWindow);
				}
			}
			else if (menuItem.Name == "pendingCheckinsMenuItem")
			{
				if (!IsItemVisible("PendingCheckins"))
				{
					DockItem pendingCheckins = new DockItem()
					{
						Name = "pendingCheckins",
						Header = "Pending Checkins",
						Id = "PendingCheckins",
						Icon = property,
						Content = GetContent("Pending Checkins")
					};
					DockWindow dockWindow = new DockWindow();
					dockWindow.Items.Add(pendingCheckins);

					this.dockControl.Items.Add(dockWindow);
				}
			}
			else if (menuItem.Name == "errorListMenuItem")
			{
				if (!IsItemVisible("ErrorList"))
				{
					DockItem errorList = new DockItem()
					{
						Name = "errorList",
						Header = "Error List",
						Id = "ErrorList",
						Icon = property,
						Content = GetContent("Error List")
					};
					DockWindow dockWindow = new DockWindow();
					dockWindow.Items.Add(errorList);

					this.dockControl.Items.Add(dockWindow);
				}
			}
			else if (menuItem.Name == "findSymbolResultsMenuItem")
			{
				if (!IsItemVisible("FindSymbolResults"))
				{
					DockItem findSymbolResults = new DockItem()
					{
						Name = "findSymbolResults",
						Header = "Find Symbol Results",
						Id = "FindSymbolResults",
						Icon = property,
						Content = GetContent("Find Symbol Results")
					};
					DockWindow dockWindow = new DockWindow();
					dockWindow.Items.Add(findSymbolResults);

					this.dockControl.Items.Add(dockWindow);
				}
			}
		}

		#endregion

		#region IsItemVisible

		/// <summary>
		/// Fills a fresh list through GetAllDockItems and scans it for the Id. It returns false
		/// when the list is empty or no item matches, and because the list is rebuilt on each call,
		/// the result reflects the dock control at that moment.
		/// </summary>
		private bool IsItemVisible(string id)
		{
			List<DockItem> list = new List<DockItem>();
			this.dockControl.GetAllDockItems(list);
			foreach (DockItem item in list)
			{
				if (item.Id == id)
				{
					return true;
				}
			}

			return false;
		}

		#endregion
	}
}
