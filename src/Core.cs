/*
 * Holds app-wide state (the current user, a token string and the API base address) and helpers for
 * a local token format. That format is the Base64 encoding of the UTF-8 text user:expiry, where
 * expiry is in Unix seconds. CreateToken builds the format and the three Extract methods read it
 * back. Each Extract method swallows decode errors and returns a fallback value instead.
 */
using System.Runtime.CompilerServices;
using System.Text;
using NorriDor.Data.Internal;

namespace NorriDor;

public static class Core
{
    public static LocalUser User { get; set; }
    
    public static string Token { get; set; }

    public static string ApiEndpoint { get; set; } = "https://inspection-api.example/";

    public static async Task<DateTimeOffset> ExtractExpiryDate(string base64Token)
    {
        try
        {
            // Convert base64 token back to regular text
            var decodedBytes = Convert.FromBase64String(base64Token);
            var decodedText = Encoding.UTF8.GetString(decodedBytes);

            // Split user and expiry time
            var parts = decodedText.Split(':');
            // The text must split into exactly two parts, so a user name containing a colon fails
            // here and falls through to the fallback.
            if (parts.Length == 2 && long.TryParse(parts[1], out long expiryTimestamp))
            {
                return DateTimeOffset.FromUnixTimeSeconds(expiryTimestamp);
            }
        }
        catch
        {
        }
        // Returned for bad Base64, the wrong shape or a non-numeric expiry, so a malformed token
        // reads as expiring now.
        return DateTimeOffset.Now;
    }


    public static async Task<int> ExtractDays(string base64Token)
    {
        try
        {
            // Convert base64 token back to regular text
            var decodedBytes = Convert.FromBase64String(base64Token);
            var decodedText = Encoding.UTF8.GetString(decodedBytes);

            // Split user and expiry time
            var parts = decodedText.Split(':');
            if (parts.Length == 2 && long.TryParse(parts[1], out long expiryTimestamp))
            {
                // TotalDays is truncated toward zero: an expiry 36 hours ahead gives 1, one 12
                // hours past gives 0, and only a token more than a full day past goes negative.
                var result = (int)(DateTimeOffset.FromUnixTimeSeconds(expiryTimestamp) - DateTimeOffset.Now).TotalDays;
                return result;
            }
        }
        catch
        {
        }
        return 0;
    }


    public static async Task<string> ExtractUsername(string base64Token)
    {
        try
        {
            // Convert base64 token back to regular text
            var decodedBytes = Convert.FromBase64String(base64Token);
            var decodedText = Encoding.UTF8.GetString(decodedBytes);

            // Split user and expiry time
            var parts = decodedText.Split(':');
            if (parts.Length == 2)
            {
                return parts[0]; // Return username
            }
        }
        catch
        {
        }
        // Returned for any malformed token.
        return string.Empty;
    }
    
    public static async Task<string> CreateToken(DateTimeOffset expiryDate, string user)
    {
        string combined = $"{user}:{expiryDate.ToUnixTimeSeconds()}";
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(combined));
    }
}
