/*
 * Shows a set of elements on a circle inside the template part named PART_AngularPanel and turns
 * the circle to bring one element to the front. Items are moved into that panel when Items changes
 * or when the template is applied, and each item gets a mouse-down handler that rotates the circle
 * to it. GlobalAngle drives the layout: each change recomputes the angle of every visible item and
 * sets SelectedItem to the item nearest 3π/2, which raises the preview and selected routed events.
 * The previous and next commands and clicks all go through AnimateCarouselToItem, which animates
 * GlobalAngle and then sets it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FENROZA.Common.Commands;

namespace FENROZA.Common.Controls.Carousel
{
	public class CarouselControl : Control
	{
        /// <summary>
        /// Both commands are set as local values here, so a later binding or setter replaces them.
        /// The Loaded handler performs the first rotation to SelectedItem.
        /// </summary>
        public CarouselControl()
        {
            Loaded += CarouselControl_Loaded;
            PreviousItemCommand = new UncheckedSimpleDelegateCommand<Object> (HandlePrevious);
            NextItemCommand = new UncheckedSimpleDelegateCommand<Object> (HandleNext);
        }

        /// <summary>
        /// Registers the dependency properties and routed events once for the type. The callbacks
        /// on Items, SelectedItem and GlobalAngle connect property changes to rebuilding the panel,
        /// raising events and laying out angles.
        /// </summary>
        static CarouselControl()
		{
            var type = typeof (CarouselControl);
            DefaultStyleKeyProperty.OverrideMetadata (typeof(CarouselControl), new FrameworkPropertyMetadata(typeof(CarouselControl)));
            ItemsProperty = DependencyProperty.Register("Items", typeof(IEnumerable<object>), type,
                new FrameworkPropertyMetadata(null, HandleItemsChanged));
            // Outside code can only read ItemCount, because setting it needs this key, which only
            // the private setter uses.
            ItemCountPropertyKey = DependencyProperty.RegisterReadOnly("ItemCount", typeof(int), type, new FrameworkPropertyMetadata(0));
            ItemCountProperty = ItemCountPropertyKey.DependencyProperty;

            SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), type,
                new FrameworkPropertyMetadata(null, HandleSelectedItemChanged));

            GlobalAngleProperty = DependencyProperty.Register("GlobalAngle", typeof(double), type,
                new FrameworkPropertyMetadata(0.0, GlobalAngleChanged));

            PreviousItemCommandProperty = DependencyProperty.Register("PreviousItemCommand", typeof(ICommand), type, new FrameworkPropertyMetadata(null));
            NextItemCommandProperty = DependencyProperty.Register("NextItemCommand", typeof(ICommand), type, new FrameworkPropertyMetadata(null));

			PreviewItemSelectedEvent = EventManager.RegisterRoutedEvent(
				"PreviewItemSelected", RoutingStrategy.Tunnel,
				typeof (RoutedPropertyChangedEventHandler<object>), type);

			ItemSelectedEvent = EventManager.RegisterRoutedEvent(
				"ItemSelected", RoutingStrategy.Bubble,
				typeof (RoutedPropertyChangedEventHandler<object>), type);
		}

        public int ItemCount
        {
            get { return (int) GetValue(ItemCountProperty); }
            private set { SetValue(ItemCountPropertyKey, value); }
        }

        public static readonly DependencyProperty ItemsProperty;
        public IEnumerable<object> Items
        {
            get { return (IEnumerable<object>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
        /// <summary>
        /// Runs only when the Items reference changes, so a different collection object is needed
        /// to trigger it. Old items are detached before new ones are added, and both steps do
        /// nothing until the template panel exists.
        /// </summary>
        private static void HandleItemsChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var control = source as CarouselControl;
            // Skipping the clear when ItemCount is zero leaves alone a panel that was never
            // filled.
            if (e.OldValue != null && control.ItemCount > 0)
            {
                control.ClearExistingItems(e.OldValue as System.Collections.IEnumerable);
            }
            if (e.NewValue != null)
            {
                control.InitializeItems(e.NewValue as System.Collections.IEnumerable);
            }
        }

        public static readonly DependencyPropertyKey ItemCountPropertyKey;
        public static readonly DependencyProperty ItemCountProperty;

        public static readonly DependencyProperty SelectedItemProperty;
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        /// <summary>
        /// Raises the tunnel event and then the bubble event, each with the old and new values. The
        /// callback runs only when the value actually differs.
        /// </summary>
        private static void HandleSelectedItemChanged(DependencyObject source,
            DependencyPropertyChangedEventArgs e)
        {
            var control = source as CarouselControl;
            control.OnPreviewItemSelected(e.OldValue, e.NewValue);
            control.OnItemSelected(e.OldValue, e.NewValue);
        }

        public static readonly DependencyProperty GlobalAngleProperty;
        public double GlobalAngle
        {
            get { return (double)GetValue(GlobalAngleProperty); }
            set { SetValue(GlobalAngleProperty, value); }
        }

        /// <summary>
        /// Every GlobalAngle change, including each animation frame, lays out the item angles again
        /// and can therefore change SelectedItem.
        /// </summary>
        private static void GlobalAngleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            CarouselControl control = obj as CarouselControl;
            control.SetAngles();
        }

        public static readonly DependencyProperty PreviousItemCommandProperty;
        public ICommand PreviousItemCommand
        {
            get { return GetValue(PreviousItemCommandProperty) as ICommand; }
            set { SetValue(PreviousItemCommandProperty, value); }
        }

        public static readonly DependencyProperty NextItemCommandProperty;
        public ICommand NextItemCommand
        {
            get { return GetValue(NextItemCommandProperty) as ICommand; }
            set { SetValue(NextItemCommandProperty, value); }
        }

		public static readonly RoutedEvent PreviewItemSelectedEvent;
		protected virtual void OnPreviewItemSelected( object oldObj, object newObj )
		{
			var args = new RoutedPropertyChangedEventArgs<object>(oldObj, newObj, PreviewItemSelectedEvent);
			RaiseEvent(args);
		}

		public static readonly RoutedEvent ItemSelectedEvent;
		protected virtual void OnItemSelected( object oldObj, object newObj )
		{
			var args = new RoutedPropertyChangedEventArgs<object>(oldObj, newObj, ItemSelectedEvent);
			RaiseEvent( args );
		}

        private const String PanelPart = "PART_AngularPanel";

        /// <summary>
        /// Steps backwards around the list with wrap-around and skips collapsed items. The check
        /// for visible items guarantees that the loop finds one and ends.
        /// </summary>
        private void HandlePrevious(Object o)
        {
            if(ItemCount > 0 && CountVisibleItems() > 0)
            {
                var list = new List<object>(Items);
                int itemIndex = list.IndexOf(SelectedItem);
                do
                {
                    // Adding ItemCount keeps the value non-negative before the modulo. With 5
                    // items and index 0 this gives (5+0-1)%5 = 4, the last item.
                    itemIndex = (ItemCount + itemIndex - 1) % ItemCount;
                } while( (list[itemIndex] as UIElement).Visibility == System.Windows.Visibility.Collapsed );
                AnimateCarouselToItem(list[itemIndex] as UIElement);
            }
        }

        /// <summary>
        /// Steps forwards around the list with wrap-around and skips collapsed items. The check for
        /// visible items guarantees that the loop ends.
        /// </summary>
        private void HandleNext(Object o)
        {
            if (ItemCount > 0 && CountVisibleItems() > 0)
            {
                var list = new List<object>(Items);
                int itemIndex = list.IndexOf (SelectedItem);
                do
                {
                    // With 5 items, index 4 wraps to 0. If SelectedItem is not in the list,
                    // IndexOf gives -1 and the first step lands on index 0.
                    itemIndex = (ItemCount + itemIndex + 1) % ItemCount;
                } while ((list[itemIndex] as UIElement).Visibility == System.Windows.Visibility.Collapsed);
                AnimateCarouselToItem (list[itemIndex] as UIElement);
            }
        }

        /// <summary>
        /// The handler unsubscribes itself, so the first rotation to SelectedItem happens only on
        /// the first load.
        /// </summary>
        private void CarouselControl_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= CarouselControl_Loaded;
            AnimateCarouselToItem(SelectedItem as UIElement);
        }

        /// <summary>
        /// Items set before the template existed could not be placed, because the panel part was
        /// missing. Clearing and refilling here puts them into the new panel.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            ResetItems();
        }

        /// <summary>
        /// Moves each element of the collection into the panel, then stores the count and lays out
        /// the angles. Each element is expected to be a FrameworkElement.
        /// </summary>
        private void InitializeItems(System.Collections.IEnumerable newItems)
        {
            var panel = GetTemplateChild(PanelPart) as AngularPanel;
            if (panel == null || newItems == null)
            {
                return;
            }

            var newEn = newItems.GetEnumerator();
            newEn.Reset();

            Int32 panelItemCount = 0;

            while (newEn.MoveNext())
            {
                var item = newEn.Current as FrameworkElement;
                // An element can have only one parent panel, so it is removed from its current
                // panel first. The mouse handler of any carousel found on its visual ancestry is
                // also removed, so clicks no longer rotate that carousel.
                var parent = item.Parent as Panel;
                if(parent != null)
                {
                    var parentCarousel = Utility.FENROZAVisualTreeHelpers.GetParent<CarouselControl>(item);
                    if(parentCarousel != null)
                    {
                        item.RemoveHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(parentCarousel.MouseDownOnItem));
                    }
                    parent.Children.Remove(item);
                }
                // A new delegate to the same method on the same instance is equal to this one, so
                // ClearExistingItems can later remove it with a fresh delegate.
                item.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(MouseDownOnItem));
                panel.Children.Add(item);
                panelItemCount++;
            }

            // ItemCount includes collapsed items, while the angle spacing uses only visible ones.
            ItemCount = panelItemCount;

            SetAngles();
        }

        private void MouseDownOnItem(object sender, MouseButtonEventArgs e)
        {
            var ui = sender as UIElement;
            if(ui != null)
            {
                AnimateCarouselToItem(ui);
            }
        }

        /// <summary>
        /// Reverses InitializeItems for the given collection: it removes this control's click
        /// handler and the element from the panel, then resets ItemCount to zero.
        /// </summary>
        private void ClearExistingItems(System.Collections.IEnumerable oldItems)
        {
            var panel = GetTemplateChild(PanelPart) as AngularPanel;
            if (panel == null || oldItems == null)
            {
                return;
            }

            var oldEn = oldItems.GetEnumerator();
            oldEn.Reset();
            while (oldEn.MoveNext())
            {
                var item = oldEn.Current as FrameworkElement;
                item.RemoveHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(MouseDownOnItem));
                panel.Children.Remove(item);
            }
            ItemCount = 0;
        }

        /// <summary>
        /// Clearing before refilling with the same collection keeps the click handlers from being
        /// added twice.
        /// </summary>
        private void ResetItems()
        {
            ClearExistingItems(Items);
            InitializeItems(Items);
        }

        private int CountVisibleItems()
        {
            int count = 0;
            foreach(UIElement u in Items)
            {
                if(u.Visibility != Visibility.Collapsed)
                {++count;}
            }
            return count;
        }

        /// <summary>
        /// Spaces the visible items evenly around the circle, starting at GlobalAngle. With 4
        /// visible items and GlobalAngle 0, they get 0, π/2, π and 3π/2, so the fourth item becomes
        /// SelectedItem. Collapsed items keep their old angle and take no slot.
        /// </summary>
        private void SetAngles()
        {
            int pos = 0;
            if(Items == null || ItemCount == 0)
                return;

            double anglePerItem = 2.0 * Math.PI / CountVisibleItems();

            var en = Items.GetEnumerator();
            en.Reset();

            // The loop is bounded by ItemCount as well as by the enumerator, so items beyond the
            // counted ones get no new angle.
            for (int i = 0; i < ItemCount && en.MoveNext(); ++i)
            {
                var item = en.Current as UIElement;
                if (item.Visibility != Visibility.Collapsed)
                {
                    var itemAngle = GetPositiveAngle(anglePerItem * pos + GlobalAngle);
                    AngularPanel.SetAngle(item, itemAngle);
                    ++pos;
                }
            }
            // This assignment raises the selection events whenever a rotation changes the front
            // item.
            SelectedItem = GetClosestItem(GlobalAngle);
        }

        /// <summary>
        /// Rotates the shorter way so that the element ends at 3π/2, the front position. Returns
        /// false for null, for an element without an angle, and for an element already at the
        /// front.
        /// </summary>
        private bool AnimateCarouselToItem(UIElement element)
        {
            if (element == null || AngularPanel.GetAngle(element) == null)
                return false;

            // Example: an element at 0 gives 3π/2, which is more than π and becomes -π/2, a
            // quarter turn back instead of three quarters forward. An element at π/2 gives exactly
            // π, which is kept.
            double angleDiff = 3.0 / 2.0 * Math.PI - AngularPanel.GetAngle(element).Value;

            if (angleDiff > Math.PI)
                angleDiff = -2.0 * Math.PI + angleDiff;
            else if (angleDiff < -Math.PI)
                angleDiff = 2.0 * Math.PI - angleDiff;

            if (angleDiff == 0.0)
                return false;

            double targetAngle = GlobalAngle + angleDiff;

            var animation = new System.Windows.Media.Animation.DoubleAnimation();
            animation.From = GlobalAngle;
            animation.To = targetAngle;
            animation.Duration = TimeSpan.FromMilliseconds( 500 );
            // FillBehavior.Stop drops the animated value at the end, so the local value set next
            // takes effect. That value is normalised to 0–2π, which is the same position as
            // targetAngle.
            animation.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

            this.BeginAnimation(GlobalAngleProperty, animation);
            GlobalAngle = GetPositiveAngle(targetAngle);

            return true;
        }

        // Helper Functions
        private double GetPositiveAngle(double rad)
        {
            // Folds an angle into 0 to 2π by whole turns. For example, -π/2 becomes 3π/2 and 5π
            // becomes π; exactly 2π is left as it is.
            double angle = rad;
            while (angle < 0.0)
                angle += 2.0 * Math.PI;
            while (angle > 2.0 * Math.PI)
                angle -= 2.0 * Math.PI;
            return angle;
        }

        private const double ManipulationScale = 0.005;
        private const double DecelerationRate = 0.001;

        /// <summary>
        /// Returns the visible item whose angle is numerically nearest 3π/2, without wrap-around.
        /// On ties the first item is kept, and null is returned when no item is visible.
        /// </summary>
        private object GetClosestItem(double val)
        {
            object closestItem = null;
            // Starting at int.MaxValue guarantees that the first visible item wins its comparison.
            double smallestDiff = int.MaxValue;

            foreach (UIElement ctrl in Items)
            {
                if (ctrl.Visibility != Visibility.Collapsed)
                {
                    double itemAngle = AngularPanel.GetAngle(ctrl).Value;
                    if (Math.Abs( 3.0 / 2.0 * Math.PI - itemAngle ) < smallestDiff)
                    {
                        closestItem = ctrl;
                        smallestDiff = Math.Abs( 3.0 / 2.0 * Math.PI - itemAngle );
                    }
                }
            }

            return closestItem;
        }
    }
}
