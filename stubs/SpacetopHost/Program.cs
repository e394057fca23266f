// Stand-in for the host program (Spacetop*.exe), the app that starts WinSystemUI and that is not
// rebuilt here. It serves the three pipes that WinSystemUI talks to with the project's own
// PipeServer, prints each request with its fields, and answers success. It runs until it is
// stopped.
using NativeServices.Communication;
using NativeServices.Communication.Pipes;
using Newtonsoft.Json;

var handle = new PayloadHandle();
handle.RegisterHandler<RegisterNativeAppRequest>(request => Print(request));
handle.RegisterHandler<RegisterUIWindowRequest>(request => Print(request));
handle.RegisterHandler<LoginIsOver>(request => Print(request));
handle.RegisterHandler<CheckLoginRequest>(request => Print(request));

foreach (var pipeName in new[] { "SpacetopNativeUIPipe", "SpacetopLoginPipe", "SpacetopCommandPipe" })
    new PipeServer(pipeName, new JsonPipePayloadFormatter(), handle).Start();
Console.WriteLine("Serving SpacetopNativeUIPipe, SpacetopLoginPipe and SpacetopCommandPipe");
Thread.Sleep(Timeout.Infinite);

static void Print<T>(T request) => Console.WriteLine(typeof(T).Name + " " + JsonConvert.SerializeObject(request));
