/*
 * Turns Items into equal-width grid columns of localized labels and slides a Skia-painted frame
 * under the selected column when a label is tapped or the control is panned. Both gestures set
 * SelectedItem, recolor the labels, raise OnItemSelectedHandler and store the frame's resting
 * offset in selectedFrameXCoordinate, which later pans start from. The isBusy flag blocks a new
 * tap or pan step while one is being handled, and MoveFrameToSelectedItem skips its work while it
 * is set. Frame placement waits until the grid has a width, so it runs again on every grid size
 * change.
 */
using GARNODOR.Mobile.View.Resx;
using GARNODOR.Mobile.Model.SegmentedControl;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace GARNODOR.Mobile.View.Control
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InterventionValidationSegmentedControl : PancakeView
	{
		/// <summary>
		/// Raised after a tap or pan selection, with the selected item as sender and its column
		/// index in the event args.
		/// </summary>
		public event EventHandler<SelectedItemEventArgs> OnItemSelectedHandler;

		#region Properties

		public static readonly BindableProperty ItemsProperty =
			BindableProperty.Create(
				nameof(Items),
				typeof(ObservableCollection<SegmentedControlItem>),
				typeof(InterventionValidationSegmentedControl),
				defaultValue: default(ObservableCollection<SegmentedControlItem>),
				propertyChanged: UpdateItems);

		public ObservableCollection<SegmentedControlItem> Items
		{
			get { return (ObservableCollection<SegmentedControlItem>)GetValue(ItemsProperty); }
			set { SetValue(ItemsProperty, value); }
		}

		/// <summary>
		/// Chooses the frame's corner shape in SelectedFrame_PaintSurface; a value with no matching
		/// case leaves the frame unpainted.
		/// </summary>
		public SegmentedControlType SegmentedControlType { get; set; }

		public static readonly BindableProperty SelectedItemProperty =
			BindableProperty.Create(
				nameof(SelectedItem),
				typeof(SegmentedControlItem),
				typeof(InterventionValidationSegmentedControl),
				defaultValue: default(SegmentedControlItem),
				propertyChanged: UpdateSelectedItem,
				defaultBindingMode: BindingMode.TwoWay);

		public SegmentedControlItem SelectedItem
		{
			get { return (SegmentedControlItem)GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		public Color SelectedItemColor { get; set; }

		public Color SelectedItemFirstGradientColor { get; set; }

		public Color SelectedItemSecondGradientColor { get; set; }
		#endregion

		#region Private fields
		private bool isBusy = false;
		/// <summary>
		/// Resting TranslationX of the frame, used as the start point for pan offsets.
		/// </summary>
		private double selectedFrameXCoordinate;
		#endregion

		#region Constructors
		public InterventionValidationSegmentedControl()
		{
			InitializeComponent();
			// The first layout pass gives the grid its width, so the frame can only be placed
			// after this event.
			GridItems.SizeChanged += (s, e) => MoveFrameToSelectedItem();
		}
		#endregion

		#region Private methods
		private void MoveFrameToSelectedItem()
		{
			// Items and SelectedItem are matched by Name, not by reference, so a different
			// instance with the same Name still finds its column.
			int col = Items == null || SelectedItem == null ? -1 : Items.ToList().FindIndex(item => SelectedItem.Name.Equals(item.Name));
			if (!isBusy && col >= 0 && GridItems.Width > 0)
			{
				// Each column is an equal share of the width; for a width of 300 with 3 items,
				// column 2 gives an offset of 200.
				SelectedFrame.TranslationX = GridItems.Width / Items.Count * col;
				selectedFrameXCoordinate = SelectedFrame.TranslationX;
			}
		}

		private static void UpdateSelectedItem(BindableObject bindable, object oldValue, object newValue)
		{
			var segmentedControl = bindable as InterventionValidationSegmentedControl;
			var selectedItem = newValue as SegmentedControlItem;

			// Only clearing the selection is handled here: all labels go gray and the frame is
			// repainted, which clears the canvas because SelectedItem is null.
			if (selectedItem == null)
			{
				segmentedControl.GridItems.Children.ToList().ForEach(l => (l as Label).TextColor = Color.LightGray);
				segmentedControl.SelectedFrame.InvalidateSurface();
			}
		}

		private static void UpdateItems(BindableObject bindable, object oldValue, object newValue)
		{
			var segmentedControl = bindable as InterventionValidationSegmentedControl;
			var items = newValue as ObservableCollection<SegmentedControlItem>;
			if (items != null)
			{
				AbsoluteLayout.SetLayoutFlags(segmentedControl.SelectedFrame, AbsoluteLayoutFlags.All);
				// Proportional bounds make the frame one column wide, for example 1/3 of the
				// layout for 3 items.
				AbsoluteLayout.SetLayoutBounds(segmentedControl.SelectedFrame, new Rectangle(0, 0, 1.0 / segmentedControl.Items.Count, 1));
				segmentedControl.SelectedFrame.InvalidateSurface();

				segmentedControl.GridItems.Children.Clear();
				segmentedControl.GridItems.ColumnDefinitions.Clear();
				segmentedControl.GridItems.RowDefinitions.Clear();
				for (int i = 0; i < items.Count; i++)
				{
					segmentedControl.GridItems.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
					// Name is used as a resource key, and the label shows the localized string for
					// the current culture.
					Label label = new Label { Text = AppResources.ResourceManager.GetString(items[i].Name, AppResources.Culture), HorizontalOptions = LayoutOptions.FillAndExpand, HorizontalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.FillAndExpand, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.LightGray };

					// A selection set before Items keeps its white highlight when the labels are
					// rebuilt.
					if (segmentedControl.SelectedItem != null && segmentedControl.SelectedItem.Name.Equals(items[i].Name))
					{
						label.TextColor = Color.White;
					}

					TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
					tapGestureRecognizer.Tapped += segmentedControl.OnItem_Tapped;
					label.GestureRecognizers.Add(tapGestureRecognizer);
					segmentedControl.GridItems.Children.Add(label, i, 0);
				}
				segmentedControl.MoveFrameToSelectedItem();
			}
		}

		private async void OnItem_Tapped(object sender, EventArgs e)
		{
			if (!isBusy)
			{
				isBusy = true;
				foreach (var l in GridItems.Children)
				{
					if (l is Label label)
					{
						label.TextColor = Color.LightGray;
					}
				}
				var tappedLabel = sender as Label;
				// The column set by Children.Add(label, i, 0) tells which item was tapped.
				var col = Grid.GetColumn(tappedLabel);
				// Awaiting the animation keeps isBusy set until the frame has arrived, so taps and
				// pans made during the slide are ignored.
				await SelectedFrame.TranslateTo(GridItems.Children[col].X, SelectedFrame.Y, 350, Easing.CubicInOut);
				(GridItems.Children[col] as Label).TextColor = Color.White;
				SelectedItem = Items[col];
				SelectedFrame.InvalidateSurface();
				OnItemSelectedHandler?.Invoke(SelectedItem, new SelectedItemEventArgs() { SelectedItemIndex = col });
				selectedFrameXCoordinate = SelectedFrame.TranslationX;
				isBusy = false;
			}
		}

		private void OnSegmentedControl_PanUpdated(object sender, PanUpdatedEventArgs e)
		{
			if (!isBusy)
			{
				isBusy = true;
				switch (e.StatusType)
				{
					case GestureStatus.Started:
						foreach (var l in GridItems.Children)
						{
							if (l is Label label)
							{
								label.TextColor = Color.LightGray;
							}
						}
						break;
					case GestureStatus.Running:
						// The frame follows the finger but is clamped inside the grid; starting at
						// 100 with TotalX 250, a grid of 300 and a frame of 100, it stops at 200.
						SelectedFrame.TranslationX = Math.Max(0, Math.Min(selectedFrameXCoordinate + e.TotalX, GridItems.Width - SelectedFrame.Width));
						break;
					case GestureStatus.Completed:
						// Convert.ToInt32 rounds to the nearest integer, so the frame snaps to the
						// closest column; with a frame width of 100, an offset of 140 gives 2.4,
						// which rounds to 2, so the column is 1.
						int col = (Convert.ToInt32((SelectedFrame.TranslationX + SelectedFrame.Width) / SelectedFrame.Width)) - 1;
						SelectedFrame.TranslateTo(GridItems.Children[col].X, SelectedFrame.Y, 350, Easing.CubicInOut);
						(GridItems.Children[col] as Label).TextColor = Color.White;
						SelectedItem = Items[col];
						OnItemSelectedHandler?.Invoke(SelectedItem, new SelectedItemEventArgs() { SelectedItemIndex = col });
						selectedFrameXCoordinate = SelectedFrame.TranslationX;
						break;
				}
				isBusy = false;
			}
		}

		private void SelectedFrame_PaintSurface(object sender, SKPaintSurfaceEventArgs args)
		{
			SKImageInfo info = args.Info;
			SKCanvas canvas = args.Surface.Canvas;
			canvas.Clear();

			if (SelectedItem != null)
			{
				SKPaint paint = new SKPaint { IsAntialias = true };
				SKRect rectangle = new SKRect(0, 0, info.Width, info.Height);

				// A diagonal gradient from bottom-left to top-right is used only when both
				// gradient colors are set; otherwise the frame is filled with the single
				// SelectedItemColor.
				if (!SelectedItemFirstGradientColor.IsDefault && !SelectedItemSecondGradientColor.IsDefault)
				{
					paint.Shader = SKShader.CreateLinearGradient(
						new SKPoint(rectangle.Left, rectangle.Bottom), new SKPoint(rectangle.Right, rectangle.Top),
						new SKColor[] { SelectedItemFirstGradientColor.ToSKColor(), SelectedItemSecondGradientColor.ToSKColor() },
						new float[] { 0, 1 }, SKShaderTileMode.Repeat);
				}
				else
				{
					paint.Style = SKPaintStyle.Fill;
					paint.Color = SelectedItemColor.ToSKColor();
				}

				switch (SegmentedControlType)
				{
					case SegmentedControlType.Rounded:
						// Integer division sets the corner radius; a height of 40 gives a radius
						// of 5.
						canvas.DrawRoundRect(rectangle, new SKSize(args.Info.Height / 8, args.Info.Height / 8), paint);
						break;
					case SegmentedControlType.Squared:
						canvas.DrawRect(rectangle, paint);
						break;
					case SegmentedControlType.SquircleCorners:
						// Half the height makes the ends fully rounded; a height of 40 gives a
						// radius of 20.
						canvas.DrawRoundRect(rectangle, new SKSize(args.Info.Height / 2, args.Info.Height / 2), paint);
						break;
				}

				canvas.Restore();
			}
		}
		#endregion
	}
}
