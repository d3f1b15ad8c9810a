/*
 * Keeps every Eye in the window looking at a moving ball: the constructor starts the ball and
 * subscribes to its BallMoved event, and each event walks the visual tree to point all Eyes at the
 * ball's center.
 */
using System.Collections.Generic;
using System.Windows;

namespace EyeDemo {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow {
        public MainWindow() {
            InitializeComponent();

            this.ball1.Moving = true;
            this.ball1.BallMoved += this.TimerTick;
        }

        private void TimerTick(object sender, System.EventArgs e) {
            foreach (EyeControl.Eye eye in GetChildren<EyeControl.Eye>(this)) {
                eye.FocusPoint = this.ball1.Center();
            }
        }
        /// <summary>
        /// A depth-first walk that yields only children of type T but searches inside every child,
        /// so Eyes nested in other containers are still found; the foreach above casts each result
        /// to Eye.
        /// </summary>
        private static IEnumerable<DependencyObject> GetChildren<T>(DependencyObject dependencyObject) {
            for (var i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(dependencyObject); i++) {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(dependencyObject, i);
                if (child is T) {
                    yield return child;
                }

                if (System.Windows.Media.VisualTreeHelper.GetChildrenCount(child) > 0) {
                    foreach (var descendant in GetChildren<T>(child)) {
                        yield return descendant;
                    }
                }
            }
        }
    }
}
