/*
 * Reads a JWT string into a token and returns its PersonId and role claims as a pair.
 */
using GARNODOR.BusinessObject;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace GARNODOR.Mobile.Helper
{
    public class JWTHelper
    {

        public static Tuple<int,RoleType> DeserializeJWT(JwtSecurityToken jwtObject)
        {
            // int.Parse throws when the PersonId claim is absent, since FirstOrDefault then yields
            // null, or when it is not an integer.
            int personId = int.Parse(jwtObject.Claims.Where(x => x.Type == "PersonId")
                                              .Select(x => x.Value).FirstOrDefault());

            if (Enum.TryParse(jwtObject.Claims.Where(x => x.Type == "role")
                                              .Select(x => x.Value).FirstOrDefault(), out RoleType roleType))
            {
                return new Tuple<int, RoleType>(personId, roleType);
            }
            // A missing or unparsable role drops the person id and yields 0 with NotAssigned.
            return new Tuple<int, RoleType>(0, RoleType.NotAssigned);

        }

       public static JwtSecurityToken StringToJWT(string jwt)
        {
            return new JwtSecurityTokenHandler().ReadJwtToken(jwt);
        }
    }
}
