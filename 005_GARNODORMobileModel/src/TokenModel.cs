/*
 * Holds a single token string in a lower-case property named token.
 */
using System;

namespace GARNODOR.Mobile.Model
{
    public class TokenModel
    {
        public String token { get; set; }
    }
}
