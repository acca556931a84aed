// Does the host's part: its loaders stand in for h3vr.otherloader.
#:project ../src/Plugin.csproj
using Stratum;

var ctx = new StageContext<System.Collections.IEnumerator>();
foreach (var loader in new[] { "item_data", "item_first_late" })
    ctx[("h3vr.otherloader", loader)] = file => { Console.WriteLine($"{loader} {file.Name}"); return null!; };
var plugin = new Plugin();
plugin.OnSetup(new StageContext<Empty>());
var runtime = plugin.OnRuntime(ctx);
while (runtime.MoveNext()) { }
