/*
 * Shows paths on a GMap control in a dialog. Each path is drawn as a solid line up to its current
 * station, with a green marker there and a dotted line beyond it. The constructor restores the
 * window state and size that the closing handler saves. The load handler builds one overlay from
 * the stored paths and centers the map.
 */
namespace VELROVIKMapTools
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using GMap.NET.MapProviders;
	using GMap;
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;

	public partial class PathViewer : Form
	{
		GeoPathInfo[] _geoPathSet;

		public PathViewer(GeoPathInfo[] GeoPathSet)
		{
			InitializeComponent();

			_geoPathSet = GeoPathSet;

			// Saved settings override the maximized state and size set by InitializeComponent; the
			// defaults are normal and 512 by 340.
			WindowState = VELROVIKMapToolsSettings.PathViewerWindowMaxmizedState ? FormWindowState.Maximized : FormWindowState.Normal;
			Size = VELROVIKMapToolsSettings.PathViewerWindowSize;
			StartPosition = FormStartPosition.CenterScreen;
		}

		public PathViewer(GeoPathInfo GeoPath) : this(new GeoPathInfo[] {GeoPath})
		{
		}

		private void PathViewer_Load(object sender, EventArgs e)
		{
			mapMain.OnTileLoadStart += new TileLoadStart(mapMain_OnTileLoadStart);
			mapMain.OnTileLoadComplete += new TileLoadComplete(mapMain_OnTileLoadComplete);

			mapMain.MapProvider = VELROVIKMapToolsSettings.MapProvider;
			// Replaces the designer's fixed zoom range of 2 before the saved zoom is applied.
			mapMain.MinZoom = 1;
			mapMain.MaxZoom = 24;
			mapMain.Zoom = VELROVIKMapToolsSettings.LastZoom;
			PointLatLng MarkerLocation = new PointLatLng();

			int nPath = 1;
			GMapOverlay markersOverlay = new GMapOverlay(mapMain, "Paths");
			foreach (GeoPathInfo geoRoute in _geoPathSet)
			{
				List<PointLatLng> points1 = new List<PointLatLng>();
				// Index 0 leaves the solid route empty. Index -1 never meets the break, so the
				// solid route takes every station. For index 2 of five stations it takes stations
				// 0 to 2.
				if (geoRoute.CurrentLocationIndex != 0)
				{
					for (int i = 0; i < geoRoute.Stations.Length; i++)
					{
						// Station X is used as latitude and Y as longitude.
						points1.Add(new PointLatLng(geoRoute.Stations[i].X, geoRoute.Stations[i].Y));
						if (i == geoRoute.CurrentLocationIndex)
							break;
					}
				}
				GMapRoute r1 = new GMapRoute(points1, nPath.ToString());
				r1.Stroke.Color = geoRoute.Color;
				r1.Stroke.Width = geoRoute.Thickness;
				r1.Stroke.DashStyle = DashStyle.Solid;

				markersOverlay.Routes.Add(r1);

				if (geoRoute.CurrentLocationIndex != -1)
				{
					MarkerLocation = new PointLatLng(geoRoute.Stations[geoRoute.CurrentLocationIndex].X,
						geoRoute.Stations[geoRoute.CurrentLocationIndex].Y);
					var marker = new GMapMarkerGoogleGreen(MarkerLocation);
					marker.IsHitTestVisible = true;
					markersOverlay.Markers.Add(marker);

					nPath += 1;
					List<PointLatLng> points2 = new List<PointLatLng>();
					// Starting at the current station makes the dotted route share that point with
					// the solid one, so for index 2 of five it covers stations 2 to 4.
					for (int i = geoRoute.CurrentLocationIndex; i < geoRoute.Stations.Length; i++)
						points2.Add(new PointLatLng(geoRoute.Stations[i].X, geoRoute.Stations[i].Y));
					GMapRoute r2 = new GMapRoute(points2, nPath.ToString());
					r2.Stroke.Color = geoRoute.Color;
					r2.Stroke.DashStyle = DashStyle.Dot;
					r2.Stroke.Width = geoRoute.Thickness;
					markersOverlay.Routes.Add(r2);
				}
				else if (geoRoute.Stations.Length > 0)
				{
					MarkerLocation = new PointLatLng(geoRoute.Stations[0].X, geoRoute.Stations[0].Y);
				}
			}
			mapMain.Overlays.Add(markersOverlay);
			// Centers on the location set by the last path that set one: its current station, or
			// its first station when its index is -1.
			mapMain.Position = MarkerLocation;
		}

		void mapMain_OnTileLoadStart()
		{
			// Tile events may arrive off the UI thread, so the label update is marshalled with
			// Invoke.
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)delegate()
				{
					lblStatus.Text = "در حال دریافت اطلاعات ...";
				});
				return;
			}
			lblStatus.Text = "در حال دریافت اطلاعات ...";
		}

		void mapMain_OnTileLoadComplete(long ElapsedMilliseconds)
		{
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)delegate()
				{
					lblStatus.Text = "حرکت در نقشه = کلیک راست";
				});
				return;
			}
			lblStatus.Text = "حرکت در نقشه = کلیک راست";
		}

		private void PathViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			VELROVIKMapToolsSettings.PathViewerWindowMaxmizedState = WindowState == FormWindowState.Maximized;
			VELROVIKMapToolsSettings.PathViewerWindowSize = Size;
		}

		private void PathViewer_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}
	}
}
