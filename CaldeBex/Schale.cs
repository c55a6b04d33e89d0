using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace CaldeBex
{
    /// <summary>
    /// Schale, die die Ausschnitte für eine Schale umhüllt
    /// </summary>
    public class Schale:IDisposable
    {
        internal GraphicsPath gpSch;
        internal GraphicsPath gpOffn;

        /// <summary>
        /// gibt die gesamte Schale zurück
        /// </summary>
        /// <returns></returns>
        public GraphicsPath GetorgGPSch() {
            // The caller gets a copy and must dispose it; changing it leaves the panel unchanged.
            return (GraphicsPath)this.gpSch.Clone();
        }

        /// <summary>
        /// gibt den Ausschnitt der Schale zurück
        /// </summary>
        /// <returns></returns>
        public GraphicsPath GetorgGPOffn() {
            return (GraphicsPath)this.gpOffn.Clone();
        }

        /// <summary>
        /// Konstruktor für eine Schale, durch die Angabe von Polygonzügen, die den Umriss der Schale bilden
        /// </summary>
        /// <param name="polygons">Array aus Polygonzügen für die Schale, sind die Linien des polyzuges nicht geschlossen, wird dies vom Konstruktor vorgenommen</param>
        public Schale(params PointF[][] polygons) {
            // Each polygon is added as its own closed figure; in the region tests overlapping
            // figures follow the path's fill mode.
            gpSch = new GraphicsPath();
            foreach (PointF[] p in polygons)
                gpSch.AddPolygon(p);
            

            // A panel starts with no openings; the Add methods put shapes into this path.
            gpOffn = new GraphicsPath();
        }

        /// <summary>
        /// Erstellt einen runden Ausschnitt innerhalb der Schale
        /// </summary>
        /// <param name="center_x">X-Koordinate der Mitte des Kreises</param>
        /// <param name="center_y">Y-Koordinate der Mitte des Kreises</param>
        /// <param name="durchmesser">Durchmesser des Kreises</param>
        public void AddKreis(float center_x,float center_y, float durchmesser) {
            // The centre and diameter are turned into the bounding square of the ellipse: centre
            // 500 with diameter 200 gives a square starting at 400.
            gpOffn.AddEllipse(center_x - durchmesser*0.5f, center_y - durchmesser*0.5f, durchmesser, durchmesser);
        }

        /// <summary>
        /// Erstellt einen rechteckigen innerhalb der Schale
        /// </summary>
        /// <param name="x">X-Koordinate des Startpunktes</param>
        /// <param name="y">Y-Koordinate des Startpunktes</param>
        /// <param name="width">Breite des Rechteckes (X-Richtung)</param>
        /// <param name="height">Höhe des Rechteckes (Y-Richtung)</param>
        public void AddRechteck(float x, float y, float width, float height) {
            RectangleF rec = new RectangleF(x, y, width, height);
            AddRechteck(rec);
        }

        /// <summary>
        /// Erstellt ein GraphicsPath-Rechteck innerhalb der Schale
        /// </summary>
        /// <param name="rec">Rechteck</param>
        public void AddRechteck(RectangleF rec) {
            gpOffn.AddRectangle(rec);
        }

        /// <summary>
        /// Erstellt ein polyfoermigen innerhalb der Schale
        /// </summary>
        /// <param name="polygon">Array aus Punkten (Polyzug, in X und Y Richtung monoton)</param>
        public void AddVieleck(PointF[] polygon) {
            gpOffn.AddPolygon(polygon);
        }

        /// <summary>
        /// Disposes both paths; copies from the Get methods are separate and must be disposed by
        /// the caller.
        /// </summary>
        public void Dispose() {
            gpSch.Dispose();
            gpOffn.Dispose();
        }
    }
}
