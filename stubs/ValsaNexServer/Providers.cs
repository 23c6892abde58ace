// Stands in for the sign-in providers (Facebook, Instagram, LinkedIn, Square OAuth): issues tokens for named users and answers the app's profile calls.
namespace ValsaNexServer;

static class Providers
{
    public static void Map(WebApplication app)
    {
        // Setup call for the host's sign-in stand-in (and tests): a new token for the named user.
        app.MapPost("/providers/token", (string provider, string user, ServerState s) =>
        {
            if (!Enum.TryParse<AuthTokenProvider>(provider, true, out var p) || p == AuthTokenProvider.NotSet || string.IsNullOrEmpty(user))
                return Results.BadRequest("provider must be facebook, instagram, linkedin or square, and user a name");
            var token = s.IssueToken(p, user);
            return p == AuthTokenProvider.Square
                ? Api.Json(new { access_token = token.AccessToken, id = token.UserId, merchant_id = token.UserId })
                : Api.Json(new { access_token = token.AccessToken, id = token.UserId });
        });

        // https://graph.facebook.com/me?fields=id
        app.MapGet("/graph.facebook.com/me", (HttpRequest r, ServerState s) =>
            Profile(r, s, AuthTokenProvider.Facebook, id => new { id }));
        // https://api.instagram.com/v1/users/self/
        app.MapGet("/api.instagram.com/v1/users/self", (HttpRequest r, ServerState s) =>
            Profile(r, s, AuthTokenProvider.Instagram, id => new { data = new { id } }));
        // https://api.linkedin.com/v1/people/~:(id)?format=json
        app.MapGet("/api.linkedin.com/v1/people/{**rest}", (HttpRequest r, ServerState s) =>
            Profile(r, s, AuthTokenProvider.LinkedIn, id => new { id }));
    }

    /// <summary>The token comes as the access_token query parameter or as "Authorization: Bearer T"; unknown → 401.</summary>
    static IResult Profile(HttpRequest request, ServerState state, AuthTokenProvider provider, Func<string, object> reply)
    {
        string token = request.Query["access_token"];
        string authorization = request.Headers.Authorization;
        if (string.IsNullOrEmpty(token) && authorization?.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) == true)
            token = authorization["Bearer ".Length..].Trim();
        var issued = state.FindToken(provider, token);
        return issued == null
            ? Results.Json(new { error = "invalid_token" }, statusCode: StatusCodes.Status401Unauthorized)
            : Api.Json(reply(issued.UserId));
    }
}
