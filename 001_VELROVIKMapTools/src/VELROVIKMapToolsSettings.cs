/*
 * Exposes the plugin's stored options as static properties over PluginSettings: the map provider,
 * the last zoom, and the maximized state and size of the location picker and path viewer windows.
 * Each getter reads an option with a default, and each setter writes it back under the same key.
 */
namespace VELROVIKMapTools
{
	using System;
	using System.Collections.Generic;
	using GMap.NET.MapProviders;
	using DotNetPluginCommon;
	using System.Drawing;

	class VELROVIKMapToolsSettings : PluginSettings
	{
		/// <summary>
		/// Runs before any property is used, so every key gets the plugin GUID and a colon as its
		/// prefix and is stored at user level.
		/// </summary>
		static VELROVIKMapToolsSettings()
		{
			PluginSettings.OptionsPrefix = VELROVIKMapTools.PluginGuid + ":";
			PluginSettings.UserLevel = true;
		}

		public static GMapProvider MapProvider
		{
			get
			{
				// The provider is stored as its index in GMapProviders.List, defaulting to the
				// index of GoogleMap.
				int nDefMapProv = GMapProviders.List.IndexOf(GMapProviders.GoogleMap);
				int nMapProvIndex = PluginSettings.GetIntegerOptionValue("MapProviderIndex", nDefMapProv);
				return GMapProviders.List[nMapProvIndex];
			}
			set
			{
				PluginSettings.UpdateOptionValue("MapProviderIndex", GMapProviders.List.IndexOf(value));
			}
		}

		public static Double LastZoom
		{
			get
			{
				// Stored as a decimal option with a default zoom of 1.
				return (Double)PluginSettings.GetDecimalOptionValue("LastZoom", 1.0m);
			}
			set
			{
				PluginSettings.UpdateOptionValue("LastZoom", value);
			}
		}

		public static bool SelectLocationWindowMaxmizedState
		{
			get
			{
				return PluginSettings.GetBooleanOptionValue("SelectLocationWindowMaxmizedState", false);
			}
			set
			{
				PluginSettings.UpdateOptionValue("SelectLocationWindowMaxmizedState", value);
			}
		}

		public static Size SelectLocationWindowSize
		{
			get
			{
				// Stored as separate width and height options, defaulting to 512 by 340.
				int nWidth = PluginSettings.GetIntegerOptionValue("SelectLocationWindowWidth", 512);
				int nHeight = PluginSettings.GetIntegerOptionValue("SelectLocationWindowHeight", 340);
				return new Size(nWidth, nHeight);
			}
			set
			{
				PluginSettings.UpdateOptionValue("SelectLocationWindowWidth", value.Width);
				PluginSettings.UpdateOptionValue("SelectLocationWindowHeight", value.Height);
			}
		}

		public static bool PathViewerWindowMaxmizedState
		{
			get
			{
				return PluginSettings.GetBooleanOptionValue("PathViewerWindowMaxmizedState", false);
			}
			set
			{
				PluginSettings.UpdateOptionValue("PathViewerWindowMaxmizedState", value);
			}
		}

		public static Size PathViewerWindowSize
		{
			get
			{
				int nWidth = PluginSettings.GetIntegerOptionValue("PathViewerWindowWidth", 512);
				int nHeight = PluginSettings.GetIntegerOptionValue("PathViewerWindowHeight", 340);
				return new Size(nWidth, nHeight);
			}
			set
			{
				PluginSettings.UpdateOptionValue("PathViewerWindowWidth", value.Width);
				PluginSettings.UpdateOptionValue("PathViewerWindowHeight", value.Height);
			}
		}
	}
}
