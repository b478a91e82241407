/*
 * Implements INotifyPropertyChanged by forwarding PropertyChanged subscriptions to an F# event
 * held in an internal field, which code in the same assembly can trigger to notify bindings.
 */
using System;
using Microsoft.FSharp.Control;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Mivevan.ViewModels
{
    [Serializable]
    public partial class BaseViewModel:INotifyPropertyChanged
    {
        /// <summary>
        /// Actual event
        /// </summary>
        internal FSharpEvent<PropertyChangedEventHandler, PropertyChangedEventArgs> propertyChanged = new FSharpEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>();
        /// <summary>
        /// Property changing event
        /// </summary>
        internal FSharpEvent<PropertyChangingEventHandler, PropertyChangingEventArgs> propertyChanging = new FSharpEvent<PropertyChangingEventHandler, PropertyChangingEventArgs>();

        /// <summary>
        /// Custom add and remove accessors replace a compiler-generated backing delegate, so every
        /// handler lives in propertyChanged and runs when that event is triggered.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                propertyChanged.Publish.AddHandler(value);
            }
            remove
            {
                propertyChanged.Publish.RemoveHandler(value);
            }
        }
    }
}
