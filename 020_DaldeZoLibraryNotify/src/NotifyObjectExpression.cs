/*
 * Extension methods that assign a property's backing field and raise the property-change events on
 * any NotifyObject.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DaldeZo.Library.Notify
{
    public static class NotifyObjectExpression
    {
        public static bool Set<TObj, TRet>(this TObj notifyObject, ref TRet backingField, TRet newValue, [CallerMemberName]string propertyName = null) where TObj : NotifyObject
        {
            // Equal values, including two nulls, change nothing and raise neither event.
            if (EqualityComparer<TRet>.Default.Equals(backingField, newValue)) return false;
            // Changing fires before the assignment, so handlers still read the old value.
            notifyObject.RaisePropertyChanging(propertyName);
            backingField = newValue;
            notifyObject.RaisePropertyChanged(propertyName);
            return true;
        }

        public static void RaisePropertyChanged<TObj>(this TObj notifyObject, [CallerMemberName]string propertyName = null) where TObj : NotifyObject => notifyObject.RaisePropertyChanged(propertyName);
    }
}
