/*
 * Lays children out around an ellipse by their attached angle in radians, sizing each child to its
 * desired size and ordering their z-index so the front sits on top.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace FENROZA.Common.Controls.Carousel
{
    public class AngularPanel : Panel
    {
        /// <summary>
        /// Nullable, so an unset angle is told apart from zero; AffectsParentArrange makes any
        /// angle change re-run the parent panel's arrange.
        /// </summary>
        public static readonly DependencyProperty AngleProperty = DependencyProperty.RegisterAttached("Angle", typeof(double?), typeof(AngularPanel),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public static void SetAngle(UIElement element, double value)
        {
            element.SetValue(AngleProperty, value);
        }

        public static double? GetAngle(UIElement element)
        {
            return (double?)element.GetValue(AngleProperty);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var largest = new Size();
            foreach (UIElement child in InternalChildren)
            {
                // Infinite space lets each child report its natural size, which arrange then uses
                // unchanged.
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                largest.Width = Math.Max(largest.Width, child.DesiredSize.Width);
                largest.Height = Math.Max(largest.Height, child.DesiredSize.Height);
            }
            // In an unbounded direction the panel asks for its largest child's size; otherwise it
            // takes all the space offered.
            return new Size(double.IsInfinity(availableSize.Width) ? largest.Width : availableSize.Width,
                double.IsInfinity(availableSize.Height) ? largest.Height : availableSize.Height);
        }

        // Each child's centre lies on the ellipse that fills the panel less the child's size;
        // angle 3/2 PI is the bottom centre, the front, and the children nearest it are drawn on top.
        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                var size = child.DesiredSize;
                var angle = GetAngle(child);
                double x = finalSize.Width / 2.0;
                double y = finalSize.Height / 2.0;
                // A child with no angle stays centred and keeps whatever z-index it already has.
                if (angle.HasValue)
                {
                    double sin = Math.Sin(angle.Value);
                    x += (finalSize.Width - size.Width) / 2.0 * Math.Cos(angle.Value);
                    // Screen y grows downward, hence the minus: at 3/2 PI, sin is -1 and cos 0, so
                    // the centre lands at W/2 and H - h/2.
                    y -= (finalSize.Height - size.Height) / 2.0 * sin;
                    // Scaling by 1000 before rounding keeps near angles distinct: 3/2 PI gives
                    // 1000, PI/2 gives -1000.
                    SetZIndex(child, (int)Math.Round(-sin * 1000.0));
                }
                child.Arrange(new Rect(new Point(x - size.Width / 2.0, y - size.Height / 2.0), size));
            }
            return finalSize;
        }
    }
}
