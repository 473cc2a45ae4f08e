// Stand-in for the RFID data API server: answers the part-by-project page with the records in parts.json.
var app = WebApplication.Create(args);
app.MapGet("/api/rfid/data-api.php", (string page) => page == "part-by-project"
    ? Results.File(Path.Combine(app.Environment.ContentRootPath, "parts.json"), "application/json")
    : Results.NotFound());
app.Run();
