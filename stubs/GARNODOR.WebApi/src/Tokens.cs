// Stands in for the GARNODOR web API server's token issuer: HS256 JWTs with the PersonId and role claims the app reads.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace GARNODOR.WebApi
{
    /// <summary>
    /// Issues and checks the bearer tokens. The key is a fixed development key: the tokens only
    /// have to hold on this machine.
    /// </summary>
    public static class Tokens
    {
        public static readonly TimeSpan Lifetime = TimeSpan.FromHours(12);

        private static readonly byte[] Key = Encoding.UTF8.GetBytes("GARNODOR stand-in development signing key, not a secret");

        /// <summary>
        /// Token of a user, and its expiry (UTC).
        /// </summary>
        public static (string Token, DateTime Expiration) Issue(SeedUser user)
        {
            DateTime expiration = DateTime.UtcNow.Add(Lifetime);
            var payload = new Dictionary<string, object>
            {
                ["unique_name"] = user.Login,
                ["PersonId"] = user.PersonId.ToString(),
                ["role"] = user.Role.ToString(),
                ["exp"] = new DateTimeOffset(expiration).ToUnixTimeSeconds()
            };
            string unsigned = Encode(JsonSerializer.SerializeToUtf8Bytes(new { alg = "HS256", typ = "JWT" }))
                + "." + Encode(JsonSerializer.SerializeToUtf8Bytes(payload));
            return (unsigned + "." + Encode(Sign(unsigned)), expiration);
        }

        /// <summary>
        /// Login of a token whose signature holds and which has not expired, else null.
        /// </summary>
        public static string Check(string token)
        {
            string[] parts = token.Split('.');
            if (parts.Length != 3)
            {
                return null;
            }
            try
            {
                if (!CryptographicOperations.FixedTimeEquals(Sign(parts[0] + "." + parts[1]), Decode(parts[2])))
                {
                    return null;
                }
                using JsonDocument payload = JsonDocument.Parse(Decode(parts[1]));
                long exp = payload.RootElement.GetProperty("exp").GetInt64();
                return DateTimeOffset.FromUnixTimeSeconds(exp) > DateTimeOffset.UtcNow
                    ? payload.RootElement.GetProperty("unique_name").GetString()
                    : null;
            }
            catch (Exception e) when (e is FormatException || e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
            {
                return null;
            }
        }

        private static byte[] Sign(string unsigned)
        {
            return HMACSHA256.HashData(Key, Encoding.ASCII.GetBytes(unsigned));
        }

        private static string Encode(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static byte[] Decode(string text)
        {
            string base64 = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
        }
    }
}
