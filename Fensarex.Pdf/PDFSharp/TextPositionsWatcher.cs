using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Fensarex.Pdf.PDFSharp;

namespace Fensarex.Pdf.PDFSharp
{
    /// <summary>
    /// Перечень координат для строки текста
    /// </summary>
    public class TextPositionsWatcher
    {
        // Матрица курсора
        private Matrix _textMatrix;

        // Межстрочный интервал
        private double _textLeading;

        // Межсимвольный интервал
        private double _charSpacing;

        // Промежуточное хранение списка координат
        private List<PointF> _positions = new List<PointF>();

        // анализатор страницы в рамках которого ведётся анализ
        private PageAnalyzer _analyzer;

        //Текущее состояние классификатора страницы
        private ushort _flag1;

        /// <summary>
        /// Конструктор анализатора
        /// </summary>
        /// <param name="analyzer">анализатор страницы</param>
        public TextPositionsWatcher(PageAnalyzer analyzer)
        {
            _analyzer = analyzer;
            SetDefault();
        }

        public PointF CurrentPosition
        {
            get
            {
                // Returns the last recorded position, or PointF.Empty when nothing has been
                // recorded since the last reset.
                if (_positions.Count > 0) return _positions[_positions.Count - 1];
                else return PointF.Empty;
            }
        }

        /// <summary>
        /// Getter for textMatrix
        /// </summary>
        public Matrix TextMatrix
        {
            get { return _textMatrix; }
        }

        /// <summary>
        /// Getter for textLeading
        /// </summary>
        public double TextLeading
        {
            get { return _textLeading; }
        }

        /// <summary>
        /// Getter for charSpacing
        /// </summary>
        public double CharSpacing
        {
            get { return _charSpacing; }
        }

        /// <summary>
        /// Сброс значений по умолчанию
        /// </summary>
        private void SetDefault()
        {
            // Clears the recorded positions and restores the identity matrix, so each text block
            // starts from zero offsets and no leading.
            _positions.Clear();
            _textLeading = 0.0d;
            _charSpacing = 0.0d;
            _textMatrix = new Matrix();
            _flag1 = 0;
        }

        /// <summary>
        /// Определение начала текстового блока
        /// </summary>
        public void OnBeginText()
        {
            SetDefault();
        }

        /// <summary>
        /// Определение конца текстового блока
        /// </summary>
        public void OnEndText()
        {
            SetDefault();
        }

        /// <summary>
        /// Определения смещения по тексту
        /// </summary>
        /// <param name="shiftX">смещения по оси Х</param>
        /// <param name="shiftY">смещения по оси Y</param>
        public void OnMoveTextPos(float shiftX, float shiftY)
        {
            // The single point starts at (0,0), so after transformation it equals the matrix
            // translation, which is the new line origin.
            PointF[] points = new PointF[1];
            float xroot1 = (float)_analyzer.Page.MediaBox.X1;
            float xroot2 = (float)_analyzer.Page.MediaBox.Y1;

            Matrix matrix = new Matrix();
            matrix.Translate(shiftX, shiftY);
            // Prepend applies the shift in the current text space, so a scaled or rotated matrix
            // also scales or rotates the shift.
            _textMatrix.Multiply(matrix, MatrixOrder.Prepend);
            _textMatrix.TransformPoints(points);


            // Add positions
            float diffx = points[0].X;
            float diffy = points[0].Y;
            // Positions are stored relative to the media box origin; with a media box at (10,20)
            // and an origin at (110,220), the stored point is (100,200).
            points[0].X = diffx - xroot1;
            points[0].Y = diffy - xroot2;

            _positions.Add(points[0]);
            // Marks that this move already recorded the position, so the following show-text call
            // does not add a duplicate.
            _flag1 = 1;
        }
        /// <summary>
        /// Определения смещения по тексту со сменой межстрочного интервала
        /// </summary>
        /// <param name="shiftX">смещения по оси Х</param>
        /// <param name="shiftY">смещения по оси Y</param>
        public void OnMoveTextPosSetLeading(float shiftX, float shiftY)
        {
            // Leading is stored as the negated vertical shift, so a move of (0,-12) sets the
            // leading to 12, and the next-line move then shifts by -12.
            _textLeading = -shiftY;
            OnMoveTextPos(shiftX, shiftY);
        }

        /// <summary>
        /// Изменение матрицы относительно начальной точки отсчёта координат
        /// </summary>
        /// <param name="m11"></param>
        /// <param name="m12"></param>
        /// <param name="m21"></param>
        /// <param name="m22"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        public void OnSetTextMatrix(float m11, float m12, float m21, float m22, float dx, float dy)
        {
            // Replaces the matrix without recording a position; a position is recorded only by a
            // later move or show-text call.
            _textMatrix = new Matrix(m11, m12, m21, m22, dx, dy);
        }

        /// <summary>
        /// Переход к следующей строке текста
        /// </summary>
        public void OnMoveToStartOfNextLine()
        {
            // With the default leading of zero, this records the current origin again without
            // moving down.
            OnMoveTextPos(0, (float)-_textLeading);
        }

        /// <summary>
        /// Определение строки текста
        /// </summary>
        public void OnMoveToNextLineAndShow()
        {
            OnMoveToStartOfNextLine();
        }

        /// <summary>
        /// Добавление значения текущей позиции в список 
        /// </summary>
        private void UpdatePosition()
        {
            PointF point = new PointF();
            // These media box values are read but not used, so positions added here stay in page
            // space, unlike those from OnMoveTextPos.
            var xroot1 = _analyzer.Page.MediaBox.X1;
            var xroot2 = _analyzer.Page.MediaBox.Y1;

            PointF[] points = new PointF[] { point };
            _textMatrix.TransformPoints(points);
            point = points[0];

            _positions.Add(point);
        }

        /// <summary>
        /// Определение межстрочного интервала
        /// </summary>
        /// <param name="value">значение межстрочного интервала</param>
        public void OnSetTextLeading(double value)
        {
            _textLeading = value;
        }

        /// <summary>
        /// Определение межсимвольного интервала
        /// </summary>
        /// <param name="value">значение межсимвольного интервала</param>
        public void OnSetCharSpacing(double value)
        {
            _charSpacing = value;
        }

        public void OnShowText()
        {
            // A show right after a move only clears the flag; a second show without a move records
            // the current matrix origin.
            if (_flag1 == 1)
            {
                _flag1 = 0;
                return;
            }
            UpdatePosition();
        }

        public void OnShowTextWithGlyphPos()
        {
            if (_flag1 == 1)
            {
                _flag1 = 0;
                return;
            }
            UpdatePosition();
        }
    }
}
