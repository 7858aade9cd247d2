using System;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.XControls
{
    /// <summary>
    /// A ring in _BackColor with an arc in _FrontColor over _Progress (0 to 1) of it.
    /// </summary>
    public class XCircleProgress : View
    {
        private double progress;

        public event EventHandler<double> _ProgressChanged;

        public Color _BackColor { get; set; }

        public Color _FrontColor { get; set; }

        public double _FrontLineWidth { get; set; }

        public double _BackLineWidth { get; set; }

        public double _BackLineOffset { get; set; }

        public double _Progress
        {
            get => progress;
            set
            {
                progress = value;
                _ProgressChanged?.Invoke(this, value);
            }
        }
    }
}
