/*
 * COM test methods with fixed results: a string after a half-second delay, an already completed
 * task and the numbers 1 to 7.
 */
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using NativeServices;

namespace NativeCode
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class TestService : ITestService
    {
        public async Task<string> TestFunction()
        {
            await Task.Delay(500);
            return "TestFunction";
        }

        public Task Something()
        {
            return Task.CompletedTask;
        }

        public int[] GetNumbers()
        {
            return [1, 2, 3, 4, 5, 6, 7];
        }
    }
}
