/*
 * Checks that ProcessConfigData.InvokePropertyChanged with a name raises PropertyChanged just
 * once, for that name and with the object as sender. Called with no name, it must announce every
 * member of a derived view model, including a command property and a command field, and make each
 * DelegateCommand raise CanExecuteChanged once. Also checks that DelegateCommand passes its
 * parameter to the action and follows its predicate.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Torrozo.Core.UI.MVVM;
using Torrozo.Triton160.UI.ViewModel;
using Xunit;

namespace Torrozo.Triton160.UI.Tests
{
    public class ProcessConfigDataTests
    {
        // A caller's view model, with a command as a property and as a field.
        private class ScreenData : ProcessConfigData
        {
            public ICommand SaveCommand { get; set; }
            /// <summary>
            /// A public field rather than a property, so the full announcement must pick up fields
            /// as well as properties.
            /// </summary>
            public ICommand LoadCommand;
        }

        [Fact]
        public void InvokePropertyChangedAnnouncesTheNameOnce()
        {
            ProcessConfigData config = new ProcessConfigData();
            // Raised before anyone subscribes, so a passing test also shows that this call needs
            // no listener and is not recorded later.
            config.InvokePropertyChanged("VentTime");
            List<string> names = new List<string>();
            config.PropertyChanged += (sender, e) =>
            {
                Assert.Same(config, sender);
                names.Add(e.PropertyName);
            };
            config.InvokePropertyChanged("VentTime");
            Assert.Equal(new[] { "VentTime" }, names);
        }

        [Fact]
        public void InvokePropertyChangedAnnouncesEveryMemberAndRefreshesCommands()
        {
            ScreenData screen = new ScreenData();
            int saveRaised = 0;
            int loadRaised = 0;
            DelegateCommand<string> save = new DelegateCommand<string>(p => { }, null);
            DelegateCommand<string> load = new DelegateCommand<string>(p => { }, null);
            save.CanExecuteChanged += (sender, e) => saveRaised++;
            load.CanExecuteChanged += (sender, e) => loadRaised++;
            screen.SaveCommand = save;
            screen.LoadCommand = load;
            List<string> names = new List<string>();
            screen.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            screen.InvokePropertyChanged();
            // 16 settings and the two commands, each announced once.
            Assert.Equal(18, names.Count);
            // A set of the same size as the list proves that no name was announced twice.
            Assert.Equal(18, new HashSet<string>(names).Count);
            Assert.Contains("SaveCommand", names);
            Assert.Contains("LoadCommand", names);
            Assert.Equal(1, saveRaised);
            Assert.Equal(1, loadRaised);
        }

        [Fact]
        public void DelegateCommandExecutesAndFollowsItsPredicate()
        {
            string handed = null;
            DelegateCommand<string> command = new DelegateCommand<string>(p => handed = p, p => p == "go");
            command.Execute("go");
            Assert.Equal("go", handed);
            Assert.True(command.CanExecute("go"));
            Assert.False(command.CanExecute("stop"));
            // With a null predicate, even a parameter that the first command refuses is allowed.
            Assert.True(new DelegateCommand<string>(p => { }, null).CanExecute("stop"));
        }
    }
}
