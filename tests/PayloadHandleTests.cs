/*
 * Checks that PayloadHandle answers with the first handler registered for a type and ignores a
 * later one for that type. After UnregisterHandler, Handle returns false with Payload.None.
 */
using NativeServices.Communication;
using Xunit;

public class PayloadHandleTests
{
    [Fact]
    public void FirstRegisteredHandlerAnswersUntilUnregistered()
    {
        var handle = new PayloadHandle();
        handle.RegisterHandler<string>(s => new Payload<int>(s.Length));
        handle.RegisterHandler<string>(s => new Payload.Error("second"));

        Assert.True(handle.Handle("abc", out Payload response));
        Assert.Equal(3, Assert.IsType<Payload<int>>(response).Value);

        handle.UnregisterHandler<string>();
        Assert.False(handle.Handle("abc", out response));
        Assert.Same(Payload.None, response);
    }
}
