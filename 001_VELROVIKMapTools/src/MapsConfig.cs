/*
 * Lets the user pick a map provider: loading fills the list with GMap.NET's providers and
 * preselects the saved one, and OK writes the selected item back to the settings.
 */
namespace VELROVIKMapTools
{
	using System;
	using System.Windows.Forms;
	using GMap.NET.MapProviders;

	/// <summary>
	/// Chooses the map provider, saved to VELROVIKMapToolsSettings.MapProvider on OK.
	/// </summary>
	public partial class MapsConfig : Form
	{
		public MapsConfig()
		{
			InitializeComponent();
		}

		private void MapsConfig_Load(object sender, EventArgs e)
		{
			cmbMapProvider.Items.AddRange(GMapProviders.List.ToArray());
			cmbMapProvider.SelectedItem = VELROVIKMapToolsSettings.MapProvider;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			VELROVIKMapToolsSettings.MapProvider = (GMapProvider)cmbMapProvider.SelectedItem;
		}
	}
}
