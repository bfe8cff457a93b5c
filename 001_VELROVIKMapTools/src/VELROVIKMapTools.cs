namespace VELROVIKMapTools
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Text;

	public partial class VELROVIKMapTools : DotNetPluginCommon.ITadbirPluginInterface
	{
		public const string PluginGuid = "{630A545E-4D12-4DBC-8E14-1BBB25C5EA37}";

		const Int32 COMMAND_NOTHING = -1;
		const Int32 COMMAND_SELECTLOCATION = 0;
		const Int32 COMMAND_SHOWPATH = 1;
		const Int32 COMMAND_SHOWBLPATH = 2;
		const Int32 COMMAND_SHOWCNPATH = 3;
		const Int32 COMMAND_ONGOINGBLS = 4;
		const Int32 COMMAND_ONGOINGCNS = 5;

		const Int32 QUERY_GETLOCATION = 1000;

		/// <summary>
		/// Last chosen location. Seeded from a command parameter, replaced only when the dialog is
		/// confirmed, and read back through QUERY_GETLOCATION.
		/// </summary>
		static Double _SelLocLatitude;
		static Double _SelLocLongitude;

		public VELROVIKMapTools()
		{
			// Each construction replaces the static reference, so it points to the most recently
			// created plugin object.
			PluginInstance = this;
		}

		public static VELROVIKMapTools PluginInstance { get; private set; }

		/// <summary>
		/// Reads the number in a "[Name=value]" tag, e.g. "[Latitude=35.7]" gives 35.7, with a dot
		/// as the decimal separator whatever the culture. Returns -1 when the tag is absent or
		/// unclosed, and 0 when the text does not parse.
		/// </summary>
		private Double FindContextDouble(String strContextName, String strParameter)
		{
			String strContext = "[" + strContextName + "=";
			Int32 nIndex = strParameter.IndexOf(strContext);
			if (nIndex == -1)
				return -1;
			nIndex += strContext.Length;
			Int32 nEndIndex = strParameter.IndexOf(']', nIndex);
			if (nEndIndex == -1)
				return -1;
			Double dblVal;
			if (Double.TryParse(strParameter.Substring(nIndex, nEndIndex - nIndex), NumberStyles.Float, CultureInfo.InvariantCulture, out dblVal))
				return dblVal;
			return 0.0;
		}

		/// <summary>
		/// Turns "(a,b)" pairs into points, with a as X and b as Y, read with a dot as the decimal
		/// separator. Pairs that fail to parse are skipped, and an unclosed pair ends parsing.
		/// </summary>
		private static PointF[] GetPathPoints(int PathId)
		{
			List<PointF> GeoPathList = new List<PointF>();
			StringBuilder PathInfoBuffer = new StringBuilder(1024);
			if (!DotNetPluginCommon.TadbirAPI.VELROVIK_GetPathMapInfo(PathId, PathInfoBuffer))
				return GeoPathList.ToArray();
			String PathInfoString = PathInfoBuffer.ToString();
			Int32 nStartPos = PathInfoString.IndexOf('(');
			while (nStartPos != -1)
			{
				Int32 nSepPos = PathInfoString.IndexOf(',', nStartPos + 1);
				if (nSepPos == -1)
					break;
				Int32 nEndPos = PathInfoString.IndexOf(')', nSepPos + 1);
				if (nEndPos == -1)
					break;
				Double dblValue1;
				Double dblValue2;
				String strValue1 = PathInfoString.Substring(nStartPos + 1, nSepPos - nStartPos - 1);
				String strValue2 = PathInfoString.Substring(nSepPos + 1, nEndPos - nSepPos - 1);
				if (Double.TryParse(strValue1, NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue1) &&
					Double.TryParse(strValue2, NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue2))
				{
					GeoPathList.Add(new PointF((float)dblValue1, (float)dblValue2));
				}
				nStartPos = PathInfoString.IndexOf('(', nEndPos + 1);
			}
			return GeoPathList.ToArray();
		}

		private static bool SelectLocation()
		{
			using (SelectLocation slForm = new SelectLocation())
			{
				slForm.Latitude = _SelLocLatitude;
				slForm.Longitude = _SelLocLongitude;
				if (slForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					_SelLocLatitude = slForm.Latitude;
					_SelLocLongitude = slForm.Longitude;
					return true;
				}
			}
			return false;
		}

		private static bool ShowPath(int PathId, int curLocationIndex)
		{
			PointF[] GeoPathPoints = GetPathPoints(PathId);
			if (GeoPathPoints.Length == 0)
				return false;
			using (PathViewer pvForm = new PathViewer(new GeoPathInfo(GeoPathPoints, curLocationIndex, Color.Red)))
			{
				pvForm.ShowDialog();
			}
			return true;
		}
	}
}
