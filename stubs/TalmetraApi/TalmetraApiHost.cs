// Stand-in: a small working replacement of the app's back end (the API), for this machine only.
// Builds the web application: the endpoints the app calls, each answering a ServiceResponse
// shape ({"Data": ...}, or {"Data": null, "Message": ...} with status 400/401/404).
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Requests;

namespace TalmetraApi
{
    public static class TalmetraApiHost
    {
        static readonly JsonSerializerSettings Output = new()
        {
            Converters = { new StringEnumConverter() },
            DateTimeZoneHandling = DateTimeZoneHandling.Unspecified,
        };

        /// <summary>
        /// The server, not yet started. args are the usual host arguments (--urls ...) plus
        /// --DataFile PATH, which defaults to data.json beside the program.
        /// </summary>
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var dataFile = builder.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
            var backend = new Backend(ApiData.Load(dataFile));
            var app = builder.Build();

            // Every call but /auth/* needs the bearer token that login gave.
            app.Use(async (context, next) =>
            {
                if (!context.Request.Path.StartsWithSegments("/auth"))
                {
                    var header = context.Request.Headers.Authorization.ToString();
                    var user = header.StartsWith("Bearer ") ? backend.UserFor(header.Substring(7).Trim()) : null;
                    if (user == null)
                    {
                        await Reply(Answer.Fail(401, "A valid bearer token from /auth/login is required.")).ExecuteAsync(context);
                        return;
                    }
                    context.Items["user"] = user;
                }
                await next();
            });

            app.MapPost("/auth/login", async (HttpRequest r) =>
            {
                var body = await Read<Dictionary<string, string>>(r);
                return Reply(body == null ? BadBody : backend.Login(body.GetValueOrDefault("Email"), body.GetValueOrDefault("Password")));
            });
            app.MapPost("/auth/forgot-password", async (HttpRequest r) =>
            {
                var body = await Read<Dictionary<string, string>>(r);
                return Reply(body == null ? BadBody : backend.ForgotPassword(body.GetValueOrDefault("Email")));
            });
            app.MapGet("/schedule/picker", (HttpContext c) => Reply(backend.Picker(UserOf(c))));
            app.MapGet("/schedule/calendar", (HttpContext c) =>
            {
                var q = c.Request.Query;
                return Reply(backend.Calendar(UserOf(c), q["StartDate"], q["EndDate"], Int(q["BuildingId"]), Int(q["TenantId"]), Int(q["LeaseAreaId"])));
            });
            app.MapGet("/schedule/request-configuration/{leaseAreaId:int}", (HttpContext c, int leaseAreaId) => Reply(backend.Configuration(UserOf(c), leaseAreaId)));
            app.MapPost("/schedule", async (HttpContext c) =>
            {
                var model = await Read<ScheduledRequestModel>(c.Request);
                return Reply(model == null ? BadBody : backend.Create(UserOf(c), model));
            });
            app.MapPost("/schedule/{id:int}/cancel/{date?}", (HttpContext c, int id, string date) => Reply(backend.Cancel(UserOf(c), id, date)));
            app.MapMethods("/billing-processor/estimate", new[] { "PATCH" }, async (HttpContext c) =>
            {
                var request = await Read<CalculateEstimatedCostRequest>(c.Request);
                return Reply(request == null ? BadBody : backend.Estimate(UserOf(c), request));
            });
            return app;
        }

        static readonly Answer BadBody = Answer.Fail(400, "The body must be JSON of the expected shape.");

        static User UserOf(HttpContext context) => (User)context.Items["user"];

        static int? Int(string value) => int.TryParse(value, out var number) ? number : null;

        static async Task<T> Read<T>(HttpRequest request) where T : class
        {
            try
            {
                using var reader = new StreamReader(request.Body);
                return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static IResult Reply(Answer answer)
        {
            object body = answer.Message == null ? new { answer.Data } : new { Data = (object)null, answer.Message };
            return Results.Content(JsonConvert.SerializeObject(body, Output), "application/json", statusCode: answer.Status);
        }
    }
}
