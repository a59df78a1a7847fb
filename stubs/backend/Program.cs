// Stands in for the project's backend, which can't be had here: it answers the credentials,
// rooms and hands requests that SymfonyWebService makes, with the users and rooms of data.json.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
WebApplication app = builder.Build();

JsonElement data = JsonDocument.Parse(File.ReadAllText(Path.Combine(builder.Environment.ContentRootPath, "data.json"))).RootElement;
ConcurrentDictionary<string, string> tokens = new ConcurrentDictionary<string, string>();

// Checks name and password against the data file; a match gets a new token.
app.MapPost("/credentials", async (HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    string name = form["credential[name]"];
    Console.WriteLine("credentials: " + name + ", version " + form["credential[desktop_version]"]);
    foreach (JsonElement user in data.GetProperty("users").EnumerateArray())
    {
        if (user.GetProperty("name").GetString() == name && user.GetProperty("password").GetString() == form["credential[password]"])
        {
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            tokens[token] = name;
            return Results.Json(new
            {
                user = new { id = user.GetProperty("id").GetInt32(), legacy_id = user.GetProperty("legacy_id").GetInt32(), name },
                token
            });
        }
    }
    return Results.Json(new { error = "Usuario o contraseña incorrectos" });
});

// The rooms of the data file that are marked active.
app.MapGet("/rooms", () =>
{
    Console.WriteLine("rooms");
    return Results.Json(new
    {
        rooms = data.GetProperty("rooms").EnumerateArray()
            .Where(room => room.GetProperty("active").GetBoolean())
            .Select(room => new { id = room.GetProperty("id").GetInt32(), legacy_id = room.GetProperty("legacy_id").GetInt32(), name = room.GetProperty("name").GetString() })
    });
});

// Stores the file in the uploads folder of the token's user; a token never given fails.
app.MapPost("/hands", async (HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    IFormFile file = form.Files["hand_file[file]"];
    if (file == null || !tokens.TryGetValue(form["hand_file[token]"].ToString(), out string name))
    {
        Console.WriteLine("hands: refused");
        return Results.Json(new { success = false });
    }
    string folder = Directory.CreateDirectory(Path.Combine(builder.Environment.ContentRootPath, "uploads", name)).FullName;
    using (FileStream stream = File.Create(Path.Combine(folder, Path.GetFileName(file.FileName))))
    {
        await file.CopyToAsync(stream);
    }
    Console.WriteLine("hands: " + file.FileName + " for " + name);
    return Results.Json(new { success = true });
});

app.Run();
