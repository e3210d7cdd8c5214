using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
namespace WPF.ObneTia.Controls
{
    /// <summary>
    /// A multi-purpose canvas which, via its attached behaviours, supports dragging, 
    /// resizing, and setting canvas-based z-order of its content controls.
    /// </summary>
    public class DragCanvas : Canvas
    {
        #region Data

        /// <summary>
        /// Refers to the content element which is currently being dragged.
        /// This should be an immediate child of the DragCanvas.
        /// </summary>
        private UIElement elementBeingDragged;

        /// <summary>
        /// Records where on the canvas the topmost element is located.
        /// </summary>
        private Point origCursorLocation;

        /// <summary>
        /// Records where the topmost element is located, in Canvas coordinates.
        /// </summary>
        private double origHorizOffset, origVertOffset;

        /// <summary>
        /// Keeps track of which horizontal offset should be modified for the drag element: Canvas.LeftProperty or Canvas.RightProperty.
        /// </summary>
        private bool modifyLeftOffset;

        /// <summary>
        /// Keeps track of which vertical offset should be modified for the drag element: Canvas.TopProperty or Canvas.BottomProperty.
        /// </summary>
        private bool modifyTopOffset;

        /// <summary>
        /// False until a drag operation has begun.
        /// </summary>
        private bool isDragInProgress;
        #endregion // Data
        /// <summary>
        /// When true, a press still selects and captures the element but no drag starts, so points
        /// 0 and 10 cannot be moved.
        /// </summary>
        private bool bPoint_0_or_10 = false;
        /// <summary>
        /// These hold the last offsets written during a drag, truncated to int. Only point_X is
        /// reset to -1 at each press, so -1 means the point has not moved since the press.
        /// </summary>
        private int point_X;
        private int point_Y;

        private int minX = 0;
        private int minY = 0;
        private int maxX = 0;
        private int maxY = 0;

        public void setPointState(bool yesno)
        {
            bPoint_0_or_10 = yesno;
        }

        public int getPoint_X()
        {
            return point_X;
        }

        public int getPoint_Y()
        {
            return point_Y;
        }

        public void setMinMax(int x0, int x10, int y0, int y10)
        {
            minX = x0;
            maxX = x10;
            minY = y0;
            maxY = y10;
        }

        #region CanBeDragged

        /// <summary>
        /// Identifies the CanBeDragged attached property.
        /// </summary>
        public static readonly DependencyProperty CanBeDraggedProperty =
            DependencyProperty.RegisterAttached(
            "CanBeDragged",
            typeof(bool),
            typeof(DragCanvas),
            new UIPropertyMetadata(true));

        /// <summary>
        /// Indicates whether the specified UIElement should 
        /// be draggable by the user within a DragCanvas.
        /// </summary>
        /// <param name="uiElement">The element to be analyzed.</param>
        /// <returns>True if the element is draggable.</returns>
        public static bool GetCanBeDragged(UIElement uiElement)
        {
            // A null element counts as not draggable, so assigning null to ElementBeingDragged
            // clears the selection.
            if (uiElement == null)
                return false;
            else
                return (bool)uiElement.GetValue(CanBeDraggedProperty);
        }

        /// <summary>
        /// Sets whether the specified UIElement 
        /// should be draggable by the user within a DragCanvas.
        /// </summary>
        /// <param name="uiElement">The element to be modified.</param>
        /// <param name="value">Pass true to allow the element to be draggable.</param>
        public static void SetCanBeDragged(UIElement uiElement, bool value)
        {
            if (uiElement != null)
                uiElement.SetValue(CanBeDraggedProperty, value);
        }

        #endregion // CanBeDragged

        #region AllowDragging

        public static readonly DependencyProperty AllowDraggingProperty =
            DependencyProperty.Register(
            "AllowDragging",
            typeof(bool),
            typeof(DragCanvas),
            new PropertyMetadata(true));

        public bool AllowDragging
        {
            get { return (bool)GetValue(AllowDraggingProperty); }
            set { SetValue(AllowDraggingProperty, value); }
        }

        #endregion // AllowDragging

        #region AllowDragOutOfView

        public static readonly DependencyProperty AllowDragOutOfViewProperty =
            DependencyProperty.Register(
            "AllowDragOutOfView",
            typeof(bool),
            typeof(DragCanvas),
            new UIPropertyMetadata(false));

        /// <summary>
        /// Gets/sets whether elements can be dragged part way out of the view.
        /// </summary>
        public bool AllowDragOutOfView
        {
            get { return (bool)GetValue(AllowDragOutOfViewProperty); }
            set { SetValue(AllowDragOutOfViewProperty, value); }
        }

        #endregion // AllowDragOutOfView

        #region BringToFront

        /// <summary>
        /// Sets the Panel.ZIndex value of the specified element to one greater 
        /// than that of the other elements, so that it is displayed in front of them.
        /// </summary>
        /// <param name="element">The element to bring to the front of the z-order.</param>
        public void BringToFront(UIElement element)
        {
            UpdateZOrder(element, true);
        }

        #endregion // BringToFront

        #region SendToBack

        /// <summary>
        /// Sets the Panel.ZIndex value of the specified element to one less 
        /// than that of the other elements, so that it is displayed behind them.
        /// </summary>
        /// <param name="element">The element to bring to the front of the z-order.</param>
        public void SendToBack(UIElement element)
        {
            UpdateZOrder(element, false);
        }

        #endregion // SendToBack

        #region ElementBeingDragged

        public UIElement ElementBeingDragged
        {
            get
            {
                // Returns null while AllowDragging is false, even if the field still holds an
                // element.
                if (!AllowDragging)
                    return null;
                return elementBeingDragged;
            }
            protected set
            {
                // The previous element's capture is released first, so only one child ever holds
                // capture. Capture keeps move and up events arriving while the cursor is outside
                // the element.
                if (elementBeingDragged != null)
                    elementBeingDragged.ReleaseMouseCapture();

                if (!AllowDragging)
                    elementBeingDragged = null;
                else if (DragCanvas.GetCanBeDragged(value))
                {
                    elementBeingDragged = value;
                    elementBeingDragged.CaptureMouse();
                }
                else
                    elementBeingDragged = null;
            }
        }

        #endregion // ElementBeingDragged

        #region FindCanvasChild

        /// <summary>
        /// Walks up the element's ancestor tree looking for a child of the Canvas.
        /// </summary>
        /// <returns>Returns null if the element is not found in the Canvas's Children collection.</returns>
        public UIElement FindCanvasChild(DependencyObject depObj)
        {
            while (depObj != null)
            {
                UIElement elem = depObj as UIElement;
                if (elem != null && this.Children.Contains(elem))
                    return elem;

                // Content elements such as a Run have no visual parent, so the walk falls back to
                // the logical tree for anything that is not a Visual or Visual3D.
                if (depObj is Visual || depObj is Visual3D)
                    depObj = VisualTreeHelper.GetParent(depObj);
                else
                    depObj = LogicalTreeHelper.GetParent(depObj);
            }

            return null;
        }

        #endregion // FindCanvasChild

        #region OnPreviewMouseLeftButtonDown

        /// <summary>
        /// Keeps track of the topmost element beneath the mouse cursor.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            // This is reset before the hit test, so a press on empty canvas cannot continue an
            // earlier drag.
            isDragInProgress = false;

            // Cache the mouse cursor location.
            this.origCursorLocation = e.GetPosition(this);

            // Walk up the tree from the click target 
            // and see if one of the children of the DragCanvas was hit.
            this.ElementBeingDragged = this.FindCanvasChild(e.Source as DependencyObject);

            if (this.ElementBeingDragged == null)
                return;

            if (bPoint_0_or_10)
                return;

            // Canvas.GetLeft and its siblings return NaN when unset. ResolveOffset picks whichever
            // side is actually set.
            double left = Canvas.GetLeft(this.ElementBeingDragged);
            double right = Canvas.GetRight(this.ElementBeingDragged);
            double top = Canvas.GetTop(this.ElementBeingDragged);
            double bottom = Canvas.GetBottom(this.ElementBeingDragged);

            this.origHorizOffset = ResolveOffset(left, right, out this.modifyLeftOffset);
            this.origVertOffset = ResolveOffset(top, bottom, out this.modifyTopOffset);

            this.isDragInProgress = true;

            point_X = -1;

        }

        #endregion // OnPreviewMouseLeftButtonDown

        #region OnPreviewMouseMove

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);

            // If no element is being dragged, there is nothing to do.
            if (e.LeftButton != MouseButtonState.Pressed)
                return;

            if (this.ElementBeingDragged == null || !this.isDragInProgress)
                return;

            // Get the position of the mouse cursor, relative to the Canvas.
            Point cursorLocation = e.GetPosition(this);

            // These values will store the new offsets of the drag element.
            double newHorizontalOffset, newVerticalOffset;

            if (bPoint_0_or_10)
                return;

            // Determine if the horizontal offset should be modified.
            if (this.modifyLeftOffset)
                newHorizontalOffset = this.origHorizOffset + (cursorLocation.X - this.origCursorLocation.X);
            else
                newHorizontalOffset = this.origHorizOffset - (cursorLocation.X - this.origCursorLocation.X);

            // Determine if the vertical offset should be modified.
            if (this.modifyTopOffset)
                newVerticalOffset = this.origVertOffset + (cursorLocation.Y - this.origCursorLocation.Y);
            else
                newVerticalOffset = this.origVertOffset - (cursorLocation.Y - this.origCursorLocation.Y);

            // Only one edge per axis is corrected, and the left or top check wins. For example,
            // with a canvas 400 wide and an element 20 wide, a Left of 390 gives a Right edge of
            // 410, so Left becomes 380.
            if (!AllowDragOutOfView)
            {
                // Get the bounding rect of the drag element.
                Rect elemRect = CalculateDragElementRect(newHorizontalOffset, newVerticalOffset);

                // If the element is being dragged out of the viewable area, 
                // determine what the offsets should be so that the element is 
                // visible within the boundaries of the canvas.
                bool leftAlign = elemRect.Left < 0;
                bool rightAlign = elemRect.Right > this.ActualWidth;

                if (leftAlign)
                    newHorizontalOffset = modifyLeftOffset ? 0 : this.ActualWidth - elemRect.Width;
                else if (rightAlign)
                    newHorizontalOffset = modifyLeftOffset ? this.ActualWidth - elemRect.Width : 0;

                bool topAlign = elemRect.Top < 0;
                bool bottomAlign = elemRect.Bottom > this.ActualHeight;

                if (topAlign)
                    newVerticalOffset = modifyTopOffset ? 0 : this.ActualHeight - elemRect.Height;
                else if (bottomAlign)
                    newVerticalOffset = modifyTopOffset ? this.ActualHeight - elemRect.Height : 0;
            }

            // Once setMinMax has set bounds, the offsets stay within them.
            if (maxX != 0 || maxY != 0)
            {
                newHorizontalOffset = Math.Min(Math.Max(newHorizontalOffset, minX), maxX);
                newVerticalOffset = Math.Min(Math.Max(newVerticalOffset, minY), maxY);
            }

            // Move the Canvas Child.
            if (this.modifyLeftOffset)
                Canvas.SetLeft(ElementBeingDragged, newHorizontalOffset);
            else
                Canvas.SetRight(ElementBeingDragged, newHorizontalOffset);

            if (this.modifyTopOffset)
                Canvas.SetTop(ElementBeingDragged, newVerticalOffset);
            else
                Canvas.SetBottom(ElementBeingDragged, newVerticalOffset);

            // For right- or bottom-anchored elements these are distances from the right or bottom
            // edge. Truncation goes toward zero, so 12.7 becomes 12.
            point_X = (int)newHorizontalOffset;
            point_Y = (int)newVerticalOffset;

        }

        #endregion // OnPreviewMouseMove

        #region OnPreviewMouseUp

        /// <summary>
        /// Event hook for Mouse.LeftButtonUp event.
        /// Clears the ElementBeingDragged property.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);
            // Runs for any button release. Clearing the element also releases its mouse capture,
            // which stops further moves.
            this.ElementBeingDragged = null;
        }

        #endregion // OnPreviewMouseUp

        #region CalculateDragElementRect

        /// <summary>
        /// Calculates the last position of the element being dragged, 
        /// in Canvas coordinates, and returns it as a Rect instance.
        /// </summary>
        /// <param name="newHorizOffset">Desired horizontal offset of the element being dragged.</param>
        /// <param name="newVertOffset">Desired vertical offset of the element being dragged.</param>
        /// <returns></returns>
        private Rect CalculateDragElementRect(double newHorizOffset, double newVertOffset)
        {
            // This method is only valid during a drag.
            if (this.ElementBeingDragged == null)
                throw new InvalidOperationException("ElementBeingDragged is null.");

            Size elemSize = this.ElementBeingDragged.RenderSize;

            double x;
            if (this.modifyLeftOffset)
                x = newHorizOffset;
            else
                x = this.ActualWidth - newHorizOffset - elemSize.Width;

            double y;
            if (this.modifyTopOffset)
                y = newVertOffset;
            else
                y = this.ActualHeight - newVertOffset - elemSize.Height;

            Point elemLoc = new Point(x, y);


            return new Rect(elemLoc, elemSize);
        }

        #endregion // CalculateDragElementRect

        #region ResolveOffset

        /// <summary>
        /// Determines one attribute of an element's location, based upon 
        /// two of the element's Canvas attached properties. 
        /// </summary>
        /// <param name="side1">A Canvas attached property value, such as Canvas.GetLeft(someElement).</param>
        /// <param name="side2">The other Canvas attached property value, such as Canvas.GetRight(someElement).</param>
        /// <param name="useSide1">Outputs which side is to be modified; true means Side1, and false means Side2.</param>
        /// <returns>
        /// Returns the value of the side to be used in updating an
        /// element's location within a Canvas.
        /// </returns>
        private static double ResolveOffset(double side1, double side2, out bool useSide1)
        {
            // By default, we'll modify the Top or Left side.
            useSide1 = true;

            // If neither side is set, the result is 0 on side1. If both are set, side1 wins.
            double result;
            if (Double.IsNaN(side1))
            {
                if (Double.IsNaN(side2))
                    result = 0;
                else
                {
                    result = side2;
                    useSide1 = false;
                }
            }
            else
                result = side1;

            return result;
        }

        #endregion // ResolveOffset

        #region UpdateZOrder

        /// <summary>
        /// Helper method used by the BringToFront and SendToBack methods.
        /// </summary>
        /// <param name="element">The element to bring to the front or send to the back.</param>
        /// <param name="bringToFront">Pass true if calling from BringToFront.</param>
        private void UpdateZOrder(UIElement element, bool bringToFront)
        {
            // The element must be non-null and a direct child, otherwise this throws.
            if (element == null)
                throw new ArgumentNullException("element");

            if (!this.Children.Contains(element))
                throw new ArgumentException("Must be a child element of the Canvas.", "element");

            // Determine the new Panel.ZIndex value of the target element.
            int elemNewZ = -1;

            if (bringToFront)
            {
                foreach (UIElement elem in this.Children)
                {
                    if (elem.Visibility != Visibility.Collapsed)
                        ++elemNewZ;
                }
            }
            else
            {
                elemNewZ = 0;
            }

            int adjustment = elemNewZ == 0 ? 1 : -1;

            int elemCurrentZ = Panel.GetZIndex(element);

            // Walk through the Children of the Canvas and
            // update all of the elements z-order as necessary.
            foreach (UIElement elem in this.Children)
            {
                if (elem == element)
                    Panel.SetZIndex(element, elemNewZ);
                else
                {
                    int zIndex = Panel.GetZIndex(elem);

                    bool shouldAdjust = bringToFront ?
                        elemCurrentZ < zIndex :
                        elemCurrentZ > zIndex;

                    if (shouldAdjust)
                        Panel.SetZIndex(elem, zIndex + adjustment);
                }
            }
        }

        #endregion // UpdateZOrder
    }
}
