/*
 * Checks the JSON-file mock data access classes and JWTHelper, which reads a person id and a role
 * from a token. The mock login returns a bundled token that JWTHelper decodes. The helper test
 * builds its own tokens with JwtSecurityTokenHandler to cover a token with a role claim and one
 * without.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Threading.Tasks;
using GARNODOR.BusinessObject;
using GARNODOR.Mobile.DataAccess.Mock;
using GARNODOR.Mobile.Helper;
using Xunit;

namespace GARNODOR.Tests.DataAccess
{
    public class MockDataAccessTests
    {
        [Fact]
        public async Task MockLogin_ReturnsTheBundledTokenOfATechnician()
        {
            string token = await new JsonFileLoginDataAccess().Login(new NetworkCredential("tech@example.com", "any"));

            // StringToJWT parses the string, and DeserializeJWT returns the PersonId as Item1 and
            // the role as Item2.
            Tuple<int, RoleType> user = JWTHelper.DeserializeJWT(JWTHelper.StringToJWT(token));

            Assert.Equal(1, user.Item1);
            Assert.Equal(RoleType.Technician, user.Item2);
        }

        [Fact]
        public async Task MockInterventions_ArePlannedAndNotPlanned()
        {
            var interventions = await new JsonFileInterventionsDataAccess().GetListInterventionsOfTechnician(1);

            Assert.Contains(interventions, i => i.StartDate != null);
            Assert.Contains(interventions, i => i.StartDate == null);
            // The bundled list holds more than three distinct intervention types.
            Assert.True(interventions.Select(i => i.Type).Distinct().Count() > 3);
            // Every intervention carries a housing number, and every material line has its
            // Material set.
            Assert.All(interventions, i => Assert.False(string.IsNullOrEmpty(i.CurrentHousingInformation.HousingNumber)));
            Assert.All(interventions.SelectMany(i => i.InterventionMaterials), m => Assert.NotNull(m.Material));
        }

        [Theory]
        [InlineData("Technician", 7, RoleType.Technician)]
        [InlineData(null, 0, RoleType.NotAssigned)]
        public void JWTHelper_ReadsPersonAndRole_OrNotAssignedWithoutRole(string role, int personId, RoleType roleType)
        {
            var claims = new[] { new Claim("PersonId", "7") }.ToList();
            if (role != null)
            {
                claims.Add(new Claim("role", role));
            }
            // No signing credentials are given, so the handler writes an unsigned token, and
            // JWTHelper still reads its claims.
            string token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: claims));

            Tuple<int, RoleType> user = JWTHelper.DeserializeJWT(JWTHelper.StringToJWT(token));

            // Without a role claim the person id reads as 0 and the role as NotAssigned, even
            // though a PersonId claim of 7 is present.
            Assert.Equal(personId, user.Item1);
            Assert.Equal(roleType, user.Item2);
        }
    }
}
