/*
 * Tests the map plug-in both through the example host and by direct calls, against host records
 * read from Ui.Data. xUnit builds a new instance for each test, so the records are loaded and a
 * fresh plug-in is created before each one, even after earlier tests have edited rows of
 * HostRecords.Current. Each form-opening case passes Ui.Run an action that calls the plug-in, the
 * name of the form it should open, and a callback that inspects that form and then closes or
 * confirms it. Protected control handlers and private plug-in methods are reached through
 * reflection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DotNetPluginCommon;
using GMap.NET;
using GMap.NET.WindowsForms;
using VELROVIKMapTools;
using Xunit;
using Map = VELROVIKMapTools.VELROVIKMapTools;

public class MapToolsTests
{
    readonly Map _plugin;

    public MapToolsTests()
    {
        HostRecords.Load(Ui.Data);
        _plugin = new Map();
    }

    [Fact]
    public void HostLoadsPluginReadsIdentityAndAsksNoPermissions()
    {
        // The host runs on the plug-in's own assembly; "perms 0" asks query 0 of command 0, and
        // False there means command 0 needs no permission.
        string output = Ui.RunHost(Ui.Data, typeof(Map).Assembly.Location, "perms", "0");
        Assert.Contains("name: نقشه های جغرافیایی", output);
        Assert.Contains("guid: {630a545e-4d12-4dbc-8e14-1bbb25c5ea37}", output);
        Assert.Contains("api version: 7.6.9.0", output);
        Assert.Contains("perms 0 [0]: False", output);
    }

    /// <summary>
    /// Expectation for a PathViewer form: Single fails the check unless its mapMain map holds
    /// exactly one overlay, and the form is closed after the check.
    /// </summary>
    static (string, Action<Form>) Viewer(Action<GMapOverlay, GMapControl> check)
    {
        return ("PathViewer", f =>
        {
            GMapControl map = Ui.Find<GMapControl>(f, "mapMain");
            check(map.Overlays.Single(), map);
            f.Close();
        });
    }

    static PointLatLng[] Points(GMapRoute route)
    {
        return route.Points.ToArray();
    }

    [Fact]
    public void SelectLocationSeedsTheDialogAndKeepsOnlyAConfirmedClick()
    {
        PointLatLng clicked = new PointLatLng();
        // The tags seed the dialog, which centres the map on the latitude and puts its one marker
        // on the given point.
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(0, "[Latitude=35.7][Longitude=51.4]")), ("SelectLocation", f =>
        {
            GMapControl map = Ui.Find<GMapControl>(f, "mapMain");
            Assert.Equal(35.7, map.Position.Lat, 6);
            Assert.Equal(51.4, map.Overlays.Single().Markers.Single().Position.Lng, 6);
            // The expected point comes from the map's own conversion before the click, for a spot
            // 40 pixels right of and 30 above the centre, so the marker must land on exactly that
            // value.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, map.Width / 2 + 40, map.Height / 2 - 30, 0);
            clicked = map.FromLocalToLatLng(click.X, click.Y);
            // OnMouseClick is protected, so it is invoked through reflection to run the control's
            // click handling as a real click would.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { click });
            Assert.Equal(clicked, map.Overlays.Single().Markers.Single().Position);
            Ui.Click(f, "btnOK");
        }));
        string latitude, longitude;
        // Command 1000 returns the confirmed choice as the doubles' ToString text, hence the
        // expected strings use the same conversion.
        Assert.True(_plugin.QueryCommand(1000, out latitude, out longitude));
        Assert.Equal(clicked.Lat.ToString(), latitude);
        Assert.Equal(clicked.Lng.ToString(), longitude);
        // Guards against a click that left the seeded latitude in place and would pass the checks
        // above trivially.
        Assert.NotEqual(35.7, clicked.Lat, 3);

        Ui.Run(() => _plugin.ExecuteCommand(0, "[Longitude=51.4]"), ("SelectLocation", f => Ui.Click(f, "btnCancel")));
        Assert.True(_plugin.QueryCommand(1000, out latitude, out longitude));
        // After Cancel the answer is the seeded pair: the missing Latitude tag gives -1, and the
        // click confirmed earlier is not kept.
        Assert.Equal(new[] { "-1", "51.4" }, new[] { latitude, longitude });
        Assert.False(_plugin.QueryCommand(0, out latitude, out longitude));
    }

    [Fact]
    public void ShowPathDrawsTheWholePathSolidAndEscapeClosesAndSavesTheWindow()
    {
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(1, "1")), ("PathViewer", f =>
        {
            GMapControl map = Ui.Find<GMapControl>(f, "mapMain");
            GMapOverlay overlay = map.Overlays.Single();
            Assert.Empty(overlay.Markers);
            GMapRoute route = overlay.Routes.Single();
            Assert.Equal(DashStyle.Solid, route.Stroke.DashStyle);
            // Path 1 has five stations, whose latitudes, rounded to four places, come out in
            // station order.
            Assert.Equal(new[] { 27.1832, 29.4520, 31.8974, 32.6546, 35.6892 }, Points(route).Select(p => Math.Round(p.Lat, 4)));
            Assert.Equal(27.1832, map.Position.Lat, 4);
            f.WindowState = FormWindowState.Normal;
            f.Size = new Size(600, 410);
            // Escape goes through the form's protected OnPreviewKeyDown; the checks after Ui.Run
            // show it closes the window and stores the normal state and the size set just before.
            typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new PreviewKeyDownEventArgs(Keys.Escape) });
        }));
        Assert.Equal(new Size(600, 410), VELROVIKMapToolsSettings.PathViewerWindowSize);
        Assert.False(VELROVIKMapToolsSettings.PathViewerWindowMaxmizedState);
        // Neither a parameter that is not a number nor a path without stations opens a window.
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(1, "abc") && _plugin.ExecuteCommand(1, "99") && _plugin.ExecuteCommand(2, "3")));
        Assert.False(_plugin.ExecuteCommand(6, ""));
    }

    [Fact]
    public void BillOfLadingPathIsSolidToTheCurrentStationThenDotted()
    {
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(2, "1")), Viewer((overlay, map) =>
        {
            Assert.Equal("Solid Dot", string.Join(" ", overlay.Routes.Select(r => r.Stroke.DashStyle)));
            // Both routes contain the current station at latitude 1.2903, the end of the solid
            // part and the start of the dotted one, and the marker and the view centre sit on it.
            Assert.Equal(new[] { 31.2304, 1.2903 }, Points(overlay.Routes[0]).Select(p => Math.Round(p.Lat, 4)));
            Assert.Equal(new[] { 1.2903, 6.9271, 25.0112, 27.1832 }, Points(overlay.Routes[1]).Select(p => Math.Round(p.Lat, 4)));
            Assert.Equal(103.8519, overlay.Markers.Single().Position.Lng, 4);
            Assert.Equal(1.2903, map.Position.Lat, 4);
        }));
    }

    [Fact]
    public void ContainerPathAtItsFirstStationHasNoSolidPart()
    {
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(3, "2")), Viewer((overlay, map) =>
        {
            // At the first station the solid route has no points and the dotted route carries all
            // five.
            Assert.Empty(overlay.Routes[0].Points);
            Assert.Equal(5, overlay.Routes[1].Points.Count);
            Assert.Equal(27.1832, overlay.Markers.Single().Position.Lat, 4);
        }));
    }

    /// <summary>
    /// The host's station order becomes a map index: the last station with coordinates at or
    /// before it, with orders before the first station clamped to it and past the end to the last.
    /// </summary>
    [Fact]
    public void StationOrderBecomesTheIndexOfTheLastMappedStationAtOrBeforeIt()
    {
        DataRow bl = HostRecords.Current.Tables["BillOfLading"].Rows[3];
        // Each pass rewrites StationOrder of Rows[3] before command 2 opens the path for parameter
        // "4"; the marker latitude shows which station was picked, and 99, past the end, picks the
        // last one.
        foreach (var (order, markerLat) in new[] { (30, 41.0082), (5, 53.5511), (99, 35.6892) })
        {
            bl["StationOrder"] = order;
            Ui.Run(() => _plugin.ExecuteCommand(2, "4"), Viewer((overlay, map) => Assert.Equal(markerLat, overlay.Markers.Single().Position.Lat, 4)));
        }
        // GeoPathInfo clamps the index it is given: with three points, 7 becomes 2 and -5 becomes
        // -1; with no points, 0 becomes -1.
        Assert.Equal(new[] { 2, -1, -1 }, new[] { 7, -5, 0 }.Select((index, i) =>
            new GeoPathInfo(new PointF[i == 2 ? 0 : 3], index, Color.Red).CurrentLocationIndex));
    }

    [Fact]
    public void OnGoingBillsOfLadingWithAPathAreDrawnInPredefinedColours()
    {
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(4, "")), Viewer((overlay, map) =>
        {
            Assert.Equal(4, overlay.Routes.Count);
            Assert.Equal(2, overlay.Markers.Count);
            Assert.All(overlay.Routes, r => Assert.Contains(r.Stroke.Color, PreDefinesColors.Colors));
            Assert.Equal(overlay.Routes[0].Stroke.Color, overlay.Routes[1].Stroke.Color);
        }));
        DataTable bls = HostRecords.Current.Tables["BillOfLading"];
        bls.Rows[0]["OnGoing"] = bls.Rows[1]["OnGoing"] = false;
        // Once rows 0 and 1 stop being on-going, no viewer opens and Ui.Message expects a message
        // box with this text; clearing row 2 as well leads to a different message.
        Ui.Run(() => _plugin.ExecuteCommand(4, ""), Ui.Message("متصل به مسیر معتبر"));
        bls.Rows[2]["OnGoing"] = false;
        Ui.Run(() => _plugin.ExecuteCommand(4, ""), Ui.Message("بارنامه‌های در راه صفر"));
    }

    [Fact]
    public void OnGoingContainersWithAPathAreDrawn()
    {
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(5, "")), Viewer((overlay, map) =>
        {
            Assert.Equal(new[] { 3, 3, 0, 5 }, overlay.Routes.Select(r => r.Points.Count));
            Assert.Equal(new[] { 6.9271, 27.1832 }, overlay.Markers.Select(m => Math.Round(m.Position.Lat, 4)));
        }));
        DataTable containers = HostRecords.Current.Tables["Container"];
        // PathId 0 detaches rows 0 and 1 from any path, so a message replaces the viewer; making
        // them not on-going too gives another message.
        containers.Rows[0]["PathId"] = containers.Rows[1]["PathId"] = 0;
        Ui.Run(() => _plugin.ExecuteCommand(5, ""), Ui.Message("کانتینرهای در راه متصل به مسیر معتبر صفر"));
        containers.Rows[0]["OnGoing"] = containers.Rows[1]["OnGoing"] = false;
        Ui.Run(() => _plugin.ExecuteCommand(5, ""), Ui.Message("کانتینرهای در راه صفر"));
    }

    [Fact]
    public void AboutShowsThePluginIdentity()
    {
        // About is not offered for command 0 but is for -1, where it opens PluginAboutForm, whose
        // info label shows the plug-in's guid.
        Assert.False(_plugin.DisplaysAbout(0));
        Ui.Run(() => Assert.True(_plugin.DisplaysAbout(-1) && _plugin.ExecuteAbout(-1)), ("PluginAboutForm", f =>
        {
            Assert.Contains("{630a545e-4d12-4dbc-8e14-1bbb25c5ea37}", Ui.Find<Label>(f, "lblInfo").Text);
            f.Close();
        }));
    }

    [Fact]
    public void TheProviderChosenInConfigIsUsedByTheNextMap()
    {
        // The MapsConfig form opens, so DisplaysConfig(-1) is true; the whole condition being
        // false then means ExecuteConfig returns false even after OK.
        Ui.Run(() => Assert.False(_plugin.DisplaysConfig(-1) && _plugin.ExecuteConfig(-1)), ("MapsConfig", f =>
        {
            Ui.Find<ComboBox>(f, "cmbMapProvider").SelectedIndex = 1;
            Ui.Click(f, "btnOK");
        }));
        Ui.Run(() => _plugin.ExecuteCommand(1, "2"), Viewer((overlay, map) => Assert.Equal("OpenStreetMap", map.MapProvider.Name)));
        // Index 0 is put back so the provider choice does not carry into other tests.
        Ui.Run(() => _plugin.ExecuteConfig(-1), ("MapsConfig", f =>
        {
            Ui.Find<ComboBox>(f, "cmbMapProvider").SelectedIndex = 0;
            Ui.Click(f, "btnOK");
        }));
    }

    [Fact]
    public void ContextTagsParseToNumbersOrMinusOne()
    {
        MethodInfo find = typeof(Map).GetMethod("FindContextDouble", BindingFlags.NonPublic | BindingFlags.Instance);
        Func<string, double> latitude = text => (double)find.Invoke(_plugin, new object[] { "Latitude", text });
        // The tags carry dotted decimals whatever the culture, also where the separator is a comma.
        foreach (string culture in new[] { "en-US", "fr-FR" })
        {
            // A Latitude tag among others gives its value, a missing tag or one without its
            // closing bracket gives -1, and a tag whose text is not a number gives 0.
            Ui.InCulture(culture, () =>
                Assert.Equal(new[] { 35.7, -1, -1, 0 }, new[] { "[Zoom=3][Latitude=35.7]", "[Longitude=1]", "[Latitude=35.7", "[Latitude=abc]" }.Select(latitude)));
        }
    }

    [Fact]
    public void PathTextSkipsBadPairsAndStopsAtAnUnclosedOne()
    {
        DataTable stations = HostRecords.Current.Tables["Station"];
        // Path 7 gets three stations whose fourth and fifth values are latitude and longitude
        // text; the pair holding "north" is skipped, and each point's X holds the latitude.
        stations.Rows.Add(7, 1, "a", "35.5", "51.5");
        stations.Rows.Add(7, 2, "b", "north", "51.6");
        stations.Rows.Add(7, 3, "c", "35.7", "51.7");
        MethodInfo getPoints = typeof(Map).GetMethod("GetPathPoints", BindingFlags.NonPublic | BindingFlags.Static);
        Assert.Equal(new[] { 35.5f, 35.7f }, ((PointF[])getPoints.Invoke(null, new object[] { 7 })).Select(p => p.X));
        // The same result under fr-FR shows the path text is read with dotted decimals.
        Ui.InCulture("fr-FR", () => Assert.Equal(new[] { 35.5f, 35.7f }, ((PointF[])getPoints.Invoke(null, new object[] { 7 })).Select(p => p.X)));
        // The host fills a 1024-character buffer, so a long path ends in an unclosed pair.
        for (int i = 0; i < 60; i++)
            stations.Rows.Add(8, i, "s", "12.34567", "45.67891");
        // Each pair is 19 characters, so 1023 characters hold 53 whole pairs (1007 characters) and
        // 16 of the 54th, which stays unclosed and is dropped.
        Assert.Equal(1023 / "(12.34567,45.67891)".Length, ((PointF[])getPoints.Invoke(null, new object[] { 8 })).Length);
    }
}
