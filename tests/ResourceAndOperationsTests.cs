/*
 * Checks the shared resource proxy and the operations manager. The proxy builds its application
 * font once and looks up strings. Operations.Manager gives the fixture's manager until it is set
 * to null, and then a DefaultOperationsManager that it keeps.
 */
using System;
using Intuit.FenriVex.UI.InterOpUtils;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class ResourceAndOperationsTests : HostedTest
    {
        [Fact]
        public void ResourceProxyBuildsTheFontOnceAndLooksUpStrings()
        {
            ResourceProxy proxy = ResourceProxy.Instance;
            Assert.Equal(9f, proxy.GetApplicationFont().Size);
            Assert.Same(proxy.GetApplicationFont(), proxy.GetApplicationFont());
            Assert.Equal("YOUR PROGRESS", proxy.GetString("TXT_YOUR_PROGRESS"));
            Assert.Equal("Framework Warning", proxy.GetString("OPS_MANAGER_WARNING_TITLE"));
            // An unknown key gives null, and none of these lookups sends a message.
            Assert.Null(proxy.GetString("NO_SUCH_RESOURCE"));
            Assert.Equal("- $ 0 1 2 3 4 5 6 7 8 9  , .", proxy.ValidCurrencyStringCharacters());
            Assert.Equal("- % 0 1 2 3 4 5 6 7 8 9  , .", proxy.ValidPercentStringCharacters());
            Assert.Empty(Manager.Messages);
        }

        [Fact]
        public void OperationsGivesTheDefaultManagerUnlessAnotherIsSet()
        {
            Assert.Same(Manager, Operations.Manager);
            // Parsing a null currency string sends one message to the current manager.
            Util.TryParseCurrencyString(null, out double ignored);
            Assert.Single(Manager.Messages);

            Operations.Manager = null;
            IOperationsManager manager = Operations.Manager;
            Assert.IsType<DefaultOperationsManager>(manager);
            Assert.Same(manager, Operations.Manager);
        }

        [Fact]
        public void DefaultVerifyReturnsItsConditionAndFormatsItsMessage()
        {
            DefaultOperationsManager manager = new DefaultOperationsManager();
            Assert.True(manager.VERIFY(true));
            Assert.True(manager.VERIFY_MSG(true, "value {0}", 1));
            // The message is formatted even when the condition holds, so a missing argument
            // throws.
            Assert.Throws<FormatException>(() => manager.VERIFY_MSG(true, "value {0} {1}", 1));
        }
    }
}
