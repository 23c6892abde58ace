// Stands in for Square's back end: the merchants' locations (set up by the start script and tests) and the charges the Point of Sale app records.
using Newtonsoft.Json;

namespace ValsaNexServer;

static class Square
{
    public static void Map(WebApplication app)
    {
        // Setup: a location for the merchant signed in to Square as user `merchant`.
        app.MapPost("/square/locations", async (HttpRequest r, string merchant, ServerState s) =>
        {
            var location = JsonConvert.DeserializeObject<SquareLocation>(await new StreamReader(r.Body).ReadToEndAsync());
            if (location == null || string.IsNullOrEmpty(merchant))
                return Results.BadRequest("send ?merchant=NAME and a location {name, currency, timezone}");
            return Api.Json(s.AddLocation(merchant, location));
        });

        // The Point of Sale app's charge.
        app.MapPost("/square/charges", async (HttpRequest r, ServerState s) =>
        {
            var charge = JsonConvert.DeserializeObject<SquareCharge>(await new StreamReader(r.Body).ReadToEndAsync());
            var tender = charge == null ? null : s.Charge(charge);
            if (tender == null)
                return Results.Text(JsonConvert.SerializeObject(new { error_code = "ILLEGAL_LOCATION_ID" }), "application/json", statusCode: StatusCodes.Status400BadRequest);
            return Api.Json(new { transaction_id = tender.transaction_id, client_transaction_id = tender.ClientTransactionId });
        });
    }
}
