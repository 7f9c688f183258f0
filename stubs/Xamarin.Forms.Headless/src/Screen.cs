// Stands in for the phone's screen and touch input under Xamarin.Forms: the shown page as numbered text lines, driven by tap, type and back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Xamarin.Forms.Headless
{
    /// <summary>
    /// Shows the top popup (from the popup stack given to it), else the top modal page, else the
    /// current page of Application.Current.MainPage, as numbered lines of its visible elements. Tap
    /// acts on a line like a finger (a line that does nothing passes the tap to the tappable line it
    /// sits in), Type fills an entry, editor or picker, Back presses the back key. It also sends the
    /// pages' Appearing and Disappearing as they come and go. Every call runs on the UI thread of
    /// HeadlessPlatform, so it can be called from any thread.
    /// </summary>
    public class Screen
    {
        public const string Help = "commands: tap N | type N TEXT | back | quit | an empty line shows the screen again";

        private readonly Func<IReadOnlyList<Page>> popupStack;
        private readonly Func<Task> popPopup;
        private readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> realizedItems = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        private readonly ConditionalWeakTable<CarouselView, object> initializedCarousels = new ConditionalWeakTable<CarouselView, object>();
        private List<Line> lines;
        private string header;
        private List<Page> shownPopups = new List<Page>();
        private Page shownPage;

        /// <param name="popupStack">The popups shown over the pages, bottom first (e.g. PopupNavigation.Instance.PopupStack).</param>
        /// <param name="popPopup">Closes the top popup when back is pressed on it and it does not handle back itself.</param>
        public Screen(Func<IReadOnlyList<Page>> popupStack = null, Func<Task> popPopup = null)
        {
            this.popupStack = popupStack;
            this.popPopup = popPopup;
            if (HeadlessPlatform.Dispatcher != null)
            {
                HeadlessPlatform.Dispatcher.AfterWork += Sync;
            }

            OnUi(() => { Sync(); return true; });
        }

        /// <summary>
        /// The page the lines show: the top popup, else the current page of the top modal or main page.
        /// </summary>
        public Page CurrentPage => OnUi(() =>
        {
            Sync();
            return shownPopups.LastOrDefault() ?? shownPage;
        });

        /// <summary>
        /// The shown page as text: a header line, then the numbered lines.
        /// </summary>
        public IReadOnlyList<string> Render() => OnUi(() =>
        {
            Sync();
            Build();
            return new[] { header }.Concat(lines.Select((line, i) => $"{i + 1,3}  {new string(' ', 2 * line.Depth)}{line.Text}")).ToList();
        });

        /// <summary>
        /// Renders the screen and gives the number of the first line that contains the text.
        /// </summary>
        public int Find(string text)
        {
            var shown = Render();
            var index = lines.FindIndex(line => line.Text.Contains(text, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new ArgumentException($"No line contains \"{text}\":{Environment.NewLine}{string.Join(Environment.NewLine, shown)}");
            }

            return index + 1;
        }

        /// <summary>
        /// Taps line n of the last rendering.
        /// </summary>
        public void Tap(int n) => OnUi(() =>
        {
            for (var line = GetLine(n); line != null; line = line.Parent)
            {
                if (line.Tap != null)
                {
                    line.Tap();
                    return true;
                }
            }

            throw new ArgumentException($"Line {n} cannot be tapped.");
        });

        /// <summary>
        /// Types text into line n of the last rendering (an entry or editor gets the text, a picker
        /// selects the choice with that text or number, a carousel goes to that item number).
        /// </summary>
        public void Type(int n, string text) => OnUi(() =>
        {
            var line = GetLine(n);
            if (line.Type == null)
            {
                throw new ArgumentException($"Line {n} takes no text.");
            }

            line.Type(text);
            return true;
        });

        /// <summary>
        /// Presses the back key. False when nothing handled it (the phone would leave the app).
        /// </summary>
        public bool Back() => OnUi(() =>
        {
            Sync();
            var popup = shownPopups.LastOrDefault();
            if (popup != null)
            {
                if (!popup.SendBackButtonPressed() && popPopup != null)
                {
                    popPopup();
                }

                return true;
            }

            return TopPage()?.SendBackButtonPressed() ?? false;
        });

        /// <summary>
        /// Renders the screen until the condition holds on its lines; throws TimeoutException with the
        /// last rendering when it does not within the timeout.
        /// </summary>
        public async Task<IReadOnlyList<string>> WaitForAsync(Func<IReadOnlyList<string>, bool> condition, TimeSpan timeout)
        {
            var deadline = DateTime.UtcNow + timeout;
            while (true)
            {
                var shown = Render();
                if (condition(shown))
                {
                    return shown;
                }

                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException($"The screen did not show what was awaited within {timeout}:{Environment.NewLine}{string.Join(Environment.NewLine, shown)}");
                }

                await Task.Delay(20);
            }
        }

        public Task<IReadOnlyList<string>> WaitForTextAsync(TimeSpan timeout, params string[] texts)
            => WaitForAsync(shown => texts.All(text => shown.Any(line => line.Contains(text, StringComparison.OrdinalIgnoreCase))), timeout);

        /// <summary>
        /// Runs one typed command (tap N, type N TEXT, back, or an empty line); gives what to tell the
        /// person, or null.
        /// </summary>
        public string Execute(string command)
        {
            var parts = (command ?? string.Empty).Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var verb = parts.Length == 0 ? string.Empty : parts[0].ToLowerInvariant();
            var hasNumber = parts.Length >= 2 && int.TryParse(parts[1], out _);
            try
            {
                switch (verb)
                {
                    case "":
                        return null;
                    case "tap" when hasNumber && parts.Length == 2:
                        Tap(int.Parse(parts[1]));
                        return null;
                    case "type" when hasNumber:
                        Type(int.Parse(parts[1]), parts.Length == 3 ? parts[2] : string.Empty);
                        return null;
                    case "back" when parts.Length == 1:
                        return Back() ? null : "(nothing handled back: the phone would leave the app)";
                    default:
                        return Help;
                }
            }
            catch (ArgumentException e)
            {
                return e.Message;
            }
            catch (Exception e)
            {
                return $"[exception] {e}";
            }
        }

        /// <summary>
        /// The terminal loop: shows the screen once the app is idle (or after 5 s), reads a command,
        /// runs it; ends on quit, at the end of input, or when the app asks to close.
        /// </summary>
        public void Run(TextReader input, TextWriter output)
        {
            output.WriteLine(Help);
            while (!HeadlessPlatform.IsQuitRequested)
            {
                try
                {
                    HeadlessPlatform.Dispatcher?.WhenIdleAsync(TimeSpan.FromSeconds(5)).GetAwaiter().GetResult();
                }
                catch (TimeoutException)
                {
                    output.WriteLine("(still working: an empty line shows the screen again)");
                }

                output.WriteLine();
                foreach (var line in Render())
                {
                    output.WriteLine(line);
                }

                output.Write("> ");
                output.Flush();
                var command = input.ReadLine();
                if (command == null || command.Trim().Equals("quit", StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                var message = Execute(command);
                if (message != null)
                {
                    output.WriteLine(message);
                }
            }
        }

        private static T OnUi<T>(Func<T> function)
        {
            var dispatcher = HeadlessPlatform.Dispatcher;
            return dispatcher != null && dispatcher.IsInvokeRequired ? dispatcher.Invoke(function) : function();
        }

        private Line GetLine(int n)
        {
            if (lines == null)
            {
                Sync();
                Build();
            }

            if (n < 1 || n > lines.Count)
            {
                throw new ArgumentException($"There is no line {n}.");
            }

            return lines[n - 1];
        }

        private Page TopPage()
        {
            var mainPage = Application.Current?.MainPage;
            if (mainPage == null)
            {
                return null;
            }

            var modals = mainPage.Navigation.ModalStack;
            return modals.Count > 0 ? modals[modals.Count - 1] : mainPage;
        }

        private static Page CurrentOf(Page page)
        {
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                page = container.CurrentPage;
            }

            return page;
        }

        /// <summary>
        /// Sends Disappearing to the pages no longer shown and Appearing to those newly shown, until
        /// what is shown stays the same (an Appearing may navigate further).
        /// </summary>
        private void Sync()
        {
            for (var round = 0; round < 10; round++)
            {
                var popups = popupStack?.Invoke()?.ToList() ?? new List<Page>();
                var page = CurrentOf(TopPage());
                if (page == shownPage && popups.SequenceEqual(shownPopups))
                {
                    return;
                }

                var gone = shownPopups.Except(popups).ToList();
                var come = popups.Except(shownPopups).ToList();
                var previousPage = shownPage;
                shownPopups = popups;
                shownPage = page;
                gone.ForEach(popup => popup.SendDisappearing());
                if (previousPage != page)
                {
                    previousPage?.SendDisappearing();
                    page?.SendAppearing();
                }

                come.ForEach(popup => popup.SendAppearing());
            }
        }

        private void Build()
        {
            lines = new List<Line>();
            var popup = shownPopups.LastOrDefault();
            var top = popup ?? TopPage();
            if (top == null)
            {
                header = "== (no page) ==";
                return;
            }

            var current = CurrentOf(top);
            var kind = popup != null ? " (popup)" : top != Application.Current.MainPage ? " (modal)" : string.Empty;
            var title = string.IsNullOrEmpty(current.Title) ? string.Empty : $" \"{current.Title}\"";
            header = $"== {current.GetType().Name}{title}{kind} ==";
            AddPage(top, 0);
        }

        private void AddPage(Page page, int depth)
        {
            if (page is TabbedPage tabs)
            {
                foreach (var tab in tabs.Children)
                {
                    var mark = tab == tabs.CurrentPage ? " *" : string.Empty;
                    Add($"Tab: {tab.Title}{mark}", depth, null, () => tabs.CurrentPage = tab);
                }
            }

            if (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                AddPage(container.CurrentPage, depth);
                return;
            }

            foreach (var item in page.ToolbarItems)
            {
                Add($"[{item.Text}]", depth, null, item.IsEnabled ? ((IMenuItemController)item).Activate : (Action)null);
            }

            foreach (var child in ((IElementController)page).LogicalChildren.OfType<View>())
            {
                AddView(child, depth, null);
            }
        }

        private void AddView(View view, int depth, Line parent)
        {
            if (!view.IsVisible)
            {
                return;
            }

            var tap = TapOf(view);
            var enabled = IsEnabled(view);
            switch (view)
            {
                case Label label:
                    var text = TextOf(label);
                    if (!string.IsNullOrEmpty(text))
                    {
                        Add((tap != null ? "> " : string.Empty) + text, depth, parent, tap);
                    }

                    return;
                case Entry entry:
                    var shown = entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text;
                    Add($"Entry{Quoted(entry.Placeholder)}: {shown}", depth, parent, tap, enabled && !entry.IsReadOnly ? value => entry.Text = Clip(value, entry.MaxLength) : (Action<string>)null);
                    return;
                case Editor editor:
                    Add($"Editor{Quoted(editor.Placeholder)}: {editor.Text}", depth, parent, tap, enabled && !editor.IsReadOnly ? value => editor.Text = Clip(value, editor.MaxLength) : (Action<string>)null);
                    return;
                case Button button:
                    Add($"[ {button.Text} ]{(enabled ? string.Empty : " (disabled)")}", depth, parent, enabled ? ((IButtonController)button).SendClicked : (Action)null);
                    return;
                case ImageButton imageButton:
                    Add($"[ ({NameOf(imageButton.Source)}) ]{(enabled ? string.Empty : " (disabled)")}", depth, parent, enabled ? ((IButtonController)imageButton).SendClicked : (Action)null);
                    return;
                case Switch toggle:
                    Add($"Switch: {(toggle.IsToggled ? "on" : "off")}", depth, parent, enabled ? () => toggle.IsToggled = !toggle.IsToggled : (Action)null);
                    return;
                case CheckBox checkBox:
                    Add($"[{(checkBox.IsChecked ? "x" : " ")}]", depth, parent, enabled ? () => checkBox.IsChecked = !checkBox.IsChecked : (Action)null);
                    return;
                case Picker picker:
                    var choice = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : string.Empty;
                    Add($"Picker{Quoted(picker.Title)}: {choice}  (choices: {string.Join(" | ", picker.Items)})", depth, parent, tap, enabled ? value => Choose(picker, value) : (Action<string>)null);
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                    {
                        Add("(busy...)", depth, parent);
                    }

                    return;
                case Image image:
                    if (tap != null)
                    {
                        Add($"> ({NameOf(image.Source)})", depth, parent, tap);
                    }

                    return;
                case ListView listView:
                    AddListView(listView, depth, parent);
                    return;
                case CarouselView carousel:
                    AddCarousel(carousel, depth, parent);
                    return;
                case ItemsView itemsView:
                    AddItems(itemsView, depth, parent);
                    return;
                case RefreshView refresh:
                    if (refresh.Command != null && enabled)
                    {
                        Add(refresh.IsRefreshing ? "(refreshing...)" : "> (pull to refresh)", depth, parent, () => refresh.IsRefreshing = true);
                    }

                    break;
            }

            if (tap != null)
            {
                if (!HasInteractive(view, false))
                {
                    Add("> " + Summary(view), depth, parent, tap);
                    return;
                }

                parent = Add("> (tap area)", depth, parent, tap);
                depth++;
            }

            foreach (var child in ChildrenOf(view))
            {
                AddView(child, depth, parent);
            }
        }

        private void AddListView(ListView listView, int depth, Line parent)
        {
            var cells = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
            for (var i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                var index = i;
                var mark = listView.SelectedItem != null && Equals(listView.SelectedItem, cell.BindingContext) ? " *" : string.Empty;
                Action select = IsEnabled(listView) && cell.IsEnabled ? () => listView.NotifyRowTapped(index, cell) : (Action)null;
                switch (cell)
                {
                    case ViewCell viewCell when viewCell.View != null:
                        AddItem(viewCell.View, mark, select, depth, parent);
                        break;
                    case TextCell textCell:
                        Add($"- {textCell.Text}{(string.IsNullOrEmpty(textCell.Detail) ? string.Empty : " · " + textCell.Detail)}{mark}", depth + 1, parent, select);
                        break;
                    default:
                        Add($"- {cell.BindingContext}{mark}", depth + 1, parent, select);
                        break;
                }
            }
        }

        private void AddItems(ItemsView itemsView, int depth, Line parent)
        {
            var items = ItemsOf(itemsView);
            if (items.Count == 0)
            {
                AddEmptyView(itemsView, depth, parent);
                return;
            }

            var selectable = itemsView as SelectableItemsView;
            foreach (var item in items)
            {
                var mark = string.Empty;
                Action select = null;
                if (selectable != null && selectable.SelectionMode != SelectionMode.None)
                {
                    var selected = selectable.SelectionMode == SelectionMode.Single ? Equals(selectable.SelectedItem, item) : selectable.SelectedItems.Contains(item);
                    mark = selected ? " *" : string.Empty;
                    select = IsEnabled(selectable) ? () => Select(selectable, item) : (Action)null;
                }

                var view = Realize(itemsView, item);
                if (view == null)
                {
                    Add($"- {item}{mark}", depth + 1, parent, select);
                }
                else
                {
                    AddItem(view, mark, select, depth, parent);
                }
            }

            ForgetOthers(itemsView, items);
        }

        private void AddItem(View view, string mark, Action select, int depth, Line parent)
        {
            if (!view.IsVisible)
            {
                return;
            }

            if (!HasInteractive(view, true))
            {
                Add($"- {Summary(view)}{mark}", depth + 1, parent, select);
            }
            else if (select == null)
            {
                AddView(view, depth + 1, parent);
            }
            else
            {
                AddView(view, depth + 2, Add($"- (item){mark}", depth + 1, parent, select));
            }
        }

        private void AddCarousel(CarouselView carousel, int depth, Line parent)
        {
            var items = ItemsOf(carousel);
            if (items.Count == 0)
            {
                AddEmptyView(carousel, depth, parent);
                return;
            }

            if (!initializedCarousels.TryGetValue(carousel, out _))
            {
                initializedCarousels.Add(carousel, null);
                if (carousel.CurrentItem == null)
                {
                    carousel.CurrentItem = items[Math.Clamp(carousel.Position, 0, items.Count - 1)];
                }
            }

            var position = items.IndexOf(carousel.CurrentItem);
            if (position < 0)
            {
                position = Math.Clamp(carousel.Position, 0, items.Count - 1);
            }

            var enabled = IsEnabled(carousel) && carousel.IsSwipeEnabled;
            Add($"< {position + 1}/{items.Count} >  (tap: next, type N NUMBER: go to)", depth, parent,
                enabled ? () => SwipeTo(carousel, items, (position + 1) % items.Count) : (Action)null,
                enabled ? value => SwipeTo(carousel, items, int.TryParse(value, out var number) && number >= 1 && number <= items.Count ? number - 1 : throw new ArgumentException($"Give a number from 1 to {items.Count}.")) : (Action<string>)null);
            var view = Realize(carousel, items[position]);
            if (view == null)
            {
                Add($"- {items[position]}", depth + 1, parent);
            }
            else
            {
                AddView(view, depth + 1, parent);
            }

            ForgetOthers(carousel, new List<object> { items[position] });
        }

        private void AddEmptyView(ItemsView itemsView, int depth, Line parent)
        {
            switch (itemsView.EmptyView)
            {
                case View view:
                    if (view.Parent == null)
                    {
                        itemsView.AddLogicalChild(view);
                    }

                    AddView(view, depth, parent);
                    break;
                case null:
                    if (itemsView.EmptyViewTemplate != null)
                    {
                        var templated = Realize(itemsView, itemsView.EmptyViewTemplate);
                        AddView(templated, depth, parent);
                    }

                    break;
                default:
                    Add(itemsView.EmptyView.ToString(), depth, parent);
                    break;
            }
        }

        /// <summary>
        /// The view an item template makes for the item, made once per item as a platform would, and
        /// kept so what is typed into it stays. The empty-view template is realized with itself as item.
        /// </summary>
        private View Realize(ItemsView itemsView, object item)
        {
            var cache = realizedItems.GetValue(itemsView, _ => new Dictionary<object, View>(ReferenceEqualityComparer.Instance));
            if (cache.TryGetValue(item, out var view))
            {
                return view;
            }

            var template = item is DataTemplate emptyTemplate ? emptyTemplate : itemsView.ItemTemplate;
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, itemsView);
            }

            if (template == null)
            {
                return null;
            }

            var content = template.CreateContent();
            view = content as View ?? (content as ViewCell)?.View;
            if (view == null)
            {
                return null;
            }

            if (!(item is DataTemplate))
            {
                view.BindingContext = item;
            }

            itemsView.AddLogicalChild(view);
            cache[item] = view;
            return view;
        }

        private void ForgetOthers(ItemsView itemsView, List<object> items)
        {
            if (!realizedItems.TryGetValue(itemsView, out var cache))
            {
                return;
            }

            foreach (var item in cache.Keys.Where(key => !(key is DataTemplate) && !items.Contains(key)).ToList())
            {
                itemsView.RemoveLogicalChild(cache[item]);
                cache.Remove(item);
            }
        }

        private static List<object> ItemsOf(ItemsView itemsView) => itemsView.ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        private static void SwipeTo(CarouselView carousel, List<object> items, int position)
        {
            carousel.SetIsDragging(true);
            carousel.Position = position;
            carousel.CurrentItem = items[position];
            carousel.SetIsDragging(false);
        }

        private static void Select(SelectableItemsView itemsView, object item)
        {
            if (itemsView.SelectionMode == SelectionMode.Single)
            {
                itemsView.SelectedItem = item;
            }
            else if (!itemsView.SelectedItems.Remove(item))
            {
                itemsView.SelectedItems.Add(item);
            }
        }

        private static void Choose(Picker picker, string value)
        {
            var index = picker.Items.ToList().FindIndex(item => string.Equals(item, value, StringComparison.OrdinalIgnoreCase));
            if (index < 0 && int.TryParse(value, out var number) && number >= 1 && number <= picker.Items.Count)
            {
                index = number - 1;
            }

            if (index < 0)
            {
                throw new ArgumentException($"The picker has no choice \"{value}\".");
            }

            picker.SelectedIndex = index;
        }

        private static Action TapOf(View view)
        {
            var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            if (taps.Count == 0 || !IsEnabled(view))
            {
                return null;
            }

            return () => taps.ForEach(tap => tap.SendTapped(view));
        }

        private static bool IsEnabled(VisualElement element)
        {
            for (Element current = element; current != null; current = current.Parent)
            {
                if (current is VisualElement visual && !visual.IsEnabled)
                {
                    return false;
                }
            }

            return true;
        }

        private static IEnumerable<View> ChildrenOf(View view)
        {
            var children = ((IElementController)view).LogicalChildren.OfType<View>();
            return view is Grid ? children.OrderBy(Grid.GetRow).ThenBy(Grid.GetColumn) : children;
        }

        /// <summary>
        /// True when the view holds something to act on of its own (an input, a button, a list, a
        /// tappable view), so it cannot be shown as one line.
        /// </summary>
        private static bool HasInteractive(View view, bool includeSelf)
        {
            if (!view.IsVisible)
            {
                return false;
            }

            if (includeSelf && (view is InputView || view is Button || view is ImageButton || view is Switch || view is CheckBox || view is Picker
                || view is ItemsView || view is ListView || view is RefreshView || view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
            {
                return true;
            }

            return ChildrenOf(view).Any(child => HasInteractive(child, true));
        }

        private static string Summary(View view)
        {
            var texts = new List<string>();
            var images = new List<string>();
            Collect(view, texts, images);
            return texts.Count > 0 ? string.Join(" · ", texts) : images.Count > 0 ? $"({string.Join(", ", images)})" : "(tap)";
        }

        private static void Collect(View view, List<string> texts, List<string> images)
        {
            if (!view.IsVisible)
            {
                return;
            }

            if (view is Label label && !string.IsNullOrEmpty(TextOf(label)))
            {
                texts.Add(TextOf(label));
            }
            else if (view is Image image && image.Source != null)
            {
                images.Add(NameOf(image.Source));
            }

            foreach (var child in ChildrenOf(view))
            {
                Collect(child, texts, images);
            }
        }

        private static string TextOf(Label label)
        {
            var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(span => span.Text)) : label.Text;
            return text?.Replace("\r\n", " | ").Replace("\n", " | ").Trim();
        }

        private static string NameOf(ImageSource source) => source is FileImageSource file ? file.File : source?.GetType().Name ?? "image";

        private static string Quoted(string placeholder) => string.IsNullOrEmpty(placeholder) ? string.Empty : $" \"{placeholder}\"";

        private static string Clip(string value, int maxLength) => value.Length > maxLength ? value.Substring(0, maxLength) : value;

        private Line Add(string text, int depth, Line parent, Action tap = null, Action<string> type = null)
        {
            var line = new Line { Text = text, Depth = depth, Parent = parent, Tap = tap, Type = type };
            lines.Add(line);
            return line;
        }

        private class Line
        {
            public string Text;
            public int Depth;
            public Line Parent;
            public Action Tap;
            public Action<string> Type;
        }
    }
}
