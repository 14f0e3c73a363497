/*
 * Talks to the remote API over HTTP to sign in, sign up, and look up profiles and subscriptions.
 * LoginAsync posts the credentials and reads back a bearer token. It uses that token through
 * FetchUser to get the profile, saves a LocalUser through the injected IRAuthentication store, and
 * then sets the static Core.User from that store. RegisterAsync posts to the register endpoint
 * and, on success, runs LoginAsync with the same credentials, so a new account ends up signed in.
 * FetchSubscription depends on that order, because it takes its token from the last user the store
 * saved.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Newtonsoft.Json;
using NorriDor.Data.External;
using NorriDor.Data.Internal;
using NorriDor.Services.Internal;
using Microsoft.AspNetCore.Components;
using Newtonsoft.Json.Linq;

/// <summary>
/// Token pair parsed from the login reply; the property names match the reply's JSON keys.
/// </summary>
public class LoginResponse
{
    public string accessToken { get; set; }
    public string refreshToken { get; set; }
}

public class AuthService
{
    private readonly IRAuthentication _RAuth;
    public AuthService(IRAuthentication RAuth, NavigationManager nav )
    {
        _RAuth = RAuth;
    }

    /// <summary>
    /// Returns true only when the login request succeeds and the profile lookup returns a user; any
    /// non-success status, or a failed profile lookup, gives false and stores nothing.
    /// </summary>
    public async Task<Boolean> LoginAsync( string username, string password)
    {
        using var client = new HttpClient();

        var response = await client.PostAsJsonAsync( NorriDor.Core.ApiEndpoint + "login",
            new LoginObject {  email = username, password = password });

        if (response.IsSuccessStatusCode)
        {

            var jsonResponse = await response.Content.ReadAsStringAsync();
            var result = JsonConvert.DeserializeObject<LoginResponse>(jsonResponse);

            // The username is passed as the email path segment, so the login name is expected to
            // be the account's email address.
            var user = await FetchUser( username, result.accessToken);
            if (user == null)
                return false;

            LocalUser localUser = new();
            localUser.Username = user.Email;
            localUser.Email = user.Email;
            localUser.FirstName = user.FirstName;
            localUser.LastName = user.LastName;
            localUser.LastLogin = DateTimeOffset.Now;
            // The saved token is this reply's access token; FetchSubscription later sends it as
            // the bearer.
            localUser.Token = result.accessToken;

            await _RAuth.StoreUserAsync(localUser);
            // Core.User is loaded from the store by email after the save, so it holds whatever
            // record the store keeps for that address.
            NorriDor.Core.User = await _RAuth.GetUser(user.Email);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Registers and then signs in, so false can mean the register call failed, or that the account
    /// was created but the follow-up login failed.
    /// </summary>
    public async Task<Boolean> RegisterAsync(string username, string password)
    {
        using var client = new HttpClient();
        
        var response = await client.PostAsJsonAsync( NorriDor.Core.ApiEndpoint + "register",
            new AuthService.LoginObject {  email = username, password = password });

        if (response.IsSuccessStatusCode)
        {
            // After registration is successful we ask the API to login with the credentials we just created
            var loginSuccess = await LoginAsync(username, password); 
            if(loginSuccess)
                return true;

            return false;
        }

        return false;
    }

    public async Task<ApplicationUser> FetchUser(string email, string token)
    {
        using var client = new HttpClient();

        // Each call builds its own client, so the bearer header applies only to this request and
        // never carries over.
        client.DefaultRequestHeaders.Add("Authorization", $"Bearer {token}");

        var response = await client.GetAsync( NorriDor.Core.ApiEndpoint + "api/User/" + email);

        if (response.IsSuccessStatusCode)
        {
            var jsonResponse = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<ApplicationUser>(jsonResponse);
        }

        return null;
    }
    
    /// <summary>
    /// Returns the first inner list from a list-of-lists reply, or null for any non-success status,
    /// including 401.
    /// </summary>
    public async Task<List<PaymentDto>> FetchSubscription()
    {
        using var client = new HttpClient();
        var user = await _RAuth.GetLastUser();
        client.DefaultRequestHeaders.Add("Authorization", $"Bearer {user.Token}");

        var response = await client.GetAsync( NorriDor.Core.ApiEndpoint + "api/User/subscription/" + user.Email);

        if (response.IsSuccessStatusCode)
        {
            var jsonResponse = await response.Content.ReadAsStringAsync();
            var result = await response.Content.ReadFromJsonAsync<List<List<PaymentDto>>>();
            return result[0];
        }

        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        {
            return null;
        }

        return null;
    }

    /// <summary>
    /// Request body for login and register; required means both values must be set in the object
    /// initializer.
    /// </summary>
    public class LoginObject
    {
        public required string email { get; set; }
        public required string password { get; set; }
    }
    
    /// <summary>
    /// Sends username and email as separate fields and reports only the HTTP status, without
    /// logging in afterwards.
    /// </summary>
    public async Task<bool> RegisterAsync(string username, string email, string password)
    {
        var loginData = new { username, email, password };
        var json = Newtonsoft.Json.JsonConvert.SerializeObject(loginData);
        var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");

        using var client = new HttpClient();
        
        var response = await client.PostAsync( NorriDor.Core.ApiEndpoint + "register", content);

        return response.IsSuccessStatusCode;
    }
}
