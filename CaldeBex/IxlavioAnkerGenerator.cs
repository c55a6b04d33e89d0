/*
 * Computes anchor pin positions for the area where two shell outlines overlap, given an inner and
 * an outer shell that each carry openings. GetAnkerPosition first records each shell's net area
 * and area-weighted centre from horizontal scan strips. It then lays a grid of base points over
 * the shared bounding box, shrunk by the edge margins, and tests each point against an
 * AnkerBereich: inside both shells, outside every opening, and clear of the margin bands. Points
 * that pass are kept as they are. For the others, a stepwise search along the four axis directions
 * looks for replacements, and diagonal pairs closer than MIN_PIN_ABST are thinned. All parameters
 * and last-call results are static and shared by every caller, so set the parameters before the
 * call and read the area and centre properties after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CaldeBex
{
    /// <summary>
    /// Klasse zur Generierung der Anker für Thermobasanker
    /// </summary>
    public class SchoeckAnkerGenerator
    {
        /// <summary>
        /// minimaler Abstand zwischen 2 Pins 
        /// </summary>
        public const int MIN_PIN_ABST = 200;

        /// <summary>
        /// Schrittweite bei Verkürzung der Abstandslinie
        /// </summary>
        private const int SCHRITT = 10;

        #region Parameter
        //-------------------------------------------
        // Betriebsparameter
        //-------------------------------------------
        private static int rastX = 400;            // Abstand der Basispunkte in X richtung
        /// <summary>
        /// Grid spacing in X and Y. gibKette2 may shorten the last spacing, but it never makes any
        /// gap wider than this.
        /// </summary>
        private static int rastY = 400;            // Abstand der Basispunkte in Y richtung

        /// <summary>
        /// The opening margins are used in three places: as half-widths of the exclusion band
        /// around openings in gibRegion, in the minimum that ValidatorMaxOffnAbst enforces, and to
        /// set the search reserve in getAnkerPosition.
        /// </summary>
        private static int minOeffnRandAbstandY = 100; // min. Abstand vom Öffnungsrand in Y 
        private static int minOeffnRandAbstandX = 100; // min. Abstand vom Öffnungsrand in X 
        /// <summary>
        /// The shell-edge margins shrink the base-point box in getAnkerPosition and set the
        /// half-width of the exclusion band along the shell outlines.
        /// </summary>
        private static int minRandAbstandY = 100;          // min. Abstand vom Styroporrand in Y
        private static int minRandAbstandX = 100;          // min. Abstand vom Styroporrand in X
        /// <summary>
        /// Read it only through MaxOeffnRandAbstand. That getter can raise this field before
        /// returning it.
        /// </summary>
        private static int maxOeffnAbstand = 300;          // max. Abstand der Anker von der Öffnung
        #endregion

        /// <summary>
        /// Berechnet die Ankerpunkte für zwei Styroporgangausschnitte
        /// </summary>
        /// <param name="schaleIn">Ausschnitt der unteren Schale</param>
        /// <param name="schaleAus">Ausschnitt der oberen Schale</param>
        /// <returns></returns>
        public static PointF[] GetAnkerPosition(Schale schaleIn, Schale schaleAus) {
            // Public entry point. It also overwrites the static SchIn/SchAus area and centre
            // properties as a side effect.
            return getAnkerPosition(schaleIn, schaleAus);
        }

        /// <summary>
        /// Abstand der Basispunkte in X Richtung
        /// </summary>
        public static float RastX {
            get { 
                return rastX; 
            }
            // Rounded to a whole unit with Math.Round, which rounds halves to even: 399.5 becomes
            // 400, and 400.5 also becomes 400.
            set {
                rastX = (int)Math.Round(value);
            }
        }

        /// <summary>
        /// Abstand der Basispunkte in Y Richtung
        /// </summary>
        public static float RastY {
            get {
                return rastY;
            }
            set {
                rastY = (int)Math.Round(value);
            }
        }

        /// <summary>
        /// min. Abstand vom Styroporrand in X Richtung
        /// </summary>
        public static float MinRandAbstandX {
            get { 
                return minRandAbstandX; 
            }
            set { 
                minRandAbstandX = (int)Math.Round(value); 
            }
        }

        /// <summary>
        /// min. Abstand vom Styroporrand in Y Richtung
        /// </summary>
        public static float MinRandAbstandY {
            get {
                return minRandAbstandY;
            }
            set {
                minRandAbstandY = (int)Math.Round(value);
            }
        }

        /// <summary>
        /// min. Abstand vom Öffnungsrand in X Richtung
        /// </summary>
        public static float MinOeffnRandAbstandX {
            get { 
                return minOeffnRandAbstandX; 
            }
            set { 
                minOeffnRandAbstandX = (int)Math.Round(value); 
            }
        }

        /// <summary>
        /// min. Abstand vom Öffnungsrand in Y Richtung
        /// </summary>
        public static float MinOeffnRandAbstandY {
            get {
                return minOeffnRandAbstandY; 
            }
            set {
                minOeffnRandAbstandY = (int)Math.Round(value); 
            }
        }

        /// <summary>
        /// max. Abstand der Ankeren von der Öffnung
        /// </summary>
        public static float MaxOeffnRandAbstand {
            get {
                // The getter enforces a lower bound and writes it back through the setter. Reading
                // the property can therefore change the stored value after a margin has been
                // raised.
                int a = ValidatorMaxOffnAbst();
                if (a != maxOeffnAbstand)
                    MaxOeffnRandAbstand = a;
                return maxOeffnAbstand; 
            }
            set {
                // Any rounded value is accepted here. The lower bound is applied only on the next
                // read of the getter.
                int a = (int)Math.Round(value);
                if (a != maxOeffnAbstand) {
                    maxOeffnAbstand = (int)Math.Round(value);
                }
            }
        }

        /// <summary>
        /// validation
        /// </summary>
        private static int ValidatorMaxOffnAbst() {
            // The lower bound is half the minimum pin spacing plus the larger opening margin. With
            // the defaults that is 200/2 + 100 = 200, so 300 stays. If an opening margin is 250,
            // the bound becomes 350 and replaces 300.
            int minRand = Math.Max(minOeffnRandAbstandX, minOeffnRandAbstandY);
            return Math.Max(maxOeffnAbstand, MIN_PIN_ABST / 2 + minRand);
        }

        /// <summary>
        /// Flaeche des unteren Styroporausschnitts für die letzte Berechnung
        /// </summary>
        public static float SchInFlaeche { get; private set; }

        /// <summary>
        /// Centre Of Gravity für den unteren Styroporausschnitts für die letzte Berechnung
        /// </summary>
        public static PointF SchInCenter { get; private set; }

        /// <summary>
        /// Flaeche des oberen Styroporausschnitts für die letzte Berechnung
        /// </summary>
        public static float SchAusFlaeche { get; private set; }

        /// <summary>
        /// Centre Of Gravity für den oberen Styroporausschnitts für die letzte Berechnung
        /// </summary>
        public static PointF SchAusCenter { get; private set; }

        /// <summary>
        /// Berechnet die noetigen Abstände für optimalen Ankerposition
        /// </summary>
        /// <param name="aktVal"></param>
        /// <param name="nextVal"></param>
        /// <param name="sicherVal"></param>
        /// <returns></returns>
        private static float gibErforderlichenAbstand(float aktVal, float nextVal, float sicherVal) {
            // Returns how far a base point may reach toward one neighbour, signed toward that
            // neighbour. The reach is half the gap, or further if that leaves no more than
            // sicherVal to the neighbour. Example: akt 500, next 100, sicher 200 gives a gap of
            // 400, max(200, 200) = 200, and the result is -200. With sicher 100 the result is
            // -300.
            float gesAbst = Math.Abs(nextVal - aktVal);
            float halbAbst = gesAbst / 2f;
            float minAbst = gesAbst - sicherVal;
            float abst = Math.Max(halbAbst, minAbst);

            return nextVal >= aktVal ? abst : -abst;
        }

        /// <summary>
        /// Berechnet die Ankerpunkte für einer Styroporgangausschnitte
        /// </summary>
        /// <param name="schaleIn">Ausschnitt der unteren Schale</param>
        /// <param name="schaleAus">Ausschnitt der oberen Schale</param>
        /// <returns></returns>
        private static PointF[] getAnkerPosition(Schale schaleIn, Schale schaleAus) {

            // Must run first, because the static area and centre properties describe the shells
            // passed to this call.
            setAreasandPnt(schaleIn, schaleAus);

            // Grid box: the intersection of both shells' bounding boxes, pulled in by the edge
            // margins. For example, both shells spanning 0..2000 in X with margin 100 gives
            // 100..1900.
            RectangleF gesRec = schaleIn.gpSch.GetBounds();
            gesRec = RectangleF.Intersect(gesRec, schaleAus.gpSch.GetBounds());

            gesRec.Inflate(-minRandAbstandX, -minRandAbstandY);
            // Built once per call, so both shells' paths are flattened a single time and then
            // reused for every visibility test below.
            AnkerBereich r = gibRegion(schaleIn, schaleAus);
            PointF?[,] basPoints = genBasPoints(gesRec);
            // genBasPoints puts X positions in the first dimension, so i steps along X and j along
            // Y, despite the names rows and cols. Every cell holds a value, so .Value below cannot
            // be null.
            int rows = basPoints.GetLength(0);
            int cols = basPoints.GetLength(1);

            PointFKreuz[,] points = new PointFKreuz[rows, cols];
            for (int i = 0; i < rows; i++) {
                for (int j = 0; j < cols; j++) {
                    PointF baseP = basPoints[i, j].Value;
                    // A base point inside the allowed area becomes a single-point cross. Otherwise
                    // a search box is built that reaches partway toward each grid neighbour.
                    if (!r.IsVisible(baseP)) {
                        // wenn der Basispunkt außerhalb der Schnittmenge ist, wird ein Kreuz gebaut!
                        // Kreuz ist ein Konstrukt das bis 4 Punkte in axialrichtung einhällten kann (L,R,T,B)
                        float iT = (MaxOeffnRandAbstand - minOeffnRandAbstandX);
                        float iS = (MaxOeffnRandAbstand - minOeffnRandAbstandY);
                        // source: x0-neigbour | y0-neigbour | x1-neigbour | y1-neigbour 
                        float Ls = i > 0 ? baseP.X + gibErforderlichenAbstand(baseP.X, basPoints[i - 1, j].Value.X, iT) : baseP.X;
                        float Ts = j > 0 ? baseP.Y + gibErforderlichenAbstand(baseP.Y, basPoints[i, j - 1].Value.Y, iS) : baseP.Y;
                        float Rs = i < rows - 1 ? baseP.X + gibErforderlichenAbstand(baseP.X, basPoints[i + 1, j].Value.X, iT) : baseP.X;
                        float Bs = j < cols - 1 ? baseP.Y + gibErforderlichenAbstand(baseP.Y, basPoints[i, j + 1].Value.Y, iS) : baseP.Y;

                        // The box is widened by 1 on every side so that a reach landing exactly on
                        // a grid step is still searched.
                        RectangleF ber = new RectangleF(Ls - 1f, Ts - 1f, Rs - Ls + 2f, Bs - Ts + 2f);
                        // Returns null when no direction finds a visible point. The collection
                        // loop below skips those cells.
                        points[i, j] = GibAchsialPoints(baseP, ber, r);
                    }
                    else {
                        // A base point that already lies inside the allowed area is used
                        // unchanged.
                        points[i, j] = new PointFKreuz(baseP);
                    }
                }
            }

            // Collects the points in grid order: all Y positions of the first X column, then the
            // next column, and so on.
            List<PointF> erg = new List<PointF>();
            for (int i = 0; i < rows; i++) {
                for (int j = 0; j < cols; j++) {
                    if (points[i, j] != null){
                        PointF[] kreuzPoints;
                        
                        kreuzPoints = points[i, j].GetPoints();
                        
                        // Null results from GetPoints are skipped, so an empty cross contributes
                        // nothing.
                        if (kreuzPoints != null)
                            erg.AddRange(kreuzPoints);
                    }
                }

            }
            return erg.ToArray();
        }

        private static void pruefeAbst(ref PointF? P1, ref PointF? P2, PointF? basP1, PointF? basP2, float minAbst, bool X) {
            if (P1.HasValue && P2.HasValue) {
                if (X) {
                    if (Math.Abs(P1.Value.X - P2.Value.X) < minAbst) {
                        if (Math.Abs(P1.Value.X - basP1.Value.X) > Math.Abs(P2.Value.X - basP2.Value.X))
                            P1 = null;
                        else
                            P2 = null;
                    }
                }
                else {
                    if (Math.Abs(P1.Value.Y - P2.Value.Y) < minAbst) {
                        if (Math.Abs(P1.Value.Y - basP1.Value.Y) > Math.Abs(P2.Value.Y - basP2.Value.Y))
                            P1 = null;
                        else
                            P2 = null;
                    }
                }
            }
        }

        private static void AussortierenWennZuNahAlt(PointF?[,] points, PointFKreuz[,] pointsOffn, PointF?[,] basPoints) {
            float mOTX = MaxOeffnRandAbstand - minOeffnRandAbstandX - 2;
            float mOTY = MaxOeffnRandAbstand - minOeffnRandAbstandY - 2;
            int rows = points.GetLength(0);
            int cols = points.GetLength(1);

            for (int i = 0; i < rows; i++) {
                for (int j = 0; j < cols; j++) {
                    /*
                     * A __ B
                     * | /|
                     * |/ | 
                     * C __ D
                     */
                    if (i > 0) {
                        PointF? A = pointsOffn[i, j] == null ? points[i, j] : pointsOffn[i, j].PointL;
                        PointF? B = pointsOffn[i - 1, j] == null ? points[i - 1, j] : pointsOffn[i - 1, j].PointR;
                        pruefeAbst(ref A, ref B, basPoints[i, j], basPoints[i - 1, j], mOTX, true);
                    }
                }
            }
        }

        private static float GibEntf(PointFKreuz[,] points, int i, int j, Richt richt) {
            int rows = points.GetLength(0);
            int cols = points.GetLength(1);
            if (points[i, j] != null) {

                PointF? A = null;
                PointF? B = null;
                switch (richt) {
                    case Richt.L:
                        A = points[i, j].RelPointL;
                        if (i > 0 && points[i - 1, j] != null)
                            B = points[i - 1, j].RelPointR;
                        break;
                    case Richt.R:
                        A = points[i, j].RelPointR;
                        if (i < rows - 1 && points[i + 1, j] != null)
                            B = points[i + 1, j].RelPointL;
                        break;
                    case Richt.T:
                        A = points[i, j].RelPointT;
                        if (j > 0 && points[i, j - 1] != null)
                            B = points[i, j - 1].RelPointB;
                        break;
                    case Richt.B:
                        A = points[i, j].RelPointB;
                        if (j < cols - 1 && points[i, j + 1] != null)
                            B = points[i, j + 1].RelPointT;
                        break;
                }
                if (A != null && B != null) {

                }
            }
            return 0f;
        }

        private static PointFKreuz[,] AussortierenWennZuNah(PointFKreuz[,] points, PointF?[,] basPoints) {
            float mOTX = MaxOeffnRandAbstand - minOeffnRandAbstandX - 2;
            float mOTY = MaxOeffnRandAbstand - minOeffnRandAbstandY - 2;
            int rows = points.GetLength(0);
            int cols = points.GetLength(1);
            for (int i = 0; i < rows; i++) {
                for (int j = 0; j < cols; j++) {
                    /*
                     * A __ B
                     * | /|
                     * |/ | 
                     * C __ D
                     */
                    if (points[i, j] != null) {
                        if (i > 0 && points[i - 1, j] != null) {
                            float AX = points[i, j].RelPointL.Value.X;
                            float BX = points[i - 1, j].RelPointR.Value.X;
                            // This first check uses the fixed spacing MIN_PIN_ABST, while the other three
                            // use the reduced reserve mOTX or mOTY.
                            if (Math.Abs(AX - BX) < MIN_PIN_ABST) {
                                if (Math.Abs(points[i, j].RelPointL.Value.X - basPoints[i, j].Value.X) >
                                    Math.Abs(points[i - 1, j].RelPointR.Value.X - basPoints[i - 1, j].Value.X)) {
                                    points[i, j].RelPointL = null;
                                    break;
                                }
                                else
                                    points[i - 1, j].RelPointR = null;
                            }
                        }

                        if (i < rows - 1 && points[i, j].RelPointR != null && points[i + 1, j] != null && points[i + 1, j].RelPointL != null) {
                            float AX = points[i, j].RelPointR.Value.X;
                            float BX = points[i + 1, j].RelPointL.Value.X;
                            if (Math.Abs(AX - BX) < mOTX) {
                                if (Math.Abs(points[i, j].RelPointR.Value.X - basPoints[i, j].Value.X) >
                                    Math.Abs(points[i + 1, j].RelPointL.Value.X - basPoints[i + 1, j].Value.X)) {
                                    points[i, j].RelPointR = null;
                                    break;
                                }
                                else
                                    points[i + 1, j].RelPointL = null;
                            }
                        }

                        if (j > 0 && points[i, j].RelPointB != null && points[i, j - 1] != null && points[i, j - 1].RelPointT != null) {
                            float AX = points[i, j].RelPointB.Value.Y;
                            float BX = points[i, j - 1].RelPointT.Value.Y;
                            if (Math.Abs(AX - BX) < mOTY) {
                                if (Math.Abs(points[i, j].RelPointB.Value.Y - basPoints[i, j].Value.Y) >
                                    Math.Abs(points[i, j - 1].RelPointT.Value.Y - basPoints[i, j - 1].Value.Y)) {
                                    points[i, j].RelPointB = null;
                                    break;
                                }
                                else
                                    points[i, j - 1].RelPointT = null;
                            }
                        }

                        if (j < cols - 1 && points[i, j].RelPointT != null && points[i, j + 1] != null && points[i, j + 1].RelPointB != null) {
                            float AX = points[i, j].RelPointT.Value.Y;
                            float BX = points[i, j + 1].RelPointB.Value.Y;
                            if (Math.Abs(AX - BX) < mOTY) {
                                if (Math.Abs(points[i, j].RelPointT.Value.Y - basPoints[i, j].Value.Y) >
                                    Math.Abs(points[i, j + 1].RelPointB.Value.Y - basPoints[i, j + 1].Value.Y)) {
                                    points[i, j].RelPointT = null;
                                    break;
                                }
                                else
                                    points[i, j + 1].RelPointB = null;
                            }
                        }

                    }
                }
            }
            return points;
        }

        private static PointFKreuz GibAchsialPoints(PointF p, RectangleF ber, AnkerBereich r) {
            PointFKreuz retVal = new PointFKreuz();

            // Reach in each direction, from the base point to the box edge. The cast truncates,
            // and one extra step is added. Example: p.X 1000 and ber.Right 1201 give 211, so radii
            // 10 to 210 are tried to the right.
            int rRight = (int)(ber.Right - p.X) + SCHRITT;
            int rBot = (int)(ber.Bottom - p.Y) + SCHRITT;
            int rLeft = (int)(p.X - ber.Left) + SCHRITT;
            int rTop = (int)(p.Y - ber.Top) + SCHRITT;

            // The loop runs to the largest reach. Each direction stops checking once it has a
            // point or once the radius passes its own reach.
            int rMax = Math.Max(Math.Max(rRight, rBot), Math.Max(rLeft, rTop));

            for (int radius = SCHRITT; radius <= rMax; radius += SCHRITT) {
                PointF p0;
                // Rechts
                if (!(retVal.PointR.HasValue || radius > rRight)) {
                    p0 = new PointF(p.X + radius, p.Y);
                    if (r.IsVisible(p0)) {
                        retVal.PointR = p0;
                    }
                }
                // Links
                if (!(retVal.PointL.HasValue || radius > rLeft)) {
                    p0 = new PointF(p.X - radius, p.Y);
                    if (r.IsVisible(p0)) {
                        retVal.PointL = p0;
                    }
                }
                // oben
                if (!(retVal.PointT.HasValue || radius > rBot)) {
                    p0 = new PointF(p.X, p.Y + radius);
                    if (r.IsVisible(p0)) {
                        retVal.PointT = p0;
                    }
                }
                // unten
                if (!(retVal.PointB.HasValue || radius > rTop)) {
                    p0 = new PointF(p.X, p.Y - radius);
                    if (r.IsVisible(p0)) {
                        retVal.PointB = p0;
                    }
                }

            }
            // The four corner pairs are checked in order R/T, R/B, L/T, L/B. A point dropped in an
            // earlier check is no longer present for a later one, so changing this order can
            // change which points survive.
            PointF?[] a = pruefeDiagonalAbst(p, retVal.PointR, retVal.PointT, MIN_PIN_ABST);
            retVal.PointR = a[0];
            retVal.PointT = a[1];

            PointF?[] b = pruefeDiagonalAbst(p, retVal.PointR, retVal.PointB, MIN_PIN_ABST);
            retVal.PointR = b[0];
            retVal.PointB = b[1];

            PointF?[] c = pruefeDiagonalAbst(p, retVal.PointL, retVal.PointT, MIN_PIN_ABST);
            retVal.PointL = c[0];
            retVal.PointT = c[1];

            PointF?[] d = pruefeDiagonalAbst(p, retVal.PointL, retVal.PointB, MIN_PIN_ABST);
            retVal.PointL = d[0];
            retVal.PointB = d[1];


            // A cross in which every direction came up empty is returned as null instead of as an
            // empty cross.
            return (retVal.PointB.HasValue || retVal.PointL.HasValue || retVal.PointR.HasValue || retVal.PointT.HasValue) ? retVal : null;
        }

        /// <summary>
        /// Berechnet den Abstand zwischen zwei Punkten  
        /// </summary>
        private static float gibAbstand(PointF p1, PointF p2) {
            // Plain Euclidean distance. istImStreifen also uses it for the band test, in Y-scaled
            // coordinates.
            return (float)Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
        }

        private static PointF?[] pruefeDiagonalAbst(PointF baseP, PointF? p1, PointF? p2, float minAbst) {
            // If only one of the two points exists, both are returned unchanged.
            if (p1.HasValue && p2.HasValue) {
                if (gibAbstand(p1.Value, p2.Value) < minAbst) {
                    // When the two points are closer than minAbst, the one nearer the base point
                    // is kept. On equal distances p1 is dropped.
                    if (gibAbstand(baseP, p1.Value) < gibAbstand(baseP, p2.Value))
                        p2 = null;
                    else
                        p1 = null;
                }
            }
            return new PointF?[]{p1, p2};
        }


        /// <summary>
        /// verschiebt den Punkt im kreisförmigen Rasteren
        /// </summary>
        private static bool VerschiebePointAlleRicht(ref PointF? pp, RectangleF ber, Region r) {
            PointF p0;
            int rRight = (int)(ber.Right - pp.Value.X) + SCHRITT;
            int rBot = (int)(ber.Bottom - pp.Value.Y) + SCHRITT;
            int rLeft = (int)(pp.Value.X - ber.Left) + SCHRITT;
            int rTop = (int)(pp.Value.Y - ber.Top) + SCHRITT;

            int rMax = Math.Max(Math.Max(rRight, rBot), Math.Max(rLeft, rTop));
            PointF v = pp.Value;

            for (int radius = SCHRITT; radius <= rMax; radius += SCHRITT) {
                for (int w = 0; w <= radius; w += SCHRITT) {
                    // rechts unten
                    if (radius <= rRight) {
                        p0 = new PointF(v.X + radius, v.Y + w);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }

                        // rechts oben
                        p0 = new PointF(v.X + radius, v.Y - w);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }
                    }

                    // links unten
                    if (radius <= rLeft) {
                        p0 = new PointF(v.X - radius, v.Y + w);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }

                        // links oben
                        p0 = new PointF(v.X - radius, v.Y - w);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }
                    }

                    // unten rechts
                    if (radius <= rBot) {
                        p0 = new PointF(v.X + w, v.Y + radius);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }

                        p0 = new PointF(v.X - w, v.Y + radius);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }
                    }

                    if (radius <= rTop) {
                        p0 = new PointF(v.X + w, v.Y - radius);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }

                        p0 = new PointF(v.X - w, v.Y - radius);
                        if (r.IsVisible(p0)) {
                            pp = p0;
                            return true;
                        }
                    }
                }
            }
            return false; // etwas wird nicht stimmen
        }

        /// <summary>
        /// Berrechnet die Gesamtflaeche der Styroporgangausschnitte
        /// </summary>
        private static float getRecArea(params RectangleF[] recs) {
            // Sum of width times height. An empty argument list gives 0.
            float retVal = 0;
            foreach (RectangleF rec in recs) {
                retVal += rec.Width * rec.Height;
            }
            return retVal;
        }
        /// <summary>
        /// Berrechnet die Centre of Gravity der Styroporgangausschnitte
        /// </summary>
        private static PointF getRecCenterGrav(params RectangleF[] recs) {
            // Area-weighted mean of the rectangle centres. With no rectangles, m stays 0 and both
            // coordinates come out as NaN.
            float x = 0, y = 0, m = 0;
            foreach (RectangleF rec in recs) {
                float flaech = rec.Width * rec.Height;
                x += flaech * (rec.X + rec.Width / 2f);
                y += flaech * (rec.Y + rec.Height / 2f);
                m += flaech;
            }
            return new PointF(x / m, y / m);
        }

        /// <summary>
        /// initialisert die Flaechen und Centre of Gravity der Styroporgangausschnitte
        /// </summary>
        /// <param name="schaleIn"></param>
        /// <param name="schaleAus"></param>
        private static void setAreasandPnt(Schale schaleIn, Schale schaleAus) {
            // The scan rectangles cover the panel minus its openings without overlap, so their
            // summed areas give the net area of the panel minus its openings.
            RectangleF[] recs = gibScans(schaleIn);
            // These static properties are overwritten on every GetAnkerPosition call, so they only
            // ever describe the most recent pair of shells.
            SchInFlaeche = getRecArea(recs);
            SchInCenter = getRecCenterGrav(recs);

            recs = gibScans(schaleAus);
            SchAusFlaeche = getRecArea(recs);
            SchAusCenter = getRecCenterGrav(recs);
        }

        /// <summary>
        /// Überschneidung zweier Styroporgangausschnitte
        /// </summary>
        private static AnkerBereich gibRegion(Schale schaleIn, Schale schaleAus) {
            // A band as wide as a pen of width 2*margin - 1 reaches margin - 0.5 to each side of
            // the outline; Y distances are divided by the Y/X margin ratio so the band's Y reach
            // follows the Y margin.
            // This divides by the X margin, so an X margin of zero gives an infinite or NaN scale.
            float sT = (float)minRandAbstandY / (float)minRandAbstandX;
            // Same Y-to-X scaling as sT, but for the bands around openings.
            float sTOeffn = (float)minOeffnRandAbstandY / (float)minOeffnRandAbstandX;

            // The 0.5 subtraction matches the pen half-width described above. For margin 100 the
            // band reaches 99.5 from the outline.
            return new AnkerBereich(schaleIn, schaleAus, minRandAbstandX - 0.5f, sT, minOeffnRandAbstandX - 0.5f, sTOeffn);
        }

        /// <summary>
        /// Schnittmenge beider Schalen ohne Öffnungen und ohne die Randstreifen, punktweise geprüft
        /// (libgdiplus kennt kein GraphicsPath.Widen und scheitert an großen Pfadregionen)
        /// </summary>
        private class AnkerBereich {
            /// <summary>
            /// Flattened figure lists for both shells and both opening sets. They are computed once
            /// in the constructor and read by every IsVisible call.
            /// </summary>
            private readonly List<PointF[]> schIn, offIn, schAus, offAus;
            /// <summary>
            /// hRand and hOeffn are band half-widths in X units. sRand and sOeffn divide Y
            /// coordinates, so the bands reach further or less far in Y.
            /// </summary>
            private readonly float hRand, sRand, hOeffn, sOeffn;

            public AnkerBereich(Schale schaleIn, Schale schaleAus, float hRand, float sRand, float hOeffn, float sOeffn) {
                schIn = gibFiguren(schaleIn.gpSch);
                offIn = gibFiguren(schaleIn.gpOffn);
                schAus = gibFiguren(schaleAus.gpSch);
                offAus = gibFiguren(schaleAus.gpOffn);
                this.hRand = hRand;
                this.sRand = sRand;
                this.hOeffn = hOeffn;
                this.sOeffn = sOeffn;
            }

            public bool IsVisible(PointF p) {
                // The cheap containment tests come first, so the costlier band tests run only when
                // the point is inside both shells and outside both opening sets.
                return istInnen(schIn, p) && istInnen(schAus, p) && !istInnen(offIn, p) && !istInnen(offAus, p)
                    && !istImStreifen(schIn, p, hRand, sRand) && !istImStreifen(schAus, p, hRand, sRand)
                    && !istImStreifen(offIn, p, hOeffn, sOeffn) && !istImStreifen(offAus, p, hOeffn, sOeffn);
            }
        }

        /// <summary>
        /// Figuren des Pfades als geschlossene Polygonzüge (Kurven geglättet)
        /// </summary>
        private static List<PointF[]> gibFiguren(GraphicsPath gp) {
            // An empty path gives an empty list. istInnen then reports outside and istImStreifen
            // reports no band, so an empty opening path excludes nothing.
            List<PointF[]> erg = new List<PointF[]>();
            if (gp.PointCount == 0)
                return erg;
            // A clone is flattened so that the caller's path keeps its curves.
            using (GraphicsPath f = (GraphicsPath)gp.Clone()) {
                f.Flatten();
                PointF[] pts = f.PathPoints;
                byte[] typ = f.PathTypes;
                int start = 0;
                // The loop runs one index past the end so that the last figure is flushed. Each
                // Start point type begins a new figure.
                for (int i = 1; i <= pts.Length; i++) {
                    if (i == pts.Length || (typ[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start) {
                        PointF[] fig = new PointF[i - start];
                        Array.Copy(pts, start, fig, 0, fig.Length);
                        erg.Add(fig);
                        start = i;
                    }
                }
            }
            return erg;
        }

        /// <summary>
        /// Punkt in den Figuren nach der Füllregel Alternate
        /// </summary>
        private static bool istInnen(IEnumerable<PointF[]> figuren, PointF p) {
            // Even-odd ray casting across all figures together. A point inside two nested figures,
            // such as a hole drawn within the same path, counts as outside.
            bool innen = false;
            foreach (PointF[] f in figuren) {
                for (int i = 0, j = f.Length - 1; i < f.Length; j = i++) {
                    // The edge test requires exactly one endpoint above p.Y, so horizontal edges
                    // are skipped and the division below never has a zero Y difference.
                    if ((f[i].Y > p.Y) != (f[j].Y > p.Y) &&
                        p.X < f[i].X + (f[j].X - f[i].X) * (p.Y - f[i].Y) / (f[j].Y - f[i].Y))
                        innen = !innen;
                }
            }
            return innen;
        }

        /// <summary>
        /// Liegt p im Streifen der halben Breite h um die Umrisse, mit Gehrung an den Ecken wie bei
        /// Widen mit dem Standardstift; Y-Abstände werden durch s geteilt
        /// </summary>
        private static bool istImStreifen(List<PointF[]> figuren, PointF p, float h, float s) {
            // Y values are divided by s, so a distance h in these coordinates equals h in X and
            // h*s in Y. With Y margin 50 and X margin 100, s is 0.5.
            PointF q = new PointF(p.X, p.Y / s);
            foreach (PointF[] f in figuren) {
                int n = f.Length;
                // Edges wrap around with modulo n, so each figure is treated as closed even if its
                // last point does not repeat its first.
                for (int i = 0; i < n; i++) {
                    PointF a = new PointF(f[i].X, f[i].Y / s);
                    PointF b = new PointF(f[(i + 1) % n].X, f[(i + 1) % n].Y / s);
                    PointF c = new PointF(f[(i + 2) % n].X, f[(i + 2) % n].Y / s);
                    float dx = b.X - a.X, dy = b.Y - a.Y;
                    float l2 = dx * dx + dy * dy;
                    // Projection onto segment ab, clamped to its ends, so the nearest point never
                    // falls beyond a or b. A zero-length segment uses a.
                    float t = l2 > 0 ? Math.Max(0f, Math.Min(1f, ((q.X - a.X) * dx + (q.Y - a.Y) * dy) / l2)) : 0f;
                    if (gibAbstand(q, new PointF(a.X + t * dx, a.Y + t * dy)) <= h)
                        return true;

                    // Gehrung an der Ecke b auf der Außenseite der Drehung, bis zur Gehrungsgrenze 10
                    float l1 = (float)Math.Sqrt(l2), lc = gibAbstand(b, c);
                    float kr = dx * (c.Y - b.Y) - dy * (c.X - b.X);
                    // Degenerate corners are skipped: a zero-length segment on either side, or a
                    // straight continuation with a zero cross product.
                    if (l1 == 0 || lc == 0 || kr == 0)
                        continue;
                    float z = kr > 0 ? 1f : -1f;
                    // Unit normals of ab and bc, both on the outer side of the turn chosen through
                    // z.
                    PointF n1 = new PointF(z * dy / l1, -z * dx / l1);
                    PointF n2 = new PointF(z * (c.Y - b.Y) / lc, -z * (c.X - b.X) / lc);
                    float cos = n1.X * n2.X + n1.Y * n2.Y;
                    // 2/(1+cos) is the squared ratio of miter length to half-width, so the 100
                    // here corresponds to a miter limit of 10. Sharper corners get no miter, only
                    // the rounded segment distance.
                    if (2f / (1f + cos) > 100f)
                        continue;
                    // The miter tip lies along n1+n2 at h/(1+cos). For a right angle cos is 0, so
                    // the tip is at b + h*(n1+n2).
                    float k = h / (1f + cos);
                    PointF[] gehrung = {
                        b,
                        new PointF(b.X + h * n1.X, b.Y + h * n1.Y),
                        new PointF(b.X + k * (n1.X + n2.X), b.Y + k * (n1.Y + n2.Y)),
                        new PointF(b.X + h * n2.X, b.Y + h * n2.Y) };
                    // The quadrilateral of b, both offset points and the miter tip fills the
                    // corner gap between the two segment bands.
                    if (istInnen(new[] { gehrung }, q))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Streifen der Höhe 1 über die Schale ohne ihre Öffnungen, wie Region.GetRegionScans
        /// </summary>
        private static RectangleF[] gibScans(Schale schale) {
            List<PointF[]> sch = gibFiguren(schale.gpSch);
            List<PointF[]> offn = gibFiguren(schale.gpOffn);
            RectangleF b = schale.gpSch.GetBounds();
            List<RectangleF> erg = new List<RectangleF>();
            // One strip per whole unit of height, from the floored top of the shell bounds.
            // Crossings are sampled at the strip's mid-height.
            for (float y = (float)Math.Floor(b.Top); y < b.Bottom; y++) {
                float ym = y + 0.5f;
                List<float> xs = new List<float>();
                // Edges of both the shell and its openings are gathered, so the sorted crossings
                // split each row at every outline.
                foreach (PointF[] f in sch.Concat(offn)) {
                    for (int i = 0, j = f.Length - 1; i < f.Length; j = i++) {
                        if ((f[i].Y > ym) != (f[j].Y > ym))
                            xs.Add(f[i].X + (f[j].X - f[i].X) * (ym - f[i].Y) / (f[j].Y - f[i].Y));
                    }
                }
                xs.Sort();
                // Example: a row of shell 0..1000 with an opening at 400..600 gives crossings 0,
                // 400, 600, 1000. The gaps 0..400 and 600..1000 pass the midpoint test, and
                // 400..600 is rejected as inside the opening.
                for (int k = 1; k < xs.Count; k++) {
                    PointF m = new PointF((xs[k - 1] + xs[k]) / 2f, ym);
                    // Zero-width gaps from coincident crossings are skipped before the more costly
                    // midpoint test.
                    if (xs[k] > xs[k - 1] && istInnen(sch, m) && !istInnen(offn, m))
                        erg.Add(new RectangleF(xs[k - 1], y, xs[k] - xs[k - 1], 1f));
                }
            }
            return erg.ToArray();
        }

        /// <summary>
        /// Berechnet eine Zahlenkette mit eines Basabstandes, der möglichst groß wie abst in guter Verteilung ist 
        /// </summary>
        private static float[] gibKette1(float strecke, float abst) {
            int anz = (int)Math.Ceiling(strecke / abst);
            float abstn = strecke / anz;
            anz++;

            float[] erg = new float[anz];
            for (int i = 0; i < anz; i++) {
                erg[i] = (int)Math.Round(abstn * i);
            }

            return erg;
        }

        /// <summary>
        /// erstellt eine Zahlenkette, gibt gibt den Abstand als Wiederhollungsmuster zurück 
        /// </summary>
        private static float[] gibKette2(float strecke, float Abst) {
            // Positions from 0 to strecke. Full Abst steps continue while more than 2*Abst+2
            // remains. A remainder above Abst is split once in the middle, and strecke is always
            // appended. Example: 1000 with 400 gives 0, 400, 700, 1000. A length of 0 gives 0, 0.
            List<float> erg = new List<float>();
            float pos = 0;
            erg.Add(pos);
            while (strecke - pos > 2 * Abst + 2) {
                pos += Abst;
                erg.Add(pos);
            }
            if (strecke - pos > Abst) {
                pos += (strecke - pos) / 2;
                erg.Add(pos);
            }

            erg.Add(strecke);
            return erg.ToArray();
        }

        /// <summary>
        /// Berechnet die Ankerposition, die durch ein Bounding-Rechteck und den Rasterabständen bestimmt sind  
        /// </summary>
        /// <param name="bound"></param>
        /// <returns></returns>
        private static PointF?[,] genBasPoints(RectangleF bound) {
            // Both spacings use the rounded static grid values, so changing RastX or RastY affects
            // the next call.
            float[] posX = gibKette2(bound.Width, rastX);
            int cols = posX.Length;
            float[] posY = gibKette2(bound.Height, rastY);
            int rows = posY.Length;

            // The array is sized [X count, Y count], so the first index selects the X position.
            // getAnkerPosition relies on this when it compares neighbours at i±1 by X and j±1 by
            // Y.
            PointF?[,] erg = new PointF?[cols, rows];
            for (int i = 0; i < cols; i++) {
                for (int j = 0; j < rows; j++) {
                    erg[i, j] = new PointF(bound.X + posX[i], bound.Y + posY[j]);
                }
            }
            return erg;
        }

        /// <summary>
        /// All members are static, so an instance carries no state of its own.
        /// </summary>
        public SchoeckAnkerGenerator() {
        }
    }
}
