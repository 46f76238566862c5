/*
 * Reports, enables or disables the app's startup task and prints its resulting state, but only
 * when the process has package identity; unpackaged runs print UNPACKAGED.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel;

static class Program {
    const string TaskId = "NetModeLogin";

    static async Task<int> Main(string[] args) {
        try {
            if (args.Length != 1 || (args[0] != "status" && args[0] != "enable" && args[0] != "disable"))
                throw new ArgumentException("Expected status, enable or disable");
            
            uint length = 0;
            // A zero-length query with a null buffer only probes for identity: 15700 is treated as
            // unpackaged, 122 as packaged.
            var error = GetCurrentPackageFullName(ref length, null);
            if (error == 15700) {
                Console.WriteLine("UNPACKAGED");
                return args[0] == "status" ? 0 : 1;
            }
            if (error != 122) throw new Win32Exception(error); // ERROR_INSUFFICIENT_BUFFER
            
            var task = await StartupTask.GetAsync(TaskId);
            var state = task.State;
            // Enabling is requested only from Disabled, so other states are printed unchanged.
            if (args[0] == "enable" && state == StartupTaskState.Disabled) state = await task.RequestEnableAsync();
            else if (args[0] == "disable") { task.Disable(); state = task.State; }
            Console.WriteLine(state);
            return 0;
        } catch (Exception exception) {
            // Any failure, including bad arguments, exits with 1.
            Console.Error.WriteLine(exception.Message);
            return 1;
        }
    }

    [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    static extern int GetCurrentPackageFullName(ref uint length, StringBuilder name);
}
