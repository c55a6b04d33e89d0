/*
 * Records a mouse stroke drawn across a form while the left button is held and draws it as it
 * grows. On release, the stroke is passed to Strakon.EvaluateFhs. The constructor hooks MouseMove
 * and MouseUp on the form and on every control nested in it at that time, and all events go to
 * Note. Note acts only for a form that implements IFhsEventTarget and whose FhsVisible returns
 * true. The evaluation result becomes an OK or cancel call on that form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;

using static Fensarex.StrakonInterfaces.Services;
using System.Drawing;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.Util;
using System.Reflection;
using System.Reflection.Emit;

namespace Fensarex.DialogsBase
{
    public class FhsHandler
    {
        List<Point> _strokes;
        int _xMin, _xMax, _yMin, _yMax;
        Form _form;
        Type[] _fhsStartControls = new Type[]{typeof(Form),typeof(Panel),typeof(FlowLayoutPanel),typeof(TableLayoutPanel),typeof(System.Windows.Forms.Label),typeof(TabControl),typeof(GroupBox),typeof(PictureBox)};
        Type[] _fhsNoStartControls = new Type[]{};

        public FhsHandler(Form form)
        {
            _strokes = new List<Point>();
            _form = form;
            LinkMouseEvents(form);
        }

        /// <summary>
        /// Controls added after this recursive walk are not hooked unless this method is called for
        /// them.
        /// </summary>
        public void LinkMouseEvents(Control ctrl)
        {
            ctrl.MouseMove += new MouseEventHandler(Note);
            ctrl.MouseUp += new MouseEventHandler(Note);

            foreach (Control ctrlChild in ctrl.Controls)
                LinkMouseEvents(ctrlChild);
        }

        bool IsNotFhsNoStartControl(Type ctrlType)
        {
            foreach (Type t in _fhsNoStartControls)
                if (t.IsAssignableFrom(ctrlType))
                    return false;
            return true;
        }

        /// <summary>
        /// A stroke may start only on a control assignable to a start type and to no excluded type.
        /// Because the excluded list is empty, every start type is accepted.
        /// </summary>
        bool IsFhsStartControl(Type ctrlType)
        {
            foreach (Type t in _fhsStartControls)
                if (t.IsAssignableFrom(ctrlType))
                    return IsNotFhsNoStartControl(ctrlType);
            return false;
        }

        bool NewPoint(out Point p) {
            int cnt = _strokes.Count;
            // The point comes from Control.MousePosition mapped to form coordinates rather than
            // from the event arguments, so points from different child controls share one
            // coordinate space.
            p = _form.PointToClient(Control.MousePosition);
            // A point equal to the previous one is dropped. Any other point is added and widens
            // the bounding box kept in the min and max fields.
            if (cnt == 0 || p != _strokes[cnt-1]) {
                if (cnt == 0) {
                    _xMin = p.X;
                    _xMax = p.X;
                    _yMin = p.Y;
                    _yMax = p.Y;
                } else {
                    if (_xMin > p.X)
                        _xMin = p.X;
                    if (_xMax < p.X)
                        _xMax = p.X;
                    if (_yMin > p.Y)
                        _yMin = p.Y;
                    if (_yMax < p.Y)
                        _yMax = p.Y;
                }
                _strokes.Add(p);
                return true;
            }
            return false;
        }

        void Draw() {
            Point p;
            if (NewPoint(out p) && _strokes.Count>1) {
                using (FhsGraphics gr = new FhsGraphics(_form)) {
                    // The whole polyline is redrawn on each new point through a fresh device
                    // context.
                    gr.Graphics.DrawLines(Pens.Black, _strokes.ToArray());
                }
            }
        }

        public void ExecuteFhsCommand(FhsEvaluation eval)
        {
            IFhsEventTarget target = _form as IFhsEventTarget;
            if (target == null) return;
            // FhsOK calls PerformOk, FhsEnde and FhsCancel call PerformCancel, and any other
            // result does nothing.
            if (eval == FhsEvaluation.FhsOK)
                target.PerformOk();
            else if (eval == FhsEvaluation.FhsEnde || eval == FhsEvaluation.FhsCancel)
                target.PerformCancel();
        }

        void EvaluateFhs()
        {
            int xx = _xMax - _xMin;
            int yy = _yMax - _yMin;

            // Strokes whose bounding box width plus height is under 15 are ignored: a stroke 10
            // wide and 4 tall sums to 14 and triggers nothing.
            if (xx+yy < 15) return;

            Polygon2D poly = new Polygon2D();
            List<Point2D> list = new List<Point2D>();
            foreach(Point p in _strokes){
                Point2D pp = new Point2D();
                pp.X = p.X;
                pp.Y = -p.Y; // Panel is reverse orientiert
                list.Add(pp);
            }
            poly.Vertex = list;
            FhsEvaluation eval = (FhsEvaluation)Strakon.EvaluateFhs(ref poly);
            ExecuteFhsCommand(eval);
            
        }

        void EndDraw() {
            if (_strokes.Count>1)
                EvaluateFhs();
            _strokes.Clear();
            // Refresh repaints the form, which clears the lines drawn straight onto its device
            // context.
            _form.Refresh();
        }

        public void Note(object sender, MouseEventArgs e) {
            IFhsEventTarget target = _form as IFhsEventTarget;
            if (target == null) return;
            if (!target.FhsVisible())
                return;
            bool isFirstPoint = _strokes.Count==0;
            // Only the first point is checked against the start controls. Once a stroke is under
            // way, it continues over any hooked control, and any event without the left button
            // held ends it.
            if (isFirstPoint && !IsFhsStartControl(sender.GetType())) return;
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left) {
                // Draw
	            Draw();
            } else {
            	if (!isFirstPoint) {
                    EndDraw();
                }
            }
        }
    }
}
