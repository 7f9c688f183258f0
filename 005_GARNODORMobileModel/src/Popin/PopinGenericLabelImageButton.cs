/*
 * Label-and-value pair with an image button and the command it runs, filled by its constructor or
 * an initializer; it raises no change notifications.
 */
using System.Windows.Input;

namespace GARNODOR.Mobile.Model.Popin
{
    public class PopinGenericLabelImageButton
    {
        public PopinGenericLabelImageButton()
        {
        }

        /// <summary>
        /// Parameter order is label, image, value, command, which differs from the property order.
        /// </summary>
        public PopinGenericLabelImageButton(string label, string buttonImageSource, string labelValue, ICommand buttonCommand)
        {
            Label = label;
            ButtonImageSource = buttonImageSource;
            ButtonCommand = buttonCommand;
            LabelValue = labelValue;
        }

		public ICommand ButtonCommand { get; set; }
		public string ButtonImageSource { get; set; }
		public string Label { get; set; }
		public string LabelValue { get; set; }
	}
}
