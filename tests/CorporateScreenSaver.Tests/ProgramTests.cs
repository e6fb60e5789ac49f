/*
 * Runs the non-public Main with /p on a background thread and fails if it still runs after five
 * seconds; being a background thread, a hung Main cannot hold the test process open.
 */
using System.Reflection;
using System.Threading;
using Xunit;

namespace CorporateScreenSaver.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void PreviewArgumentExitsAtOnce()
        {
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Thread thread = new Thread(() => main.Invoke(null, new object[] { new[] { "/p" } }));
            thread.IsBackground = true;
            thread.Start();

            Assert.True(thread.Join(5000));
        }
    }
}
