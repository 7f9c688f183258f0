/*
 * Holds one billing line as a change-notifying object. Every field is kept as text, apart from the
 * Service object and the Error dictionary. Both full constructors route their values through the
 * property setters, and the longer one also takes an organization name. Nothing here parses,
 * checks or converts anything, so Km, Quantity and both dates stay exactly as the caller passed
 * them.
 */
using DaldeZo.Library.Notify;
using System.Collections.Generic;

namespace GARNODOR.BusinessObject
{
    public class LPBilling : NotifyObject
    {
        /// <summary>
        /// These backing fields are written through Set in the setters, except organizationName in
        /// the longer constructor.
        /// </summary>
        private string agreementNumber;
        private string assignmentEntity;
        private string billingDate;
        private string billingNumber;
        private string causeCode;
        private string expenseFamilyCode;
        private string fileNumber;
        private string generationDate;
        private string km;
        private string lineNumber;
        private string orderCode;
        private string parkId;
        private string providerName;
        private string quantity;
        private string registration;
        private Service service;
        private string signe;
        private string tvaCode;
        private string organizationName;


        /// <summary>
        /// Leaves every field null, including Error and OrganizationName.
        /// </summary>
        public LPBilling() { }

        /// <summary>
        /// The parameters put billingNumber before billingDate, which differs from the field order,
        /// so positional callers must follow this signature. OrganizationName stays null with this
        /// overload.
        /// </summary>
        public LPBilling(string agreementNumber, string assignmentEntity, string billingNumber, string billingDate, string causeCode, string expenseFamilyCode, string fileNumber, string generationDate, string km, string lineNumber, string orderCode, string parkId, string providerName, string quantity, string registration, Service service, string signe, string tvaCode)
        {
            AgreementNumber = agreementNumber;
            AssignmentEntity = assignmentEntity;
            BillingNumber = billingNumber;
            BillingDate = billingDate;
            CauseCode = causeCode;
            ExpenseFamilyCode = expenseFamilyCode;
            FileNumber = fileNumber;
            GenerationDate = generationDate;
            Km = km;
            LineNumber = lineNumber;
            OrderCode = orderCode;
            ParkId = parkId;
            ProviderName = providerName;
            Quantity = quantity;
            Registration = registration;
            Service = service;
            Signe = signe;
            TVACode = tvaCode;
        }

        /// <summary>
        /// Same assignments as the shorter overload, in the same order, plus the organization name
        /// at the end.
        /// </summary>
        public LPBilling(string agreementNumber, string assignmentEntity, string billingNumber, string billingDate, string causeCode, string expenseFamilyCode, string fileNumber, string generationDate, string km, string lineNumber, string orderCode, string parkId, string providerName, string quantity, string registration, Service service, string signe, string tvaCode,string organizationName)
        {
            AgreementNumber = agreementNumber;
            AssignmentEntity = assignmentEntity;
            BillingNumber = billingNumber;
            BillingDate = billingDate;
            CauseCode = causeCode;
            ExpenseFamilyCode = expenseFamilyCode;
            FileNumber = fileNumber;
            GenerationDate = generationDate;
            Km = km;
            LineNumber = lineNumber;
            OrderCode = orderCode;
            ParkId = parkId;
            ProviderName = providerName;
            Quantity = quantity;
            Registration = registration;
            Service = service;
            Signe = signe;
            TVACode = tvaCode;
            // Writes the field directly, so Set is skipped for this one value only; the
            // OrganizationName getter still returns it.
            this.organizationName = organizationName;
        }

        public string AgreementNumber { get => agreementNumber; set => this.Set(ref agreementNumber, value); }
        public string AssignmentEntity { get => assignmentEntity; set => this.Set(ref assignmentEntity, value); }
        public string BillingDate { get => billingDate; set => this.Set(ref billingDate, value); }
        public string BillingNumber { get => billingNumber; set => this.Set(ref billingNumber, value); }
        public string CauseCode { get => causeCode; set => this.Set(ref causeCode, value); }
        /// <summary>
        /// A plain auto-property outside Set. It is never initialized here, so it stays null until
        /// a caller assigns a dictionary.
        /// </summary>
        public Dictionary<string, string> Error { get; set; }
        public string ExpenseFamilyCode { get => expenseFamilyCode; set => this.Set(ref expenseFamilyCode, value); }
        public string FileNumber { get => fileNumber; set => this.Set(ref fileNumber, value); }
        public string GenerationDate { get => generationDate; set => this.Set(ref generationDate, value); }
        public string Km { get => km; set => this.Set(ref km, value); }
        public string LineNumber { get => lineNumber; set => this.Set(ref lineNumber, value); }
        public string OrderCode { get => orderCode; set => this.Set(ref orderCode, value); }
        public string ParkId { get => parkId; set => this.Set(ref parkId, value); }
        public string ProviderName { get => providerName; set => this.Set(ref providerName, value); }
        public string Quantity { get => quantity; set => this.Set(ref quantity, value); }
        public string Registration { get => registration; set => this.Set(ref registration, value); }
        /// <summary>
        /// Stored as the caller's instance; no copy is made here.
        /// </summary>
        public Service Service { get => service; set => this.Set(ref service, value); }
        public string Signe { get => signe; set => this.Set(ref signe, value); }
        public string TVACode { get => tvaCode; set => this.Set(ref tvaCode, value); }
        public string OrganizationName { get => organizationName; set => this.Set(ref organizationName, value); }
    }
}
