using System.Reflection;
using System.Threading.Tasks;
using Xunit;

namespace CorporateScreenSaver.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void PreviewArgumentExitsAtOnce()
        {
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.True(Task.Run(() => main.Invoke(null, new object[] { new[] { "/p" } })).Wait(5000));
        }
    }
}
