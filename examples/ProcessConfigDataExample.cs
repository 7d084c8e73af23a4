#:project ../src/Torrozo.Triton160.UI.csproj
#:property Nullable=disable
#:property ImplicitUsings=disable
using System;
using System.ComponentModel;
using System.Reflection;
using Torrozo.Triton160.UI.ViewModel;

// Sets each Name=Value argument, then prints each setting as a bound screen would see it.
ProcessConfigData config = new ProcessConfigData();
foreach (string arg in args)
{
    string[] pair = arg.Split('=', 2);
    typeof(ProcessConfigData).GetProperty(pair[0]).SetValue(config, pair[1]);
}
config.PropertyChanged += (object sender, PropertyChangedEventArgs e) =>
{
    PropertyInfo property = typeof(ProcessConfigData).GetProperty(e.PropertyName);
    Console.WriteLine(e.PropertyName + " = " + property.GetValue(config));
};
config.InvokePropertyChanged();
