// Stand-in for the Windows startup task API off Windows: a task is Enabled while a file
// named after its id exists in the temporary folder, and Disabled while it does not.
using System.IO;
using System.Threading.Tasks;

namespace Windows.ApplicationModel;

enum StartupTaskState { Disabled, Enabled }

class StartupTask {
    readonly string path;

    StartupTask(string taskId) { path = Path.Combine(Path.GetTempPath(), taskId); }

    public static Task<StartupTask> GetAsync(string taskId) => Task.FromResult(new StartupTask(taskId));

    public StartupTaskState State => File.Exists(path) ? StartupTaskState.Enabled : StartupTaskState.Disabled;

    public Task<StartupTaskState> RequestEnableAsync() {
        File.WriteAllText(path, "");
        return Task.FromResult(State);
    }

    public void Disable() => File.Delete(path);
}
