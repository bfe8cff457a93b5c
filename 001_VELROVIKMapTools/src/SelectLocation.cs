/*
 * Shows a map centred on caller-set coordinates, with one marker on that spot. A left click moves
 * the marker, updates Latitude and Longitude, and refreshes the label. Closing saves the window
 * state, size and zoom to the settings, and the constructor and Load read them back the next time
 * the dialog opens.
 */
namespace VELROVIKMapTools
{
	using System;
	using System.Windows.Forms;
	using GMap.NET;
	using GMap.NET.WindowsForms;
	using GMap.NET.WindowsForms.Markers;

	/// <summary>
	/// Lets the user pick a location on the map. The caller sets Latitude and Longitude before
	/// ShowDialog and reads them back after OK; a click on the map moves the marker there.
	/// </summary>
	public partial class SelectLocation : Form
	{
		/// <summary>
		/// Created in Load, so a map click before Load has run would find it null.
		/// </summary>
		GMapMarkerGoogleGreen _marker;

		public SelectLocation()
		{
			InitializeComponent();

			WindowState = VELROVIKMapToolsSettings.SelectLocationWindowMaxmizedState ? FormWindowState.Maximized : FormWindowState.Normal;
			Size = VELROVIKMapToolsSettings.SelectLocationWindowSize;
		}

		public double Latitude { get; set; }

		public double Longitude { get; set; }

		private void SelectLocation_Load(object sender, EventArgs e)
		{
			mapMain.MapProvider = VELROVIKMapToolsSettings.MapProvider;
			mapMain.MinZoom = 1;
			mapMain.MaxZoom = 24;
			mapMain.Zoom = VELROVIKMapToolsSettings.LastZoom;
			// Load reads Latitude and Longitude only once, so the caller must set them before
			// ShowDialog or the map opens at 0, 0.
			mapMain.Position = new PointLatLng(Latitude, Longitude);

			GMapOverlay markersOverlay = new GMapOverlay(mapMain, "Location");
			_marker = new GMapMarkerGoogleGreen(mapMain.Position);
			markersOverlay.Markers.Add(_marker);
			mapMain.Overlays.Add(markersOverlay);
			ShowLocation();
		}

		private void mapMain_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			// Turns the click's pixel position into coordinates for the map's current pan and
			// zoom.
			PointLatLng location = mapMain.FromLocalToLatLng(e.X, e.Y);
			Latitude = location.Lat;
			Longitude = location.Lng;
			_marker.Position = location;
			// Repaints the map so the moved marker appears at once.
			mapMain.Invalidate();
			ShowLocation();
		}

		private void ShowLocation()
		{
			// The 0.###### format shows up to six decimals and drops trailing zeros, e.g.
			// 35.1234567 shows as 35.123457 and 35.7 as 35.7.
			lblLocation.Text = string.Format("عرض جغرافیایی: {0:0.######}   طول جغرافیایی: {1:0.######}", Latitude, Longitude);
		}

		private void SelectLocation_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on both OK and Cancel, so the window and zoom settings are saved either way.
			VELROVIKMapToolsSettings.SelectLocationWindowMaxmizedState = WindowState == FormWindowState.Maximized;
			VELROVIKMapToolsSettings.SelectLocationWindowSize = Size;
			VELROVIKMapToolsSettings.LastZoom = mapMain.Zoom;
		}
	}
}
