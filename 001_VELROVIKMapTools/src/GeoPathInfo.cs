/*
 * Holds a path's stations, color, thickness 3 and current station index, clamped by the
 * constructor to -1 through the last index: 9 with four stations becomes 3.
 */
namespace VELROVIKMapTools
{
	using System.Drawing;

	public class GeoPathInfo
	{
		public GeoPathInfo(PointF[] stations, int curLocationIndex, Color color)
		{
			Stations = stations;
			if (curLocationIndex < stations.Length)
				CurrentLocationIndex = curLocationIndex;
			else
				CurrentLocationIndex = stations.Length - 1;
			if (CurrentLocationIndex < -1)
				CurrentLocationIndex = -1;
			Color = color;
			Thickness = 3;
		}

		public PointF[] Stations { get; set; }

		public int CurrentLocationIndex { get; set; }

		public Color Color { get; set; }

		public float Thickness { get; set; }
	}
}
