// Stand-in for the app's web API (the server at Core.ApiEndpoint), which can't be had here.
// ASP.NET Core Identity's API endpoints on an in-memory store give /register and /login with bearer
// tokens; api/User gives a user's email and names, and the user's payments, of which it records none.
// Loopback only: http://127.0.0.1:5081 unless --urls says otherwise.
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using NorriDor.Data.External;

var builder = WebApplication.CreateBuilder(args);
if (builder.Configuration["urls"] == null)
    builder.WebHost.UseUrls("http://127.0.0.1:5081");
builder.Services.AddDbContext<UsersDb>(options => options.UseInMemoryDatabase("users"));
builder.Services.AddAuthorization();
builder.Services.AddIdentityApiEndpoints<ApplicationUser>().AddEntityFrameworkStores<UsersDb>();

var app = builder.Build();
app.MapIdentityApi<ApplicationUser>();
app.MapGet("api/User/{email}", async (string email, UserManager<ApplicationUser> users) =>
        await users.FindByEmailAsync(email) is { } user
            ? Results.Ok(new { user.Email, user.FirstName, user.LastName })
            : Results.NotFound())
    .RequireAuthorization();
app.MapGet("api/User/subscription/{email}", (string email) => Results.Ok(new[] { new List<PaymentDto>() }))
    .RequireAuthorization();
app.Run();

class UsersDb(DbContextOptions<UsersDb> options) : IdentityDbContext<ApplicationUser>(options);
