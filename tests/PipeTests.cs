using System.IO.Pipes;
using NativeCode;
using NativeServices.Communication;
using NativeServices.Communication.Pipes;
using Xunit;

public class PipeTests
{
    [Fact]
    public async Task ServerAnswersEachPayloadByItsHandler()
    {
        // A new pipe name for each run keeps tests from reaching each other's servers.
        var pipeName = "test-" + Guid.NewGuid().ToString("N");
        var handle = new PayloadHandle();
        handle.RegisterHandler<RegisterNativeAppRequest>(request => new Payload<string>("hello " + request.AppName));
        handle.RegisterHandler<RegisterUIWindowRequest>(request => new Payload.Error("no window " + request.WindowTitle));
        var server = new PipeServer(pipeName, new JsonPipePayloadFormatter(), handle);
        var client = new PipeClient(pipeName);
        server.Start();

        var withPayload = await client.SendToServer(new RegisterNativeAppRequest { ProcessId = 1, AppName = "app" });
        Assert.IsType<Response.SuccessWithPayload>(withPayload);
        Assert.Equal("hello app", withPayload.GetPayload<string>());

        var error = await client.SendToServer(new RegisterUIWindowRequest { WindowTitle = "main" });
        Assert.True(error.HasError);
        Assert.Equal("no window main", error.GetErrorMessage());

        // LoginIsOver has no handler; its answer is neither an error nor a payload.
        var empty = await client.SendToServer(new LoginIsOver { IsLoginSuccessful = true });
        Assert.False(empty.HasError);
        Assert.False(empty.HasPayload);

        // A type from outside the pipe protocol is not built, and gets no answer.
        using (var other = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
        {
            other.Connect(5000);
            new StreamWriter(other) { AutoFlush = true }.WriteLine("{\"$type\":\"System.Text.StringBuilder, mscorlib\"}");
            Assert.Null(new StreamReader(other).ReadLine());
        }

        server.Stop();
        // After Stop nothing listens on the pipe, so sending fails.
        await Assert.ThrowsAnyAsync<Exception>(() => client.SendToServer(new LoginIsOver()));
    }

    [Fact]
    public async Task CommunicationServiceReadsTheHostsResponseTypes()
    {
        var pipeName = "test-" + Guid.NewGuid().ToString("N");
        var host = Task.Run(() =>
        {
            // One pipe instance plays the host: it reads one request line and replies once.
            using var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte);
            server.WaitForConnection();
            var reader = new StreamReader(server);
            var writer = new StreamWriter(server) { AutoFlush = true };
            var request = reader.ReadLine();
            // The reply names the host's type by its full name, and reading it as a payload below
            // needs CommunicationService to map it onto its own Response.SuccessWithPayload.
            writer.WriteLine("{\"$id\":\"1\",\"$type\":\"Spacetop.Core.Communication.Response+SuccessWithPayload, Spacetop.Core\",\"Payload\":\"from host\"}");
            // Reading again waits until the client closes the pipe or sends more, so the pipe is
            // not disposed before the reply is read.
            reader.ReadLine();
            return request;
        });

        // Two services with the same extra bindings.
        var bindings = new Dictionary<string, Type> { { "Spacetop.Core.Communication.Other", typeof(Response.ErrorResponse) } };
        // The first service is made only so that the second binds the same names again; the test
        // fails if that throws.
        _ = new CommunicationService(pipeName, bindings);
        var response = await new CommunicationService(pipeName, bindings).SendAsync(new CheckLoginRequest { IsLoggedIn = true });

        Assert.Equal("from host", response.GetPayload<string>());
        Assert.Contains("\"IsLoggedIn\":true", await host);
    }

    [Fact]
    public void WindowRegistersWithTheHost()
    {
        using var host = new HostStandIn();
        using var ui = new WinSystemUIProcess("-route", "welcome");
        WinSystemUIProcess.WaitUntil(() => host.Output.Contains("RegisterUIWindowRequest"), explain: () => host.Output + ui.Output);
        // The window's own process ID is sent in both requests.
        Assert.Contains($"RegisterNativeAppRequest {{\"ProcessId\":{ui.Id},\"AppName\":\"WinSystemUI\"}}", host.Output);
        Assert.Contains($"RegisterUIWindowRequest {{\"ParentAppProcessId\":{ui.Id},\"WindowTitle\":\"Spacetop Information Center\"}}", host.Output);
        Assert.Equal("\"1.4.2\"", ui.Call(1, "FeedbackService.GetSpacetopVersion()"));
    }
}
