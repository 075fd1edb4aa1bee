// Stand-in for Audiokinetic's WAAPI JsonClient, which no registry here serves: the members that
// WwiseIntegration calls, speaking WAMP v2 JSON over a WebSocket.
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace AK.Wwise.Waapi;

public class JsonClient
{
    private const int Hello = 1, Welcome = 2, Goodbye = 6, Error = 8, CallMessage = 48, Result = 50;

    private readonly ClientWebSocket _socket = new();
    private readonly ConcurrentDictionary<long, TaskCompletionSource<JObject>> _pendingCalls = new();
    private long _lastRequest;
    private bool _closing;
    private Task _listening;

    /// <summary>
    /// Raised when the connection ends without Close.
    /// </summary>
    public event Action Disconnected;

    public async Task Connect(string uri)
    {
        _socket.Options.AddSubProtocol("wamp.2.json");
        await _socket.ConnectAsync(new Uri(uri), CancellationToken.None);
        await Send(new JArray(Hello, "realm1", new JObject { ["roles"] = new JObject { ["caller"] = new JObject() } }));

        var welcome = await Receive();
        if (welcome?[0].Value<int>() != Welcome)
            throw new WebSocketException("WAMP session refused: " + welcome);

        _listening = Listen();
    }

    public bool IsConnected()
    {
        return _socket.State == WebSocketState.Open && _listening != null;
    }

    /// <summary>
    /// Sends args as the keyword arguments and returns the result's keyword arguments.
    /// </summary>
    public async Task<JObject> Call(string uri, object args)
    {
        var request = Interlocked.Increment(ref _lastRequest);
        var reply = new TaskCompletionSource<JObject>();
        _pendingCalls[request] = reply;

        await Send(new JArray(CallMessage, request, new JObject(), uri, new JArray(), JObject.FromObject(args)));
        return await reply.Task;
    }

    public async Task Close()
    {
        _closing = true;
        await Send(new JArray(Goodbye, new JObject(), "wamp.close.normal"));
        await _listening;
    }

    private async Task Listen()
    {
        JArray message;
        while ((message = await Receive()) != null)
        {
            var type = message[0].Value<int>();
            if (type == Goodbye)
            {
                await _socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                break;
            }

            if (type == Result && _pendingCalls.TryRemove(message[1].Value<long>(), out var result))
                result.SetResult(message.Count > 4 ? (JObject)message[4] : new JObject());
            else if (type == Error && _pendingCalls.TryRemove(message[2].Value<long>(), out var error))
                error.SetException(new InvalidOperationException(
                    $"{message[4]}: {(message.Count > 6 ? message[6]["message"] : null)}"));
        }

        foreach (var call in _pendingCalls.Values)
            call.TrySetException(new WebSocketException("The connection to WAAPI ended."));
        _pendingCalls.Clear();

        if (!_closing)
            Disconnected?.Invoke();
    }

    private Task Send(JArray message)
    {
        if (_socket.State != WebSocketState.Open)
            throw new WebSocketException("Not connected to WAAPI.");
        var bytes = Encoding.UTF8.GetBytes(message.ToString(Newtonsoft.Json.Formatting.None));
        return _socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
    }

    /// <summary>
    /// The next message, or null once the connection has ended.
    /// </summary>
    private async Task<JArray> Receive()
    {
        try
        {
            var buffer = new byte[8192];
            var text = new MemoryStream();
            WebSocketReceiveResult received;
            do
            {
                received = await _socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                if (received.MessageType == WebSocketMessageType.Close)
                    return null;
                text.Write(buffer, 0, received.Count);
            } while (!received.EndOfMessage);

            return JArray.Parse(Encoding.UTF8.GetString(text.ToArray()));
        }
        catch (WebSocketException)
        {
            return null;
        }
    }
}
