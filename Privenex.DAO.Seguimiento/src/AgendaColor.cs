/*
 * Stores a day range (DiasINI, DiasFin), an RGB triple and a Finalizado integer, and turns the
 * triple into a System.Drawing.Color on request through ColorDays. Nothing in the class links the
 * day range or Finalizado to the colour; they are plain values kept for the caller.
 */
using System.Drawing;


namespace Privenex.DAO.Seguimiento
{
    public class AgendaColor
    {
        private int _DiasINI = 0;
        private int _DiasFin = 0;
        private int _Red = 0;
        private int _Green = 0;
        private int _Blue = 0;
        private int _Finalizado = 0;

        #region Public Methods

        /// <summary>
        /// Leaves all six values at zero, so ColorDays gives opaque black until the channels are
        /// set.
        /// </summary>
        public AgendaColor()
        {

        }

        public AgendaColor(int red, int green, int blue)
        {
            _Red = red;
            _Green = green;
            _Blue = blue;
        }

        public Color ColorDays()
        {
            Color _ColorDays = new Color();

            // The three-argument FromArgb sets alpha to 255 and throws ArgumentException if any
            // channel is outside 0–255; the setters accept any int, so a bad channel only fails
            // here.
            _ColorDays = Color.FromArgb(_Red, _Green, _Blue);

            return _ColorDays;
        }

        public int DiasINI
        {
            get { return _DiasINI; }
            set { _DiasINI = value; }
        }

        public int DiasFin
        {
            get { return _DiasFin; }
            set { _DiasFin = value; }
        }

        public int Red
        {
            get { return _Red; }
            set { _Red = value; }
        }

        public int Green
        {
            get { return _Green; }
            set { _Green = value; }
        }

        public int Blue
        {
            get { return _Blue; }
            set { _Blue = value; }
        }

        public int Finalizado
        {
            get { return _Finalizado; }
            set { _Finalizado = value; }
        }
        #endregion
    }
}
