using System.Windows;
using System.Windows.Media;

namespace EyeControl {
    /// <summary>An eye (white, iris, pupil) that looks at FocusPoint.</summary>
    public class Eye : FrameworkElement {
        public static readonly DependencyProperty PupilSizeProperty = DependencyProperty.Register("PupilSize",
            typeof(double), typeof(Eye), new FrameworkPropertyMetadata(0.5, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty IrisSizeProperty = DependencyProperty.Register("IrisSize",
            typeof(double), typeof(Eye), new FrameworkPropertyMetadata(0.5, FrameworkPropertyMetadataOptions.AffectsRender));
        private Point focusPoint;

        /// <summary>The pupil's radius as a part (0 to 1) of the iris's.</summary>
        public double PupilSize {
            get { return (double)this.GetValue(PupilSizeProperty); }
            set { this.SetValue(PupilSizeProperty, value); }
        }

        /// <summary>The iris's radius as a part (0 to 1) of the white's.</summary>
        public double IrisSize {
            get { return (double)this.GetValue(IrisSizeProperty); }
            set { this.SetValue(IrisSizeProperty, value); }
        }

        /// <summary>The point looked at, in screen coordinates.</summary>
        public Point FocusPoint {
            set {
                this.focusPoint = value;
                this.InvalidateVisual();
            }
        }

        protected override void OnRender(DrawingContext drawingContext) {
            var center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
            var radius = System.Math.Min(center.X, center.Y);
            var iris = radius * this.IrisSize;
            // Toward the focus point, but inside the white.
            var gaze = this.PointFromScreen(this.focusPoint) - center;
            if (gaze.Length > radius - iris) {
                gaze *= (radius - iris) / gaze.Length;
            }
            drawingContext.DrawEllipse(Brushes.White, new Pen(Brushes.Black, 1), center, radius, radius);
            drawingContext.DrawEllipse(Brushes.SteelBlue, null, center + gaze, iris, iris);
            drawingContext.DrawEllipse(Brushes.Black, null, center + gaze, iris * this.PupilSize, iris * this.PupilSize);
        }
    }
}
