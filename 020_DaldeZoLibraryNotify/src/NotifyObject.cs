using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DaldeZo.Library.Notify
{
    /// <summary>
    /// Base for objects that report a property change both before and after it happens. The two
    /// events are raised separately by the methods below.
    /// </summary>
    public class NotifyObject : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property value is changing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets the field and raises both events when the value changes, as the
        /// <see cref="NotifyObjectExpression.Set" /> extension does; returns whether it changed.
        /// </summary>
        protected bool Set<T>(ref T backingField, T newValue, [CallerMemberName] string propertyName = null) => NotifyObjectExpression.Set(this, ref backingField, newValue, propertyName);

        /// <summary>
        /// Raises the <see cref="PropertyChanging" /> event directly.
        /// </summary>
        /// <param name="propertyName">The name of the property that is being changed.</param>
        protected internal void RaisePropertyChanging(string propertyName)
        {
            // The delegate is copied to a local so a handler removed on another thread between the
            // null check and the call cannot leave a null delegate to invoke.
            PropertyChangingEventHandler propertyChanging = PropertyChanging;
            if (propertyChanging != null)
            {
                PropertyChangingEventArgs e = new PropertyChangingEventArgs(propertyName);
                propertyChanging(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged" /> event directly.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected internal void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                propertyChanged(this, e);
            }
        }
    }
}
