/*
 * A Xamarin.Forms Grid control that hosts one step of a multi-step process, driven by three
 * bindable properties. Setting Context replaces the single child of ContentSection with a view
 * chosen by the step's runtime type. DisplayType picks which controls are visible: the loader, the
 * yes/no pair or the cancel/validate pair, and whether ContentSection shows. Title is copied into
 * LabelTitle. Each property-changed callback casts the bindable back to ControlProcess and uses
 * elements created by InitializeComponent.
 */
using System;
using GARNODOR.Mobile.Model.Process;
using GARNODOR.Mobile.View.View.MaterialModification;
using GARNODOR.Mobile.View.ViewModel.MaterialModification;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace GARNODOR.Mobile.View.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlProcess : Grid
    {
        /// <summary>
        /// The step object itself is not passed to the created view here; only its type is used to
        /// choose which view to build.
        /// </summary>
        public static readonly BindableProperty ContextProperty = BindableProperty.Create(
            "Context",
            typeof(BaseProcessStep),
            typeof(ControlProcess),
            defaultValue: default(BaseProcessStep),
            propertyChanged: OnContextPropertyChanged);

        /// <summary>
        /// Defaults to Loading, but Xamarin.Forms raises propertyChanged only when the value
        /// actually changes. Until DisplayType is set to another value, visibility is whatever the
        /// XAML declares.
        /// </summary>
        public static readonly BindableProperty DisplayTypeProperty = BindableProperty.Create(
            "DisplayType",
            typeof(ProcessDisplayType),
            typeof(ControlProcess),
            defaultValue: ProcessDisplayType.Loading,
            propertyChanged: UpdateDisplayType);

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            "Title",
            typeof(String),
            typeof(ControlProcess),
            defaultValue: default(string),
            propertyChanged: UpdateTitle);

        public ControlProcess()
        {
            InitializeComponent();
        }

        public BaseProcessStep Context
        {
            get => (BaseProcessStep)GetValue(ContextProperty);
            set => SetValue(ContextProperty, value);
        }

        public ProcessDisplayType DisplayType
        {
            get => (ProcessDisplayType)GetValue(DisplayTypeProperty);
            set => SetValue(DisplayTypeProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        private static void OnContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var con = bindable as ControlProcess;
            if (newValue != null)
            {
                // Uses exact type equality, so a subclass of one of these step types matches no
                // branch. A null or unmatched Context leaves the current content in place.
                if (newValue.GetType() == typeof(StartMaterialModificationStep))
                {
                    // Clearing before adding keeps at most one step view in ContentSection at a
                    // time.
                    con.ContentSection.Children.Clear();
                    con.ContentSection.Children.Add(new StartMaterialModificationStepView());
                }
                else if (newValue.GetType() == typeof(MaterialModificationStep))
                {
                    con.ContentSection.Children.Clear();
                    con.ContentSection.Children.Add(new MaterialModificationStepView());
                }
                else if (newValue.GetType() == typeof(ListMaterialModificationStep))
                {
                    con.ContentSection.Children.Clear();
                    con.ContentSection.Children.Add(new ListMaterialModificationStepView());
                }
            }
        }

        private static void UpdateDisplayType(BindableObject bindable, object oldValue, object newValue)
        {
            var con = bindable as ControlProcess;
            ProcessDisplayType val = (ProcessDisplayType)newValue;
            // Hides the loader and all four buttons first. A value outside the three cases below
            // therefore ends with everything hidden except ContentSection, which keeps its
            // previous visibility.
            con.ResetVisibilityValues();
            switch (val)
            {
                case ProcessDisplayType.Loading:
                    con.Loader.IsVisible = true;
                    con.YesButton.IsVisible = false;
                    con.NoButton.IsVisible = false;
                    con.CancelButton.IsVisible = false;
                    con.ValidateButton.IsVisible = false;

                    // Content stays hidden while loading so only the loader shows.
                    con.ContentSection.IsVisible = false;
                    break;
                case ProcessDisplayType.Question:
                    con.Loader.IsVisible = false;
                    con.YesButton.IsVisible = true;
                    con.NoButton.IsVisible = true;
                    con.CancelButton.IsVisible = false;
                    con.ValidateButton.IsVisible = false;

                    con.ContentSection.IsVisible = true;
                    break;
                case ProcessDisplayType.Form:
                    con.Loader.IsVisible = false;
                    con.YesButton.IsVisible = false;
                    con.NoButton.IsVisible = false;
                    con.CancelButton.IsVisible = true;
                    con.ValidateButton.IsVisible = true;

                    con.ContentSection.IsVisible = true;
                    break;
            }
        }

        private static void UpdateTitle(BindableObject bindable, object oldValue, object newValue)
        {
            var con = bindable as ControlProcess;
            // A null or non-string value clears the label text.
            string val = newValue as string;
            con.LabelTitle.Text = val;
        }

        /// <summary>
        /// Leaves ContentSection and LabelTitle untouched; UpdateDisplayType sets ContentSection
        /// itself in each case.
        /// </summary>
        private void ResetVisibilityValues()
        {
            Loader.IsVisible = false;
            YesButton.IsVisible = false;
            NoButton.IsVisible = false;
            CancelButton.IsVisible = false;
            ValidateButton.IsVisible = false;
        }
    }
}
