// A plain stand-in for the Wwise authoring tool, which is not on these machines: it accepts WAMP
// at ws://localhost:8080/waapi and does the work of the two procedures that Stereo2Mono calls,
// ak.wwise.core.object.create and ak.wwise.core.audio.import, on a hierarchy kept in memory.
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

// Accepts WAMP JSON messages on a WebSocket at /waapi and answers only the object create and audio
// import calls, using a map of object paths to ids held in memory. Objects therefore vanish when
// the process stops, and no audio enters any project, unlike in Wwise.
const int Hello = 1, Welcome = 2, Goodbye = 6, Error = 8, Call = 48, Result = 50;

// Object path to id; the hierarchy starts with the Default Work Unit.
var objects = new Dictionary<string, string>
{
    [@"\Actor-Mixer Hierarchy"] = Guid.NewGuid().ToString("B"),
    [@"\Actor-Mixer Hierarchy\Default Work Unit"] = Guid.NewGuid().ToString("B")
};

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls("http://localhost:8080");
builder.Logging.ClearProviders();
var app = builder.Build();
app.UseWebSockets();

app.Map("/waapi", async context =>
{
    if (!context.WebSockets.IsWebSocketRequest)
    {
        context.Response.StatusCode = 400;
        return;
    }

    using var socket = await context.WebSockets.AcceptWebSocketAsync("wamp.2.json");
    JsonArray message;
    while ((message = await Receive(socket)) != null)
    {
        switch ((int)message[0])
        {
            case Hello:
                await Send(socket, new JsonArray(Welcome, Random.Shared.NextInt64(1, 1L << 53), new JsonObject()));
                break;
            case Goodbye:
                await Send(socket, new JsonArray(Goodbye, new JsonObject(), "wamp.close.goodbye_and_out"));
                break;
            case Call:
                var request = (long)message[1];
                var procedure = (string)message[3];
                var kwargs = message.Count > 5 ? message[5].AsObject() : new JsonObject();
                try
                {
                    var answer = procedure switch
                    {
                        "ak.wwise.core.object.create" => Create(kwargs),
                        "ak.wwise.core.audio.import" => Import(kwargs),
                        _ => throw new WaapiError("ak.wwise.invalid_procedure", procedure + " is not served here")
                    };
                    Console.WriteLine($"{procedure} {kwargs.ToJsonString()} -> {answer.ToJsonString()}");
                    await Send(socket, new JsonArray(Result, request, new JsonObject(), new JsonArray(), answer));
                }
                catch (WaapiError error)
                {
                    Console.WriteLine($"{procedure} {kwargs.ToJsonString()} -> ERROR {error.Uri}: {error.Message}");
                    await Send(socket, new JsonArray(Error, Call, request, new JsonObject(), error.Uri, new JsonArray(),
                        new JsonObject { ["message"] = error.Message }));
                }
                break;
        }
    }

    if (socket.State == WebSocketState.CloseReceived)
        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
});

app.Run();

// Makes the named object under an existing parent; "merge" answers an existing one of that name.
JsonObject Create(JsonObject args)
{
    var parent = (string)args["parent"];
    var name = (string)args["name"];
    if (parent == null || !objects.ContainsKey(parent))
        throw new WaapiError("ak.wwise.invalid_arguments", $"The parent {parent} does not exist.");
    if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty((string)args["type"]))
        throw new WaapiError("ak.wwise.invalid_arguments", "A name and a type are required.");

    var path = parent + @"\" + name;
    // Only "merge" reuses an existing object. Wwise's "rename" and "replace" choices fail here as
    // a name conflict.
    if (objects.ContainsKey(path) && (string)args["onNameConflict"] != "merge")
        throw new WaapiError("ak.wwise.invalid_arguments", $"{path} already exists.");
    if (!objects.ContainsKey(path))
        objects[path] = Guid.NewGuid().ToString("B");

    return new JsonObject { ["id"] = objects[path], ["name"] = name };
}

// Records a Sound SFX for each WAV file, under a parent that must exist.
JsonObject Import(JsonObject args)
{
    // Only imports, audioFile and objectPath are read, so Wwise options such as importOperation
    // are ignored. Each file is only checked for a RIFF/WAVE header.
    var imported = new JsonArray();
    foreach (var import in args["imports"]?.AsArray() ?? new JsonArray())
    {
        var audioFile = (string)import["audioFile"];
        var objectPath = (string)import["objectPath"] ?? "";
        if (!File.Exists(audioFile))
            throw new WaapiError("ak.wwise.invalid_arguments", $"The audio file {audioFile} does not exist.");
        if (!IsWav(audioFile))
            throw new WaapiError("ak.wwise.invalid_arguments", $"{audioFile} is not a WAV file.");

        var split = objectPath.LastIndexOf('\\');
        var parent = split > 0 ? objectPath.Substring(0, split) : "";
        if (!objects.ContainsKey(parent))
            throw new WaapiError("ak.wwise.invalid_arguments", $"The parent {parent} does not exist.");

        // "<Sound SFX>name": the type in angle brackets, then the object's name.
        var name = objectPath.Substring(split + 1);
        name = name.Substring(name.IndexOf('>') + 1);
        var path = parent + @"\" + name;
        if (!objects.ContainsKey(path))
            objects[path] = Guid.NewGuid().ToString("B");
        imported.Add(new JsonObject { ["id"] = objects[path], ["name"] = name });
    }

    return new JsonObject { ["objects"] = imported };
}

static bool IsWav(string file)
{
    var header = new byte[12];
    using var stream = File.OpenRead(file);
    return stream.Read(header, 0, 12) == 12 && Encoding.ASCII.GetString(header, 0, 4) == "RIFF" &&
           Encoding.ASCII.GetString(header, 8, 4) == "WAVE";
}

static Task Send(WebSocket socket, JsonArray message)
{
    return socket.SendAsync(Encoding.UTF8.GetBytes(message.ToJsonString()), WebSocketMessageType.Text, true,
        CancellationToken.None);
}

static async Task<JsonArray> Receive(WebSocket socket)
{
    var buffer = new byte[8192];
    var text = new MemoryStream();
    WebSocketReceiveResult received;
    do
    {
        received = await socket.ReceiveAsync(buffer, CancellationToken.None);
        if (received.MessageType == WebSocketMessageType.Close)
            return null;
        text.Write(buffer, 0, received.Count);
    } while (!received.EndOfMessage);

    return JsonNode.Parse(text.ToArray())?.AsArray();
}

class WaapiError(string uri, string message) : Exception(message)
{
    public string Uri { get; } = uri;
}
