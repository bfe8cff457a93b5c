/*
 * Implements the host's plugin interface for the map tools: it supplies the names, GUID and API
 * version, and dispatches commands by index. ExecuteCommand either opens the location picker,
 * whose result QueryCommand later returns, or resolves a path id for a path, a bill of lading or a
 * container and opens PathViewer. The two ongoing commands gather every valid path into one
 * viewer. About and config are offered only for COMMAND_NOTHING.
 */
namespace VELROVIKMapTools
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using DotNetPluginCommon;

	partial class VELROVIKMapTools : ITadbirPluginInterface
	{
		public string GetPluginName()
		{
			return "نقشه های جغرافیایی";
		}

		public string GetPluginDescription()
		{
			return "ابزارهای لازم جهت نمایش و استفاده از نقشه های جغرافیایی در تدبیر";
		}

		public Guid GetPluginGuid()
		{
			return new Guid(PluginGuid);
		}

		/// <summary>
		/// Returns the latitude and longitude kept from the last location selection, as text and
		/// description, and only for QUERY_GETLOCATION; any other index gives empty strings and
		/// false.
		/// </summary>
		public bool QueryCommand(Int32 nCommandIndex, out String strCommandText, out String strCommandDesc)
		{
			if (nCommandIndex == QUERY_GETLOCATION)
			{
				strCommandText = _SelLocLatitude.ToString();
				strCommandDesc = _SelLocLongitude.ToString();
				return true;
			}
			strCommandText = strCommandDesc = "";
			return false;
		}

		/// <summary>
		/// Returns true for every known command, even when its parameter does not parse or no path
		/// is found, and false for an unknown index.
		/// </summary>
		public bool ExecuteCommand(int nCommandIndex, string strParamater)
		{
			switch (nCommandIndex)
			{
			case COMMAND_SELECTLOCATION:
				{
					// The parameter carries tags such as "[Latitude=35.7][Longitude=51.4]"; a
					// missing tag gives -1, which is passed to the picker as its start value.
					_SelLocLatitude = FindContextDouble("Latitude", strParamater);
					_SelLocLongitude = FindContextDouble("Longitude", strParamater);
					SelectLocation();
				}
				return true;
			case COMMAND_SHOWPATH:
				{
					int PathId;
					if (!int.TryParse(strParamater, out PathId))
						return true;
					// -1 means no current station, so the viewer draws the whole path solid with
					// no marker.
					ShowPath(PathId, -1);
				}
				return true;
			case COMMAND_SHOWBLPATH:
				{
					int BillOfLadingId;
					if (!int.TryParse(strParamater, out BillOfLadingId))
						return true;
					int PathId = TadbirAPI.VELROVIK_GetBLPathId(BillOfLadingId);
					if (PathId <= 0)
						return true;
					int curStationOrder = TadbirAPI.VELROVIK_GetBLCurrentPathStationOrder(BillOfLadingId);
					// The path station order is mapped to the map's order, then made zero-based
					// and floored at 0. Map order 3 gives index 2, and 0 gives -1 then 0, so the
					// marker stays on the first station.
					curStationOrder = TadbirAPI.VELROVIK_PathStationOrderToMapStationOrder(PathId, curStationOrder);
					curStationOrder -= 1;
					if (curStationOrder < 0)
						curStationOrder = 0;
					ShowPath(PathId, curStationOrder);
				}
				return true;
			case COMMAND_SHOWCNPATH:
				{
					int ContainerId;
					if (!int.TryParse(strParamater, out ContainerId))
						return true;
					int PathId = TadbirAPI.VELROVIK_GetCNPathId(ContainerId);
					if (PathId <= 0)
						return true;
					int curStationOrder = TadbirAPI.VELROVIK_GetCNCurrentPathStationOrder(ContainerId);
					curStationOrder = TadbirAPI.VELROVIK_PathStationOrderToMapStationOrder(PathId, curStationOrder);
					curStationOrder -= 1;
					if (curStationOrder < 0)
						curStationOrder = 0;
					ShowPath(PathId, curStationOrder);
				}
				return true;
			case COMMAND_ONGOINGBLS:
				{
					// Called first with null to get the count, then again with an array of that
					// size to fill it.
					Int32 nCount = TadbirAPI.VELROVIK_GetOnGoingBillOfLadings(null);
					if (nCount == 0)
					{
						TadbirMessageBox.Show("تعداد بارنامه‌های در راه صفر است.");
						return true;
					}
					int[] BillOfLadings = new int[nCount];
					TadbirAPI.VELROVIK_GetOnGoingBillOfLadings(BillOfLadings);

					List<GeoPathInfo> GeoPathSet = new List<GeoPathInfo>();
					// Each path gets a random color from PreDefinesColors, so two paths can share
					// a color.
					Random rnd = new Random(DateTime.Now.Millisecond);
					foreach (int BillOfLadingId in BillOfLadings)
					{
						int PathId = TadbirAPI.VELROVIK_GetBLPathId(BillOfLadingId);
						// Bills whose path id is not positive, or whose path has no parsable
						// points, are skipped; an empty result is reported instead of opening an
						// empty viewer.
						if (PathId <= 0)
							continue;
						int curStationOrder = TadbirAPI.VELROVIK_GetBLCurrentPathStationOrder(BillOfLadingId);
						curStationOrder = TadbirAPI.VELROVIK_PathStationOrderToMapStationOrder(PathId, curStationOrder);
						curStationOrder -= 1;
						if (curStationOrder < 0)
							curStationOrder = 0;
						PointF[] GeoPathPoints = GetPathPoints(PathId);
						if (GeoPathPoints.Length == 0)
							continue;
						GeoPathSet.Add(new GeoPathInfo(GeoPathPoints, curStationOrder,
							PreDefinesColors.Colors[rnd.Next(PreDefinesColors.Colors.Length)]));
					}
					if (GeoPathSet.Count == 0)
					{
						TadbirMessageBox.Show("تعداد بارنامه‌های در راه متصل به مسیر معتبر صفر است.");
						return true;
					}
					using (PathViewer pvForm = new PathViewer(GeoPathSet.ToArray()))
					{
						pvForm.ShowDialog();
					}
				}
				return true;
			case COMMAND_ONGOINGCNS:
				{
					// Same flow as the bill of lading case, using the container API calls and
					// messages.
					Int32 nCount = TadbirAPI.VELROVIK_GetOnGoingContainers(null);
					if (nCount == 0)
					{
						TadbirMessageBox.Show("تعداد کانتینرهای در راه صفر است.");
						return true;
					}
					int[] Containers = new int[nCount];
					TadbirAPI.VELROVIK_GetOnGoingContainers(Containers);

					List<GeoPathInfo> GeoPathSet = new List<GeoPathInfo>();
					Random rnd = new Random(DateTime.Now.Millisecond);
					foreach (int ContainerId in Containers)
					{
						int PathId = TadbirAPI.VELROVIK_GetCNPathId(ContainerId);
						if (PathId <= 0)
							continue;
						int curStationOrder = TadbirAPI.VELROVIK_GetCNCurrentPathStationOrder(ContainerId);
						curStationOrder = TadbirAPI.VELROVIK_PathStationOrderToMapStationOrder(PathId, curStationOrder);
						curStationOrder -= 1;
						if (curStationOrder < 0)
							curStationOrder = 0;
						PointF[] GeoPathPoints = GetPathPoints(PathId);
						if (GeoPathPoints.Length == 0)
							continue;
						GeoPathSet.Add(new GeoPathInfo(GeoPathPoints, curStationOrder,
							PreDefinesColors.Colors[rnd.Next(PreDefinesColors.Colors.Length)]));
					}
					if (GeoPathSet.Count == 0)
					{
						TadbirMessageBox.Show("تعداد کانتینرهای در راه متصل به مسیر معتبر صفر است.");
						return true;
					}
					using (PathViewer pvForm = new PathViewer(GeoPathSet.ToArray()))
					{
						pvForm.ShowDialog();
					}
				}
				return true;
			}
			return false;
		}

		public bool DisplaysAbout(int nCommandIndex)
		{
			return nCommandIndex == COMMAND_NOTHING;
		}

		public bool ExecuteAbout(int nCommandIndex)
		{
			if (nCommandIndex == COMMAND_NOTHING)
			{
				using (PluginAboutForm frmAbout = new PluginAboutForm(this))
					frmAbout.ShowDialog();
				return true;
			}
			return false;
		}

		public bool DisplaysConfig(int nCommandIndex)
		{
			return nCommandIndex == COMMAND_NOTHING;
		}

		public bool ExecuteConfig(int nCommandIndex)
		{
			if (nCommandIndex == COMMAND_NOTHING)
			{
				using (MapsConfig frmConfig = new MapsConfig())
				{
					frmConfig.ShowDialog();
				}
				return false;
			}
			return false;
		}

		public string GetAPIVersion()
		{
			return "7.6.9.0";
		}

		public bool GetDebugMode()
		{
			return false;
		}

		/// <summary>
		/// Sets global access, the Stepper form and the View right, and returns false for any
		/// command and query index.
		/// </summary>
		public bool QueryRequiredPermissions(int nCommandIndex, int nQueryIndex, out TadbirSubsystem nSys, out TadbirForm nForm, out TadbirRight nPermissions)
		{
			nSys = TadbirSubsystem.GlobalAccess;
			nForm = TadbirForm.Stepper;
			nPermissions = TadbirRight.View;
			return false;
		}
	}
}
