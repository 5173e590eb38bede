namespace MindFusion.UI.Wpf.Samples.CS.DockControl
{
	/// <summary>
	/// A row of the Error List panel; its GridView columns bind to these properties by name.
	/// </summary>
	public class GridViewItem
	{
		#region Properties

		public string Description { get; set; }

		public string File { get; set; }

		public string Line { get; set; }

		public string Column { get; set; }

		public string Project { get; set; }

		#endregion
	}
}
