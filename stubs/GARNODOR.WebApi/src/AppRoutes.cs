// Stands in for the GARNODOR web API server's controllers that the mobile app calls (sign-in, interventions, validation with the box, damage reports, information).
using System;
using System.Collections.Generic;
using System.Linq;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using GARNODOR.Identity.IdentityModel;
using GARNODOR.IdentityModel;
using GARNODOR.WebApi.Route.V2;
using EMobility.BusinessObject;
using EMobility.Entities;
using DaldeZo.Library.WebApi.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace GARNODOR.WebApi
{
    /// <summary>
    /// The routes of the app's data access, working on <see cref="Data" />. Box commands are
    /// recorded and their housing actions polled (pending, then done); the box's readings are
    /// answered at once, dated now.
    /// </summary>
    public static class AppRoutes
    {
        private const string Id = "/{id:int}";

        public static void Map(WebApplication app, Data data)
        {
            IResult Locked(Func<IResult> handler)
            {
                lock (data)
                {
                    return handler();
                }
            }

            // The validation routes of one intervention: a 404 for an unknown id, the error the
            // seed asks for, else the handler's answer.
            void Validation(string action, Func<SeedIntervention, BoxState, string, IResult> handler)
            {
                app.MapPost(InterventionRoute.RoutePrefix + Id + action, async (int id, HttpRequest request) =>
                {
                    string body = await new System.IO.StreamReader(request.Body).ReadToEndAsync();
                    return Locked(() =>
                    {
                        SeedIntervention item = data.Find(id);
                        return item == null ? NotFound(id) : Failure(item, action) ?? handler(item, data.Box[id], body);
                    });
                });
            }

            // Sign-in and passwords.
            string user = ApplicationUserRoute.RoutePrefix + "/";
            app.MapPost(user + ApplicationUserRoute.Login, () => Results.Ok());
            app.MapPost(user + ApplicationUserRoute.ForgottenPassword, (ApplicationUserModel model) => Locked(() =>
            {
                SeedUser found = data.Seed.Users.FirstOrDefault(u => string.Equals(u.Email, model?.Email, StringComparison.OrdinalIgnoreCase));
                if (found == null)
                {
                    return Errors("Unknown e-mail address.", "InvalidEmail");
                }
                // The mail is printed: it gives a new temporary password.
                found.Password = "Tmp-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Console.WriteLine($"Mail to {found.Email}: your temporary password is {found.Password}");
                return Results.Ok();
            }));
            app.MapPost(user + ApplicationUserRoute.ResetPassword, (ResetPasswordModel model, HttpContext context) => Locked(() => ResetPassword(CurrentUser(context), model, true)));
            app.MapPost(user + ApplicationUserRoute.ResetPasswordWithToken, (ResetPasswordModel model, HttpContext context) => Locked(() => ResetPassword(CurrentUser(context), model, false)));

            // Interventions of a technician.
            app.MapGet(InterventionRoute.RoutePrefix, (int technicianId) => Locked(() =>
                Json(data.Seed.Interventions.Select(i => i.Intervention).Where(i => i.PersonId == technicianId).ToList())));
            app.MapPut(InterventionRoute.RoutePrefix + Id, (int id, Intervention intervention) => Locked(() =>
            {
                SeedIntervention item = data.Find(id);
                if (item == null)
                {
                    return NotFound(id);
                }
                intervention.Id = id;
                intervention.Code = Intervention.CodePrefix + id;
                intervention.UpdatedDate = DateTime.Now;
                item.Intervention = intervention;
                return Json(intervention);
            }));

            // Validation of an intervention with its box.
            Validation(InterventionRoute.AbortIntervention, (item, box, body) =>
                Finish(item, InterventionStatus.Unachieved, Read<string>(body)));
            Validation(InterventionRoute.EndIntervention, (item, box, body) =>
                Finish(item, InterventionStatus.Done, Read<string>(body)));
            Validation(InterventionRoute.PrepareIntervention, (item, box, body) =>
                Json(new KeyValuePair<bool, Intervention>(true, item.Intervention)));
            Validation(InterventionRoute.SetVehicleSheet, (item, box, body) =>
            {
                // A SAV that needs no validation ends with its vehicle sheet.
                if (item.Intervention.Type == InterventionType.SAV && item.Intervention.NeedInterventionValidation == false)
                {
                    item.Intervention.Status = InterventionStatus.Done;
                    item.Intervention.EndValidationInterventionDate = DateTime.Now;
                }
                return Json(new KeyValuePair<bool, Intervention>(true, item.Intervention));
            });
            foreach (string action in new[] { InterventionRoute.PrepareVehicle, InterventionRoute.PrepareVehicleBooking, InterventionRoute.PrepareVehicleActions })
            {
                Validation(action, (item, box, body) =>
                {
                    // The booking starts when the box has done the preparation.
                    data.Record(item, action, HousingActionTypeEntity.PrepareVehicle, () => box.BookingStarted = true);
                    item.Intervention.Status = InterventionStatus.IN_PROGRESS;
                    item.Intervention.StartValidationInterventionDate = DateTime.Now;
                    // Item1 and Item2: a started booking was stopped and deleted.
                    return action == InterventionRoute.PrepareVehicleActions
                        ? Json(item.Intervention)
                        : Json(new Tuple<bool, bool, Intervention>(true, true, item.Intervention));
                });
            }
            Validation(InterventionRoute.CheckBookingIsStarted, (item, box, body) =>
                box.BookingStarted ? Json(Booking(item, BookingEntityStatusEnum.STARTED)) : Results.Ok());
            Validation(InterventionRoute.CheckBookingIsFinished, (item, box, body) =>
                box.BookingStarted ? Json(Booking(item, BookingEntityStatusEnum.CheckOut)) : Results.Ok());
            Validation(InterventionRoute.OpenCloseVehicle, (item, box, body) =>
            {
                var request = Read<OpenCloseVehiclePostRequest>(body);
                string housingNumber = item.Intervention.CurrentHousingInformation?.HousingNumber ?? string.Empty;
                data.Record(item, InterventionRoute.OpenCloseVehicle, request.IsOpening ? HousingActionTypeEntity.Open : HousingActionTypeEntity.Close,
                    () => data.Seed.DoorStates[housingNumber] = !request.IsOpening);
                return Results.Ok();
            });
            Validation(InterventionRoute.VerifyOpenCloseRequest, (item, box, body) =>
            {
                var request = Read<VerifyOpenCloseGetRequest>(body);
                RecordedAction recorded = data.LastAction(item.Intervention.Id, request.HousingActionType);
                return recorded == null ? Results.Ok() : Json(recorded.Poll());
            });
            Validation(InterventionRoute.ResetVehicle, (item, box, body) =>
            {
                data.Record(item, InterventionRoute.ResetVehicle, HousingActionTypeEntity.AcquittementVehicleRestart);
                return Results.Ok();
            });
            Validation(InterventionRoute.StopStartedBooking, (item, box, body) =>
            {
                data.Record(item, InterventionRoute.StopStartedBooking, HousingActionTypeEntity.Stop);
                return Json(DateTime.Now);
            });
            Validation(InterventionRoute.RequestKilometer, (item, box, body) =>
            {
                // The technician then starts the engine to send the reading.
                box.KilometerRequestDate = DateTime.Now;
                box.EngineOn = true;
                return Json(box.KilometerRequestDate.Value);
            });
            Validation(InterventionRoute.VerifyRequestKilometer, (item, box, body) =>
                box.KilometerRequestDate == null ? Results.Ok() : Json(new HousingInformation(HousingInformationEntityType.IntReading41, "12345", DateTime.Now)));
            Validation(InterventionRoute.CheckEngineState, (item, box, body) =>
            {
                // Read once running, the engine is then turned off by the technician.
                var reading = new HousingInformation(HousingInformationEntityType.BoolReading43, box.EngineOn.ToString(), DateTime.Now);
                box.EngineOn = false;
                return Json(reading);
            });
            Validation(InterventionRoute.CheckKeyBoxFunctionality, (item, box, body) =>
            {
                box.InformationType = HousingInformationEntityType.KeyBoxConnected;
                return Json(new HousingInformation(HousingInformationEntityType.KeyBoxConnected, null, DateTime.Now));
            });
            Validation(InterventionRoute.CheckStopKeyFunctionality, (item, box, body) =>
            {
                // The stop key pulled out ends the customer's use of the vehicle.
                box.InformationType = HousingInformationEntityType.CLIENT_ABANDON;
                return Json(new HousingInformation(HousingInformationEntityType.CLIENT_ABANDON, null, DateTime.Now));
            });
            foreach (string action in new[] { InterventionRoute.CheckCanKilometerAvailable, InterventionRoute.CheckCanComputeEnergyPercentageLeft, InterventionRoute.CheckEnergyPercentageLeft })
            {
                Validation(action, (item, box, body) => Json(true));
            }
            foreach (string action in new[] { InterventionRoute.CheckCanFunctionality, InterventionRoute.VerifyEnergyPercentageLeft })
            {
                Validation(action, (item, box, body) => Results.Ok());
            }

            // Polls of the box commands.
            string housingActions = HousingActionRoute.RoutePrefix + Id;
            foreach (string check in new[] { HousingActionRoute.CheckPrepareVehicle, HousingActionRoute.CheckPrepareVehicleBooking, HousingActionRoute.CheckPrepareVehicleActions })
            {
                app.MapGet(housingActions + check, (int id) => Locked(() =>
                {
                    HousingAction action = data.LastAction(id, HousingActionTypeEntity.PrepareVehicle)?.Poll();
                    return Json(new KeyValuePair<HousingActionStatusEntity, HousingActionTypeEntity>(
                        action?.Status ?? HousingActionStatusEntity.PENDING, HousingActionTypeEntity.PrepareVehicle));
                }));
            }
            app.MapGet(housingActions + HousingActionRoute.CheckResetVehicle, (int id) => Locked(() =>
                Json(data.LastAction(id, HousingActionTypeEntity.AcquittementVehicleRestart)?.Poll().Status ?? HousingActionStatusEntity.PENDING)));
            app.MapGet(housingActions + HousingActionRoute.GetHousingAction, (int id, HousingActionTypeEntity housingActionType) => Locked(() =>
            {
                RecordedAction recorded = data.LastAction(id, housingActionType);
                return recorded == null ? Results.Ok() : Json(recorded.Poll());
            }));
            app.MapGet(housingActions + HousingActionRoute.GetHousingInformationType, (int id) => Locked(() =>
                data.Box.TryGetValue(id, out BoxState box) && box.InformationType.HasValue ? Json(box.InformationType.Value) : Results.Ok()));
            app.MapGet(housingActions + HousingActionRoute.RemoveHousingInformationType, (int id, HousingInformationEntityType housingInformationEntityType) => Locked(() =>
            {
                if (data.Box.TryGetValue(id, out BoxState box) && box.InformationType == housingInformationEntityType)
                {
                    box.InformationType = null;
                }
                return Results.Ok();
            }));

            // History of the box commands, read by the validation steps between their polls.
            app.MapGet(Route.V2.Admin.HousingActionHistoryRoute.RoutePrefix + "/{interventionId:int}", (int interventionId) => Locked(() =>
                Json(data.Actions.Where(a => a.Action.InterventionId == interventionId).Select((a, index) => new HousingActionHistory
                {
                    Id = index + 1,
                    ActionType = a.Action.ActionType,
                    HousingNumber = a.Action.HousingNumber,
                    InterventionId = interventionId,
                    Status = a.Action.Status
                }).ToList())));

            // Damage report (check-in).
            string damageReport = DamageReportRoute.RoutePrefix;
            app.MapGet(damageReport + "/{interventionId:int}", (int interventionId) => Locked(() =>
                Json(data.Seed.DamageReports.FirstOrDefault(r => r.InterventionId == interventionId)?.Status ?? StatusDamageReport.Null)));
            foreach (string start in new[] { damageReport, damageReport + "/" + DamageReportRoute.StartDamageReporting })
            {
                app.MapPost(start, (int interventionId) => Locked(() =>
                {
                    SeedIntervention item = data.Find(interventionId);
                    if (item == null)
                    {
                        return NotFound(interventionId);
                    }
                    ReportDamage report = data.Report(interventionId);
                    report.Status = StatusDamageReport.Draft;
                    report.StartDate = DateTime.Now;
                    item.Intervention.Status = InterventionStatus.IN_PROGRESS;
                    return Json(item.Intervention);
                }));
            }
            app.MapPost(damageReport + "/" + DamageReportRoute.SetStatus, (DamageReportStatusRequest request) => Locked(() =>
            {
                ReportDamage report = data.Report(request.InterventionId);
                report.Status = request.Status;
                return Json(report);
            }));
            app.MapPost(damageReport + "/" + DamageReportRoute.SetTroubleDashboard, (DamageReportPostRequest request) => Locked(() =>
            {
                data.Report(request.InterventionId).Photo = request.Photo;
                return Results.Ok();
            }));
            app.MapPatch(damageReport + "/" + DamageReportRoute.SetVehicleIsPresent, (int interventionId, bool isPresent) => Locked(() =>
            {
                data.Report(interventionId).IsPresent = isPresent;
                return Results.Ok();
            }));
            app.MapPatch(damageReport + "/" + DamageReportRoute.SetVehicleIsStarted, (int interventionId, bool isStarted) => Locked(() =>
            {
                data.Report(interventionId).IsStarted = isStarted;
                return Results.Ok();
            }));
            app.MapPatch(damageReport + "/" + DamageReportRoute.SetCentralization, (int interventionId, bool isCentralizationOperate) => Locked(() =>
            {
                data.Report(interventionId).IsCentralizationOperate = isCentralizationOperate;
                return Results.Ok();
            }));
            app.MapPost(DamageRoute.RoutePrefix + "/{interventionId:int}", (int interventionId, List<VehicleDamage> damages) => Locked(() =>
            {
                ReportDamage report = data.Report(interventionId);
                report.VehicleDamages = (report.VehicleDamages ?? new List<VehicleDamage>()).Concat(damages).ToList();
                return Results.Ok();
            }));

            // Error codes met during a validation.
            app.MapPost(HistoricCodeValidationInterventionRoute.RoutePrefix, (HistoricCodeValidationIntervention item) => Locked(() =>
            {
                item.Id = data.CodeValidations.Count + 1;
                data.CodeValidations.Add(item);
                return Json(new KeyValuePair<bool, HistoricCodeValidationIntervention>(true, item));
            }));
            // The back office's list of them for one intervention (JSON null when there is none,
            // as the generic store answers).
            app.MapGet(Route.V2.Admin.HistoricCodeValidationInterventionRoute.RoutePrefix + "/{interventionId:int}", (int interventionId) => Locked(() =>
            {
                List<HistoricCodeValidationIntervention> codes = data.CodeValidations.Where(c => c.InterventionId == interventionId).ToList();
                return Json(codes.Count == 0 ? null : codes);
            }));

            // Settings, persons, vehicles, materials, phone operators.
            string information = InformationRoute.RoutePrefix + "/";
            app.MapGet(information + InformationRoute.DaysBeforePDFAreDeleted, () => Json(data.Seed.DaysBeforePDFAreDeleted));
            app.MapGet(information + InformationRoute.ProductionPhoneNumber, () => Json(data.Seed.ProductionPhoneNumber));
            app.MapGet(information + InformationRoute.SupportPhoneNumber, () => Json(data.Seed.SupportPhoneNumber));
            app.MapGet(PersonRoute.RoutePrefix + Id, (int id) => Locked(() =>
            {
                Person person = data.Seed.Persons.FirstOrDefault(p => p.Id == id);
                return person == null ? NotFound(id) : Json(person);
            }));
            string files = VehicleRoute.RoutePrefix + "/{registrationId:int}" + VehicleRoute.Files;
            app.MapGet(files, (int registrationId) => Locked(() =>
            {
                SeedVehicleFiles found = data.Seed.VehicleFiles.FirstOrDefault(f => f.RegistrationId == registrationId);
                return found == null
                    ? NotFound(registrationId)
                    : Json(found.Files.ToDictionary(f => f.Id.ToString(), f => new File(f.Id, f.Name, f.UpdatedDate)));
            }));
            app.MapGet(files + "/{fileId:int}", (int registrationId, int fileId) => Locked(() =>
            {
                File file = data.Seed.VehicleFiles.FirstOrDefault(f => f.RegistrationId == registrationId)?.Files.FirstOrDefault(f => f.Id == fileId);
                return file == null ? NotFound(fileId) : Json(file);
            }));
            app.MapGet(VehicleRoute.RoutePrefix + "/" + VehicleRoute.GetVehicleDoorState, (string housingNumber) => Locked(() =>
                Json(data.Seed.DoorStates.TryGetValue(housingNumber ?? string.Empty, out bool? locked) ? locked : null)));
            app.MapGet(MaterialRoute.RoutePrefix, (string housing) => Locked(() =>
            {
                // The housing is a housing type name, or the number of an intervention's housing.
                string housingType = data.Seed.Interventions.FirstOrDefault(i => i.Intervention.CurrentHousingInformation?.HousingNumber == housing)?.Intervention.HousingType.ToString() ?? housing;
                return Json(data.Seed.MaterialsByHousing.TryGetValue(housingType ?? string.Empty, out List<Material> materials) ? materials : new List<Material>());
            }));
            app.MapGet(PhoneOperatorRoute.RoutePrefix, () => Json(data.Seed.PhoneOperators));

            // The back office's role list (role id, then name), which the generic store cannot give.
            app.MapGet(Route.V2.Admin.RoleRoute.RoutePrefix, () =>
                Json(Enum.GetValues<RoleType>().ToDictionary(role => ((int)role).ToString(), role => role.ToString())));
        }

        /// <summary>
        /// Body as the client sent it (System.Text.Json defaults).
        /// </summary>
        public static IResult Json(object value)
        {
            return Results.Text(System.Text.Json.JsonSerializer.Serialize(value), "application/json");
        }

        /// <summary>
        /// Error reply as WebApiException reads it.
        /// </summary>
        public static IResult Error(int statusCode, string message, int errorCode = 0, Dictionary<string, string[]> errors = null)
        {
            return Results.Text(System.Text.Json.JsonSerializer.Serialize(new
            {
                ErrorCode = errorCode,
                ErrorMessage = message,
                Errors = errors ?? new Dictionary<string, string[]>()
            }), "application/json", statusCode: statusCode);
        }

        private static IResult Errors(string message, params string[] keys)
        {
            return Error(StatusCodes.Status400BadRequest, message, errors: keys.ToDictionary(k => k, k => new[] { message }));
        }

        private static IResult NotFound(int id)
        {
            return Error(StatusCodes.Status404NotFound, $"No item {id}.");
        }

        public static SeedUser CurrentUser(HttpContext context)
        {
            return (SeedUser)context.Items[nameof(SeedUser)];
        }

        /// <summary>
        /// The box's failure for a route action, as the seed gives it ("FAILED" and "PENDING" are
        /// played by the command's housing action instead).
        /// </summary>
        private static IResult Failure(SeedIntervention item, string action)
        {
            if (!item.Failures.TryGetValue(action.TrimStart('/'), out string failure) || failure == "FAILED" || failure == "PENDING")
            {
                return null;
            }
            if (failure == nameof(WebApiErrorCode.NO_OFFER))
            {
                return Error(StatusCodes.Status400BadRequest, "Error D109: the box has no offer for this request", (int)WebApiErrorCode.NO_OFFER);
            }
            return Errors($"The box refused the request ({failure}).", failure);
        }

        /// <summary>
        /// Password rules of a default identity store, under the error codes the app translates.
        /// </summary>
        private static IResult ResetPassword(SeedUser user, ResetPasswordModel model, bool checkOldPassword)
        {
            var codes = new List<string>();
            string password = model?.NewPassword ?? string.Empty;
            if ((checkOldPassword && model?.OldPassword != user.Password) || password != model?.NewPasswordConfirm)
            {
                codes.Add("PasswordMismatch");
            }
            if (password.Length < 6)
            {
                codes.Add("PasswordTooShort");
            }
            if (!password.Any(char.IsDigit))
            {
                codes.Add("PasswordRequiresDigit");
            }
            if (password.All(char.IsLetterOrDigit))
            {
                codes.Add("PasswordRequiresNonAlphanumeric");
            }
            if (!password.Any(char.IsUpper))
            {
                codes.Add("PasswordRequiresUpper");
            }
            if (codes.Count > 0)
            {
                return Errors("The password was not changed.", codes.ToArray());
            }
            user.Password = password;
            return Results.Ok();
        }

        private static IResult Finish(SeedIntervention item, InterventionStatus status, string comment)
        {
            item.Intervention.Status = status;
            item.Intervention.Comment = comment;
            item.Intervention.EndValidationInterventionDate = DateTime.Now;
            return Json(new KeyValuePair<bool, Intervention>(true, item.Intervention));
        }

        private static Booking Booking(SeedIntervention item, BookingEntityStatusEnum status)
        {
            return new Booking
            {
                BookingCode = Intervention.CodePrefix + item.Intervention.Id,
                Status = status,
                StartDate = item.Intervention.StartValidationInterventionDate ?? DateTime.Now,
                EndDate = DateTime.Now,
                PantheonCustomerId = item.Intervention.IdClient
            };
        }

        private static T Read<T>(string body)
        {
            return string.IsNullOrEmpty(body) ? default : System.Text.Json.JsonSerializer.Deserialize<T>(body);
        }
    }
}
