/*
 * Checks that controls hosted on the shared Form get the application font of size 9, while a
 * CheckBox keeps a different font. It also checks that the library Button raises Click only for
 * the Enter key. Unqualified control names resolve first to types in the enclosing namespaces,
 * before the System.Windows.Forms using directive.
 */
using System.Windows.Forms;
using Xunit;

namespace Intuit.FenriVex.UI.CustomControls.Tests
{
    public class ThemedControlsTests : HostedTest
    {
        /// <summary>Lets the test type a key into the library's Button.</summary>
        private class TypedButton : Button
        {
            /// <summary>
            /// OnKeyPress is protected, so this subclass exposes it to feed one key to the button
            /// without a real keyboard event.
            /// </summary>
            public void Type(char key)
            {
                OnKeyPress(new KeyPressEventArgs(key));
            }
        }

        [Fact]
        public void ThemedControlsAreHostedWithTheApplicationFont()
        {
            Control[] themed =
            {
                new Button(), new Label(), new LinkLabel(), new ListView(),
                new RadioButton(), new GroupBox(), new FlowLayoutPanel(),
            };
            CheckBox checkBox = new CheckBox();
            Host(themed);
            Host(checkBox);

            foreach (Control control in themed)
            {
                Assert.Same(Form, control.Parent);
                // Both size and identity are checked: each control must hold the application font
                // instance itself, not an equal copy.
                Assert.Equal(9f, control.Font.Size);
                Assert.Same(ResourceProxy.Instance.GetApplicationFont(), control.Font);
            }
            // The CheckBox is hosted the same way yet must not share that instance.
            Assert.NotSame(ResourceProxy.Instance.GetApplicationFont(), checkBox.Font);
        }

        [Fact]
        public void ButtonClicksOnEnterOnly()
        {
            TypedButton button = new TypedButton();
            int clicks = 0;
            button.Click += (s, e) => clicks++;
            Host(button);

            // 'a' must not click; '\r' is what Enter produces in KeyPress and must raise exactly
            // one Click.
            button.Type('a');
            Assert.Equal(0, clicks);
            button.Type('\r');
            Assert.Equal(1, clicks);
        }
    }
}
