// Stands in for the GARNODOR web API server's database: the in-memory data loaded from seed.json, and what the routes record.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using GARNODOR.BusinessObject;
using GARNODOR.Entities;
using EMobility.Entities;

namespace GARNODOR.WebApi
{
    public class SeedUser
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public RoleType Role { get; set; }
        public int PersonId { get; set; }
    }

    /// <summary>
    /// An intervention with its planning given relative to today (StartInDays null: not planned),
    /// and the failures the box should give for some route actions: "NO_OFFER", "FAILED" (the
    /// command's housing action ends failed), "PENDING" (it never ends) or an error key such as
    /// "HousingOtherLockError".
    /// </summary>
    public class SeedIntervention
    {
        public int? StartInDays { get; set; }
        public TimeSpan StartTime { get; set; }
        public Dictionary<string, string> Failures { get; set; } = new Dictionary<string, string>();
        public Intervention Intervention { get; set; }
    }

    public class SeedVehicleFiles
    {
        public int RegistrationId { get; set; }
        public List<File> Files { get; set; } = new List<File>();
    }

    public class Seed
    {
        public List<SeedUser> Users { get; set; } = new List<SeedUser>();
        public List<Person> Persons { get; set; } = new List<Person>();
        public List<SeedIntervention> Interventions { get; set; } = new List<SeedIntervention>();
        public List<ReportDamage> DamageReports { get; set; } = new List<ReportDamage>();
        public List<SeedVehicleFiles> VehicleFiles { get; set; } = new List<SeedVehicleFiles>();
        public Dictionary<string, List<Material>> MaterialsByHousing { get; set; } = new Dictionary<string, List<Material>>();
        public List<PhoneOperator> PhoneOperators { get; set; } = new List<PhoneOperator>();
        /// <summary>
        /// Door state by housing number: true while the doors are locked, as the box reports it.
        /// </summary>
        public Dictionary<string, bool?> DoorStates { get; set; } = new Dictionary<string, bool?>();
        public string SupportPhoneNumber { get; set; }
        public string ProductionPhoneNumber { get; set; }
        public double DaysBeforePDFAreDeleted { get; set; }
    }

    /// <summary>
    /// What the box has been asked for an intervention and what it answers.
    /// </summary>
    public class BoxState
    {
        public bool BookingStarted { get; set; }
        public DateTime? KilometerRequestDate { get; set; }
        public bool EngineOn { get; set; }
        public HousingInformationEntityType? InformationType { get; set; }
    }

    /// <summary>
    /// A recorded box command: pending on its first poll, then done (or failed, when the seed asks).
    /// </summary>
    public class RecordedAction
    {
        public HousingAction Action { get; set; }
        public HousingActionStatusEntity Outcome { get; set; }
        public int Polls { get; set; }
        public Action OnDone { get; set; }

        public HousingAction Poll()
        {
            Polls++;
            if (Polls >= 2 && Action.Status == HousingActionStatusEntity.PENDING)
            {
                Action.Status = Outcome;
                if (Outcome == HousingActionStatusEntity.DONE)
                {
                    OnDone?.Invoke();
                }
            }
            return Action;
        }
    }

    public class Data
    {
        /// <summary>
        /// The seed is written by hand: enums may be given by name.
        /// </summary>
        private static readonly JsonSerializerOptions SeedOptions = new JsonSerializerOptions
        {
            Converters = { new JsonStringEnumConverter() }
        };

        public Data(Seed seed)
        {
            Seed = seed;
            foreach (SeedIntervention item in seed.Interventions)
            {
                item.Intervention.StartDate = item.StartInDays.HasValue
                    ? DateTime.Today.AddDays(item.StartInDays.Value).Add(item.StartTime)
                    : null;
                item.Intervention.Code = Intervention.CodePrefix + item.Intervention.Id;
                item.Intervention.Person = seed.Persons.FirstOrDefault(p => p.Id == item.Intervention.PersonId);
                Box[item.Intervention.Id] = new BoxState();
            }
        }

        public Seed Seed { get; }

        public Dictionary<int, BoxState> Box { get; } = new Dictionary<int, BoxState>();

        public List<RecordedAction> Actions { get; } = new List<RecordedAction>();

        public List<HistoricCodeValidationIntervention> CodeValidations { get; } = new List<HistoricCodeValidationIntervention>();

        public static Data Load(string path)
        {
            return new Data(JsonSerializer.Deserialize<Seed>(System.IO.File.ReadAllText(path), SeedOptions));
        }

        public SeedUser User(string login)
        {
            return Seed.Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
        }

        public SeedIntervention Find(int id)
        {
            return Seed.Interventions.FirstOrDefault(i => i.Intervention.Id == id);
        }

        public ReportDamage Report(int interventionId)
        {
            ReportDamage report = Seed.DamageReports.FirstOrDefault(r => r.InterventionId == interventionId);
            if (report == null)
            {
                report = new ReportDamage { Id = Seed.DamageReports.Select(r => r.Id).DefaultIfEmpty().Max() + 1, InterventionId = interventionId };
                Seed.DamageReports.Add(report);
            }
            report.Intervention = Find(interventionId)?.Intervention;
            return report;
        }

        /// <summary>
        /// Records a command to the intervention's box; it ends failed when the seed lists "FAILED"
        /// for the route action, and stays pending when it lists "PENDING".
        /// </summary>
        public RecordedAction Record(SeedIntervention item, string routeAction, HousingActionTypeEntity type, Action onDone = null)
        {
            var recorded = new RecordedAction
            {
                Action = new HousingAction
                {
                    ActionType = type,
                    Date = DateTime.Now,
                    Status = HousingActionStatusEntity.PENDING,
                    InterventionId = item.Intervention.Id,
                    HousingNumber = item.Intervention.CurrentHousingInformation?.HousingNumber
                },
                Outcome = item.Failures.TryGetValue(routeAction.TrimStart('/'), out string failure) && (failure == "FAILED" || failure == "PENDING")
                    ? Enum.Parse<HousingActionStatusEntity>(failure)
                    : HousingActionStatusEntity.DONE,
                OnDone = onDone
            };
            Actions.Add(recorded);
            return recorded;
        }

        /// <summary>
        /// Last recorded command of a type for an intervention (null when none).
        /// </summary>
        public RecordedAction LastAction(int interventionId, HousingActionTypeEntity type)
        {
            return Actions.LastOrDefault(a => a.Action.InterventionId == interventionId && a.Action.ActionType == type);
        }
    }
}
