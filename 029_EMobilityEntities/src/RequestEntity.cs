using System;

namespace EMobility.Entities
{
    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum RequestEntityMethodEnum : byte
    {
    }

    /// <summary>
    /// No member is named by the code, which only shows the value as text.
    /// </summary>
    public enum RequestEntityStatusEnum : byte
    {
    }

    /// <summary>
    /// One call sent on to a box's server; a retry points to the request it repeats via ParentId.
    /// </summary>
    public class RequestEntity : BaseEntity
    {
        public int Id { get; set; }
        public string Uri { get; set; }
        public RequestEntityMethodEnum Method { get; set; }
        public string Content { get; set; }
        public RequestEntityStatusEnum Status { get; set; }
        public DateTime Date { get; set; }
        public DateTime? SuccessDate { get; set; }
        public DateTime? RetryDate { get; set; }

        public int? ParentId { get; set; }

        public int? HousingId { get; set; }
    }
}
