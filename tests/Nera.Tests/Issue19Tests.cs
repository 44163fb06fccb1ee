using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ArchitectureLayer.Services;
using DD.FM.Architecture;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class Issue19Tests : IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            DialogBoxAnswers.Provider = null;
        }

        private IEnumerable<MenuEntry> MenuItems
        {
            get { return application.Menu.SelectMany(m => m.Items); }
        }

        /// <summary>Runs a menu entry's function and waits (bounded) for its service's end.</summary>
        private void RunFunction(string text, string serviceId)
        {
            application.Run(MenuItems.First(i => i.Text == text));
            var service = (AsynchronousService)application.FindDevice("DEV#Drive#DeviceModule.DD.Device").GetService(serviceId);
            for (int i = 0; i < 200 && service.IsRunning; i++)
            {
                Thread.Sleep(50);
            }
            Assert.False(service.IsRunning);
        }

        [Theory]
        [InlineData("Configure fault parameters", "ConfigureFaultParameterService", "ConfigureParametersDialog")]
        [InlineData("Configure alarm parameters", "ConfigureAlarmParameterService", "ConfigureAlarmParametersDialog")]
        public void TheParameterConfigurationOffersEachGroupOnceHoweverOftenReopened(string text, string serviceId, string dialogId)
        {
            var offered = new List<int>();
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != dialogId) return null;
                offered.Add(((List<UIMessagesLibrary.ConfigureParams>)data[0]).Count);
                return new object[] { new object[] { "CANCEL" } };
            };

            RunFunction(text, serviceId);
            RunFunction(text, serviceId);

            Assert.Equal(2, offered.Count);
            Assert.True(offered[0] > 0);
            Assert.Equal(offered[0], offered[1]);
        }
    }
}
