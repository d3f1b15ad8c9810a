using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace EyeControl {
    /// <summary>A ball that, while Moving, bounces about its area and raises BallMoved after each step.</summary>
    public class Ball : FrameworkElement {
        private const double Radius = 15;
        private readonly DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(20) };
        private double x = Radius, y = Radius, dx = 3, dy = 2;

        public Ball() {
            this.timer.Tick += this.Step;
        }

        public event EventHandler BallMoved;

        /// <summary>Whether the ball moves: true starts it, false stops it.</summary>
        public bool Moving {
            set { this.timer.IsEnabled = value; }
        }

        /// <summary>The ball's centre in screen coordinates.</summary>
        public Point Center() {
            return this.PointToScreen(new Point(this.x, this.y));
        }

        protected override void OnRender(DrawingContext drawingContext) {
            drawingContext.DrawEllipse(Brushes.Red, null, new Point(this.x, this.y), Radius, Radius);
        }

        private void Step(object sender, EventArgs e) {
            Bounce(ref this.x, ref this.dx, this.ActualWidth);
            Bounce(ref this.y, ref this.dy, this.ActualHeight);
            this.InvalidateVisual();
            this.BallMoved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Steps one coordinate, turning it at the edges of an area of the given size, also when that shrank.</summary>
        private static void Bounce(ref double at, ref double step, double size) {
            at = Math.Max(Radius, Math.Min(at + step, size - Radius));
            if (at == Radius || at == size - Radius) {
                step = -step;
            }
        }
    }
}
