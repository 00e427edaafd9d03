// Stand-in for the eParking back end (routine and per-park services) and for the Braintree API behind
// each merchant: an ASP.NET Core minimal API on localhost, answering from data.json or the file named
// on its command line.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BackEnd
{
    public record User(string Code, string Username, string Email, string Password, string IdBraintree);

    // ServiceUrl is set only for a park served elsewhere; the others are served here.
    public record Park(int Id, string MerchantId, List<User> Operators, List<User> Managers, string? ServiceUrl = null);

    public record Customer(string MerchantId, string? VipCode, string CustomerId);

    public record Data(List<Park> Parks, List<Customer> Customers);

    public static class Server
    {
        public const string Url = "http://localhost:5080";

        public static Data Data { get; private set; } = null!;

        // What LogErrors received: the method and the error.
        public static ConcurrentQueue<(string Method, string Error)> Errors { get; } = new();

        public static void Main(string[] args) => Create(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.json")).Run();

        public static WebApplication Create(string dataFile)
        {
            Data = JsonSerializer.Deserialize<Data>(File.ReadAllText(dataFile))!;
            var app = WebApplication.Create(new[] { "--urls", Url, "--Logging:LogLevel:Microsoft.AspNetCore", "Warning" });

            // Park 1 is the master: the app asks it first by itself.
            app.MapGet("/routine/GetParkList", (HttpRequest request) =>
                Data.Parks.Where(p => p.Id != 1).Select(p => new { ServiceUrl = p.ServiceUrl ?? $"{Base(request)}/parks/{p.Id}" }));
            app.MapPost("/routine/LogErrors", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                Errors.Enqueue((form["method"].ToString(), form["error"].ToString()));
                Console.WriteLine($"LogErrors {form["method"]}: {form["error"]}");
            });

            app.MapGet("/parks/{id}/GetConfiguration", (int id, HttpRequest request) =>
                Park(id) is { } park ? Results.Json(new { park.MerchantId, BraintreeUrlApi = $"{Base(request)}/braintree/{park.MerchantId}" }) : Results.NotFound());
            app.MapGet("/parks/{id}/LoginOperator", (int id, string? username, string? password) =>
                Found(Park(id)?.Operators, username, password));
            app.MapGet("/parks/{id}/Login", (int id, string? username, string? password, string? merchantId) =>
                Park(id) is { } park && park.MerchantId == merchantId ? Found(park.Managers, username, password) : Results.NoContent());
            app.MapGet("/parks/{id}/GetCustomerIdBraintree", (string? vipCode, string? merchantId) =>
                Results.Json(Data.Customers.FirstOrDefault(c => c.MerchantId == merchantId && c.VipCode == vipCode)?.CustomerId));

            // A token for the merchant, or for one of the merchant's customers; none for anybody else.
            app.MapGet("/braintree/{merchantId}/Transactions/ClientToken", (string merchantId, string? customerId) =>
            {
                var known = Data.Parks.Any(p => p.MerchantId == merchantId)
                    && (string.IsNullOrEmpty(customerId) || Data.Customers.Any(c => c.MerchantId == merchantId && c.CustomerId == customerId));
                var token = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{merchantId}|{customerId}|{Guid.NewGuid():N}"));
                return new { Status = known, Message = known ? token : $"No customer {customerId} for merchant {merchantId}" };
            });
            return app;
        }

        static string Base(HttpRequest request) => $"{request.Scheme}://{request.Host}";

        static Park? Park(int id) => Data.Parks.FirstOrDefault(p => p.Id == id);

        static IResult Found(List<User>? users, string? username, string? password) =>
            users?.FirstOrDefault(u => u.Username == username && u.Password == password) is { } user
                ? Results.Json(new { User = new { user.Code, user.Username, user.Email, user.IdBraintree } })
                : Results.NoContent();
    }
}
