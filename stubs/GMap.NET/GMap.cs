// Stand-in for GMap.NET: the members that the map tools call. It loads no tiles (there is no
// network); it paints a plain background and, on it, the overlays' routes and markers, projected
// (Web Mercator) around Position at Zoom.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }
    }

    public enum MouseWheelZoomType { MousePositionAndCenter, MousePositionWithoutCenter, ViewCenter }

    public delegate void TileLoadStart();

    public delegate void TileLoadComplete(long ElapsedMilliseconds);
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        public GMapProvider(string name, Color background)
        {
            Name = name;
            Background = background;
        }

        public string Name { get; private set; }

        /// <summary>The plain colour painted where the provider's tiles would be.</summary>
        public Color Background { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider GoogleMap = new GMapProvider("GoogleMap", Color.FromArgb(229, 227, 223));
        public static readonly GMapProvider OpenStreetMap = new GMapProvider("OpenStreetMap", Color.FromArgb(242, 239, 233));
        public static readonly GMapProvider BingMap = new GMapProvider("BingMap", Color.FromArgb(234, 240, 246));
        public static readonly List<GMapProvider> List = new List<GMapProvider> { GoogleMap, OpenStreetMap, BingMap };
    }
}

namespace GMap.NET.WindowsForms
{
    public class GMapControl : UserControl
    {
        double _zoom;
        PointLatLng _position;
        Point _dragStart;

        public GMapControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable, false);
            MapProvider = GMapProviders.GoogleMap;
            MaxZoom = 17;
            Overlays = new List<GMapOverlay>();
        }

        public event TileLoadStart OnTileLoadStart;
        public event TileLoadComplete OnTileLoadComplete;

        /// <summary>
        /// Bearing, GrayScaleMode, NegativeMode and ShowTileGridLines are only stored in this stub;
        /// GMap.NET rotates the map by Bearing, recolours its tiles in the two modes and draws tile
        /// borders for the last.
        /// </summary>
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; }
        public bool GrayScaleMode { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public bool MarkersEnabled { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public bool ShowTileGridLines { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }
        public GMapProvider MapProvider { get; set; }
        public List<GMapOverlay> Overlays { get; private set; }

        /// <summary>Kept within MinZoom..MaxZoom.</summary>
        public double Zoom
        {
            get { return _zoom; }
            set { _zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        public PointLatLng Position
        {
            get { return _position; }
            set { _position = value; Invalidate(); }
        }

        double WorldSize { get { return 256 * Math.Pow(2, Zoom); } }

        /// <summary>Web Mercator: the point's place in world pixels at the current zoom.</summary>
        PointF ToWorld(PointLatLng p)
        {
            double sinLat = Math.Sin(Math.Max(-85.0511, Math.Min(85.0511, p.Lat)) * Math.PI / 180);
            return new PointF((float)((p.Lng + 180) / 360 * WorldSize),
                (float)((0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI)) * WorldSize));
        }

        public PointF FromLatLngToLocal(PointLatLng p)
        {
            PointF world = ToWorld(p), center = ToWorld(Position);
            return new PointF(world.X - center.X + Width / 2f, world.Y - center.Y + Height / 2f);
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            PointF center = ToWorld(Position);
            double worldX = center.X + x - Width / 2.0, worldY = center.Y + y - Height / 2.0;
            double lng = worldX / WorldSize * 360 - 180;
            double lat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * worldY / WorldSize))) * 180 / Math.PI;
            return new PointLatLng(lat, lng);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // These events fire around every repaint here, whereas GMap.NET raises them when it
            // starts and finishes loading tiles.
            OnTileLoadStart?.Invoke();
            Stopwatch watch = Stopwatch.StartNew();
            e.Graphics.Clear(MapProvider.Background);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Routes and markers are painted whatever RoutesEnabled and MarkersEnabled hold,
            // unlike GMap.NET, which skips them when those are false.
            foreach (GMapOverlay overlay in Overlays)
            {
                foreach (GMapRoute route in overlay.Routes)
                {
                    if (route.Points.Count > 1)
                        e.Graphics.DrawLines(route.Stroke, route.Points.ConvertAll(FromLatLngToLocal).ToArray());
                }
                foreach (GMapMarker marker in overlay.Markers)
                    marker.OnRender(e.Graphics, FromLatLngToLocal(marker.Position));
            }
            e.Graphics.DrawString(MapProvider.Name + "  zoom " + Zoom, Font, Brushes.DimGray, 4, 4);
            base.OnPaint(e);
            OnTileLoadComplete?.Invoke(watch.ElapsedMilliseconds);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _dragStart = e.Location;
            base.OnMouseDown(e);
        }

        /// <summary>Drags the map with the right button, as the status bar tells the user.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (CanDragMap && e.Button == MouseButtons.Right)
            {
                Position = FromLocalToLatLng(Width / 2 - e.X + _dragStart.X, Height / 2 - e.Y + _dragStart.Y);
                _dragStart = e.Location;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// The map takes no focus, so that keys reach its form; the form's wheel turns over the
        /// map zooms it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Form form = FindForm();
            if (form != null)
                form.MouseWheel += (sender, args) =>
                {
                    if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
                        OnMouseWheel(args);
                };
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Each wheel event moves Zoom one step and leaves Position as it is, whatever
            // MouseWheelZoomType holds; GMap.NET uses that setting to zoom about the mouse
            // position.
            Zoom += Math.Sign(e.Delta);
            base.OnMouseWheel(e);
        }
    }

    public class GMapOverlay
    {
        public GMapOverlay(GMapControl control, string id)
        {
            Control = control;
            Id = id;
            Routes = new List<GMapRoute>();
            Markers = new List<GMapMarker>();
        }

        public GMapControl Control { get; private set; }
        public string Id { get; private set; }
        public List<GMapRoute> Routes { get; private set; }
        public List<GMapMarker> Markers { get; private set; }
    }

    public class GMapRoute
    {
        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points = new List<PointLatLng>(points);
            Name = name;
            Stroke = new Pen(Color.MidnightBlue, 5);
        }

        public List<PointLatLng> Points { get; private set; }
        public string Name { get; private set; }
        public Pen Stroke { get; set; }
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng position)
        {
            Position = position;
        }

        public PointLatLng Position { get; set; }
        public bool IsHitTestVisible { get; set; }

        public abstract void OnRender(Graphics g, PointF local);
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public class GMapMarkerGoogleGreen : GMapMarker
    {
        public GMapMarkerGoogleGreen(PointLatLng position) : base(position)
        {
        }

        /// <summary>A green pin whose point stands on the position.</summary>
        public override void OnRender(Graphics g, PointF local)
        {
            g.FillPolygon(Brushes.Green, new[] { local, new PointF(local.X - 6, local.Y - 14), new PointF(local.X + 6, local.Y - 14) });
            g.FillEllipse(Brushes.Green, local.X - 8, local.Y - 26, 16, 16);
            g.FillEllipse(Brushes.White, local.X - 3, local.Y - 21, 6, 6);
        }
    }
}
