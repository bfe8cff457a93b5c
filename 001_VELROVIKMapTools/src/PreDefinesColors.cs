namespace VELROVIKMapTools
{
	using System.Drawing;

	/// <summary>
	/// Distinct colours for drawing several paths on one map.
	/// </summary>
	static class PreDefinesColors
	{
		public static readonly Color[] Colors =
		{
			Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown,
			Color.DarkCyan, Color.Magenta, Color.Olive, Color.Navy, Color.Crimson, Color.Teal,
		};
	}
}
