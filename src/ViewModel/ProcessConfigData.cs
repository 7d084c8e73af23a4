/*
 * Holds process-configuration settings as strings for data binding and raises change notifications
 * for them. Setting a property raises nothing, so bound views only see new values once the
 * parameterless InvokePropertyChanged runs; it uses reflection to raise PropertyChanged for every
 * public property and field and to refresh command state.
 */
using System.Reflection;
using System.ComponentModel;
using Torrozo.Core.UI.MVVM;
using System.Windows.Input;

namespace Torrozo.Triton160.UI.ViewModel
{
    public class ProcessConfigData : INotifyPropertyChanged
    {
        /// <summary>
        /// Each setting is kept as raw text, and nothing here parses or validates it.
        /// </summary>
        public string VentTimeLimit { get; set; }
        public string VentTime { get; set; }
        public string PurgePumpTimeLimit { get; set; }
        public string PurgePumpStableTime { get; set; }
        public string PurgePumpPressure { get; set; }
        public string PurgeVentTimeLimit { get; set; }
        public string PurgeVentStableTime { get; set; }
        public string PurgeVentPressure { get; set; }
        public string PurgeCycleCount { get; set; }
        public string GasFlowPressureAlarmTime { get; set; }
        public string GasFlowPressureAlarmRange { get; set; }
        public string RfPowerAlarmRange { get; set; }
        public string RfPowerAlarmTime { get; set; }
        public string RfReflectPowerAlarmRange { get; set; }
        public string RfReflectPowerAlarmTime { get; set; }
        public string RfMatchModeDuringProcess { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public void InvokePropertyChanged(string propertyName)
        {
            // Copying the delegate into a local keeps the null check and the call on the same
            // delegate, even if a handler unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void InvokePropertyChanged()
        {
            // With no binding flags, GetProperties returns the public instance properties, so each
            // of the sixteen settings gets its own notification.
            PropertyInfo[] propertyInfos = this.GetType().GetProperties();
            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                InvokePropertyChanged(propertyInfo.Name);
                // The check compares the declared type exactly. A property typed as
                // DelegateCommand<string> is notified but its CanExecute is not refreshed, and an
                // ICommand of another class falls through the as cast.
                if (propertyInfo.PropertyType == typeof(ICommand))
                {
                    DelegateCommand<string> command = propertyInfo.GetValue(this, null) as DelegateCommand<string>;
                    if (command != null) command.RaiseCanExecuteChanged();
                }
            }

            // Public fields get the same treatment as properties, while private members such as
            // the event's backing field are not returned.
            FieldInfo[] fieldInfos = this.GetType().GetFields();
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                InvokePropertyChanged(fieldInfo.Name);
                if (fieldInfo.FieldType == typeof(ICommand))
                {
                    DelegateCommand<string> command = fieldInfo.GetValue(this) as DelegateCommand<string>;
                    if (command != null) command.RaiseCanExecuteChanged();
                }
            }
        }
    }    
}
